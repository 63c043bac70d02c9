/*
 * Same shape as the attribute definition: a Text subclass with Prompt and Tag strings, where each
 * persistence override calls the base first and then handles the two strings. The binary form
 * writes the class's TypeId as a ushort before the strings.
 */
using System;
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.Graph
{
	/// <summary>
	/// An attribute entity which is associated with an insert of a block
	/// </summary>
	public class AttributeReference : Text
	{
		#region Private Field
		private String _Prompt;
		private String _Tag;
		#endregion

		#region Constructor
		public AttributeReference()
			: base()
		{
			Version = 1002;
		}
		#endregion

		#region Public Properties
		public override int TypeId
		{
			get
			{
				return 16010;
			}
		}
		public String Prompt
		{
			get { return _Prompt; }
			set { _Prompt = value; }
		}
		public String Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}
		#endregion

		#region Method for Data Packet
		public override void Clear()
		{
			base.Clear();
			_Prompt = null;
			_Tag = null;
		}
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "Prompt", _Prompt);
			DataPacket.WriteXMLValue(node, "Tag", _Tag);
		}
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Prompt", ref _Prompt);
			DataPacket.ReadXMLValue(node, "Tag", ref _Tag);
		}
		/// <summary>
		/// A source that is not an AttributeReference leaves Prompt and Tag untouched rather than
		/// cleared.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			AttributeReference src = sou as AttributeReference;
			if (src != null)
			{
				this._Prompt = src._Prompt;
				this._Tag = src._Tag;
			}
		}
		/// <summary>
		/// TypeId 16010 fits in a ushort, so the cast does not truncate.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			ushort id = (ushort)this.TypeId;
			BinSerial.WriteToStream(stream, id);
			BinSerial.WriteToStream(stream, _Prompt);
			BinSerial.WriteToStream(stream, _Tag);
		}
		/// <summary>
		/// Must mirror SaveToStream field for field; the ushort id is consumed only to keep the
		/// stream position aligned, and its value is discarded.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			ushort id;
			BinSerial.ReadFromStream(stream, out id);
			BinSerial.ReadFromStream(stream, out _Prompt);
			BinSerial.ReadFromStream(stream, out _Tag);
		}
		#endregion
	}
}
