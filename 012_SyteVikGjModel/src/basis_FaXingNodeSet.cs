/*
 * Groups three parameter nodes into one DataPacket and forwards each operation to them in a fixed
 * order: gdbjNode, then the Mdjxx node, then FengBNode. The nodes are created in the constructor.
 * After that, clearing, copying and decoding all fill them in place, so the same instances stay in
 * the set unless a setter replaces them.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class basis_FaXingNodeSet : DataPacket
	{
		basis_FaXingNodeSet_gdbjNode _gdbjNode;
		basis_FaXing_FJ_MdjxxNode _mdjxx;
		basis_FaXingNodeSet_FengBNode _FengBNode;
		
		public basis_FaXingNodeSet()
		{
			_gdbjNode=new basis_FaXingNodeSet_gdbjNode();
			_mdjxx=new basis_FaXing_FJ_MdjxxNode();
			_FengBNode=new basis_FaXingNodeSet_FengBNode();
		}
		public basis_FaXingNodeSet_gdbjNode gdbjNode
		{
			get { return _gdbjNode; }
			set { _gdbjNode = value; }
		}
		/// <summary>
		/// LayerNode is backed by _mdjxx and saved under the key "mdjxx".
		/// </summary>
		public basis_FaXing_FJ_MdjxxNode LayerNode
		{
			get { return _mdjxx; }
			set { _mdjxx = value; }
		}
		public basis_FaXingNodeSet_FengBNode FengBNode
		{
			get { return _FengBNode; }
			set { _FengBNode = value; }
		}
		
		public override void Clear()
		{
			base.Clear();
			_gdbjNode.Clear();
			_mdjxx.Clear();
			_FengBNode.Clear();
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"gdbjNode",_gdbjNode);
			WriteXMLValue(node,"mdjxx",_mdjxx);
			WriteXMLValue(node,"FengBNode",_FengBNode);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"gdbjNode",_gdbjNode);
			ReadXMLValue(node,"mdjxx",_mdjxx);
			ReadXMLValue(node,"FengBNode",_FengBNode);
		}
		
		/// <summary>
		/// Each child copies from its counterpart, so the two sets keep separate node instances.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_FaXingNodeSet sp = sou as basis_FaXingNodeSet;
			if (sp != null)
			{
				_gdbjNode.AssignFrom(sp._gdbjNode);
				_mdjxx.AssignFrom(sp._mdjxx);
				_FengBNode.AssignFrom(sp._FengBNode);
			}	
		}
		
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_gdbjNode);
			BinSerial.WriteToStream(stream,_mdjxx);
			BinSerial.WriteToStream(stream,_FengBNode);
		}
		
		/// <summary>
		/// Children are read into their existing instances in the same order SaveToStream wrote
		/// them.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,_gdbjNode);
			BinSerial.ReadFromStream(stream,_mdjxx);
			BinSerial.ReadFromStream(stream,_FengBNode);
		}
	}
}
