/*
 * Text subclass that adds a prompt string and a tag string and carries them through every
 * persistence path the base offers: clearing, XML encode and decode, copying from another packet,
 * and binary save and load. Each override calls the base first, so the two strings always follow
 * the Text data, in the same order on write and on read.
 */
namespace SyteVik.Graph
{
	using SyteVik.Data;
	using System;
	using System.IO;
	using System.Xml;

	public class AttributeDefinition : Text
	{
		#region Private members
		private string _Prompt;
		private string _Tag;
		#endregion

		#region Constructors

		public AttributeDefinition() : base()
		{
			Version = 1002;
		}
		#endregion

		#region Public properties
		public override int TypeId
		{
			get { return 16009; }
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

		#region Method protected override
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
		/// Prompt and Tag are copied only when the source is also an AttributeDefinition; any other
		/// DataPacket gets only the base fields copied.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			AttributeDefinition src = sou as AttributeDefinition;
			if (src != null)
			{
				_Prompt = src._Prompt;
				_Tag = src._Tag;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			ushort id = (ushort)TypeId;
			BinSerial.WriteToStream(stream, id);
			BinSerial.WriteToStream(stream, _Prompt);
			BinSerial.WriteToStream(stream, _Tag);
		}
		/// <summary>
		/// Reads in exactly the order SaveToStream wrote: base data, the ushort type id, Prompt,
		/// then Tag. The id is read into a local and its value is not checked.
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
