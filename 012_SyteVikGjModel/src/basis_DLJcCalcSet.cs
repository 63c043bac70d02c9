/*
 * Keeps five settings (three strings, an int and a bool) and moves them through DataPacket's
 * clear, copy, XML and binary-stream methods after the base class handles its part. The XML keys
 * follow the field names without the underscore, so SupportBarCount is stored as "ZCGJWNum" and
 * IsBarAllowed as "CanBZGJ". All six methods handle the fields in the order mdjBzfs, ZCGJWNum,
 * SPYJStyle, CanBZGJ, gjqbjl.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class basis_DLJcCalcSet:DataPacket
	{
		string _mdjBzfs;
		int _ZCGJWNum;
		string _SPYJStyle;
		bool _CanBZGJ;
		string _gjqbjl;


		public string PierCalcMethod
		{
			get
			{
				return _mdjBzfs;
			}
			set
			{
				_mdjBzfs = value;
			}
		}
		public int SupportBarCount
		{
			get
			{
				return _ZCGJWNum;
			}
			set
			{
				_ZCGJWNum = value;
			}
		}
		public string SPYJStyle
		{
			get
			{
				return _SPYJStyle;
			}
			set
			{
				_SPYJStyle = value;
			}
		}
		public bool IsBarAllowed
		{
			get
			{
				return _CanBZGJ;
			}
			set
			{
				_CanBZGJ = value;
			}
		}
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
			_mdjBzfs=null;
			// The int and bool go back to 0 and false, the same values a new instance has, while
			// the strings go back to null.
			_ZCGJWNum=0;
			_SPYJStyle=null;
			_CanBZGJ=false;
			_gjqbjl=null;
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"mdjBzfs",_mdjBzfs);
			WriteXMLValue(node,"ZCGJWNum",_ZCGJWNum);
			WriteXMLValue(node,"SPYJStyle",_SPYJStyle);
			WriteXMLValue(node,"CanBZGJ",_CanBZGJ);
			WriteXMLValue(node,"gjqbjl",_gjqbjl);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"mdjBzfs",ref _mdjBzfs);
			ReadXMLValue(node,"ZCGJWNum",ref _ZCGJWNum);
			ReadXMLValue(node,"SPYJStyle",ref _SPYJStyle);
			ReadXMLValue(node,"CanBZGJ",ref _CanBZGJ);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			basis_DLJcCalcSet s=sou as basis_DLJcCalcSet;
			if(s!=null)
			{
				_mdjBzfs=s._mdjBzfs;
				_ZCGJWNum=s._ZCGJWNum;
				_SPYJStyle=s._SPYJStyle;
				_CanBZGJ=s._CanBZGJ;
				_gjqbjl=s._gjqbjl;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_mdjBzfs);
			// The int and bool sit between the strings in the stream, so LoadFromStream has to
			// read them at the same two positions with the same types.
			BinSerial.WriteToStream(stream,_ZCGJWNum);
			BinSerial.WriteToStream(stream,_SPYJStyle);
			BinSerial.WriteToStream(stream,_CanBZGJ);
			BinSerial.WriteToStream(stream,_gjqbjl);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _mdjBzfs);
			BinSerial.ReadFromStream(stream,ref _ZCGJWNum);
			BinSerial.ReadFromStream(stream,ref _SPYJStyle);
			BinSerial.ReadFromStream(stream,ref _CanBZGJ);
			BinSerial.ReadFromStream(stream,ref _gjqbjl);
		}
		#endregion
	}
}
