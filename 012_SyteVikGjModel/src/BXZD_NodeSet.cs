/*
 * Wraps one BXZD_MgNodeSet and forwards clearing, copying and both kinds of persistence to it
 * after the base packet has handled its own part. The inner object is written as one XML value
 * named FBXZD_NodeSet and as one entry in the binary stream.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class BXZD_NodeSet : SyteVik.Data.DataPacket
	{
		private BXZD_MgNodeSet _FBXZD_NodeSet;

		// 实例化内部对象
		public BXZD_NodeSet()
		{
			 // Created here because Clear, AssignFrom and the read methods work on this existing
			 // object rather than creating one, so it must not be null when they run.
			 _FBXZD_NodeSet = new BXZD_MgNodeSet();
		} //end constructor
		
		public BXZD_MgNodeSet FBXZD_NodeSet { 
    			get { return _FBXZD_NodeSet; } 
    			set { _FBXZD_NodeSet = value; }
    		}
    		
		public override void Clear()
		{
			base.Clear();
			_FBXZD_NodeSet.Clear();
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "FBXZD_NodeSet", _FBXZD_NodeSet);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "FBXZD_NodeSet", _FBXZD_NodeSet);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			BXZD_NodeSet pSou = sou as BXZD_NodeSet;

			if (pSou != null)
			{
				_FBXZD_NodeSet.AssignFrom(pSou._FBXZD_NodeSet);
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _FBXZD_NodeSet);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _FBXZD_NodeSet);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
