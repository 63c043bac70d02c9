/*
 * Has the same shape as BasisZDCalcSet: one string, ReinforcementRatio, kept under the XML key
 * "gjqbjl". It passes through DataPacket's clear, copy, XML and binary-stream methods after the
 * base class handles its own part.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class BasisjskCalcSet:DataPacket
	{
		string _gjqbjl;


		public string ReinforcementRatio
		{
			get
			{
				return _gjqbjl;
			}
			set
			{
				_gjqbjl = value;
			}
		}
		#region 公共方法
		public override void Clear()
		{
			base.Clear ();
			_gjqbjl=null;
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"gjqbjl",_gjqbjl);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			BasisjskCalcSet s=sou as BasisjskCalcSet;
			if(s!=null)
			{
				_gjqbjl=s._gjqbjl;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The value is written right after the base data, and LoadFromStream reads it from
			// that same position, so any added field must keep matching positions in both methods.
			BinSerial.WriteToStream(stream,_gjqbjl);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _gjqbjl);
		}
		#endregion
	}
}
