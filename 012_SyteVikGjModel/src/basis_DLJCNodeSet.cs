/*
 * Wraps one basis_FaXing_FJ_MdjxxNode, exposed as PierNode and stored under the key "mdjxx", and
 * passes every DataPacket operation on to it after the base class runs.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class basis_DLJCNodeSet:DataPacket
	{
		basis_FaXing_FJ_MdjxxNode _mdjxx;
		public basis_DLJCNodeSet()
		{
			// Created here because Clear, AssignFrom and the XML and stream methods call into
			// _mdjxx without creating it. Those methods change the object in place, so a reference
			// taken from PierNode stays valid across them.
			_mdjxx=new basis_FaXing_FJ_MdjxxNode();
		}
	

		public basis_FaXing_FJ_MdjxxNode PierNode
		{
			get
			{
				return _mdjxx;
			}
			set
			{
				_mdjxx = value;
			}
		}
		#region 公共方法
		public override void Clear()
		{
			base.Clear ();
			_mdjxx.Clear();
		}
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"mdjxx",_mdjxx);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"mdjxx",_mdjxx);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom (sou);
			basis_DLJCNodeSet s=sou as basis_DLJCNodeSet;
			if(s!=null)
			{
				_mdjxx.AssignFrom(s._mdjxx);
			}
		}
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_mdjxx);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,_mdjxx);
		}
		#endregion
	}
}
