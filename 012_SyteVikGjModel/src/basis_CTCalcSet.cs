/*
 * Stores two strings, PierCalcMethod under the key "mdjBzfs" and ReinforcementRatio under
 * "gjqbjl", and carries them through DataPacket's clear, copy, XML and binary-stream methods. Each
 * method calls the base version first and then handles _mdjBzfs before _gjqbjl.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class basis_CTCalcSet:DataPacket
	{
		string _mdjBzfs;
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
			// Both strings return to null, the same value a new instance starts with.
			_mdjBzfs=null;
			_gjqbjl=null;
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"mdjBzfs",_mdjBzfs);
			WriteXMLValue(node,"gjqbjl",_gjqbjl);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"mdjBzfs",ref _mdjBzfs);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			basis_CTCalcSet s=sou as basis_CTCalcSet;
			if(s!=null)
			{
				_mdjBzfs=s._mdjBzfs;
				_gjqbjl=s._gjqbjl;
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			// The stream holds these two values by position only, so LoadFromStream must read
			// _mdjBzfs first and _gjqbjl second, as it does.
			BinSerial.WriteToStream(stream,_mdjBzfs);
			BinSerial.WriteToStream(stream,_gjqbjl);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _mdjBzfs);
			BinSerial.ReadFromStream(stream,ref _gjqbjl);
		}
		#endregion
	}
}
