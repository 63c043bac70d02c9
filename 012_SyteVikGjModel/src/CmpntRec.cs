/*
 * Describes one component entry: a name, a type identifier and a nested GrpElement of group
 * attributes, on top of the base record fields. Every operation handles the base first, then the
 * two strings, then delegates to the nested element. The binary stream keeps that order with no
 * field names, so SaveToStream and LoadFromStream must list the fields identically.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class CmpntRec : SyteVik.Data.AdvStrRec
	{
		private string _Name;
		
		private string _TypeID;
		
		private GrpElement _GrpAttrib;

		// 实例化内部对象
		public CmpntRec()
		{
			 // The nested element is created once here. Clear, AssignFrom and both read methods
			 // fill this same object instead of replacing it.
			 _GrpAttrib = new GrpElement();
		} //end constructor
		
		public string Name {
    			get { return _Name; }
    			set { _Name = value; }
    		}
		
		public string TypeID {
    			get { return _TypeID; }
    			set { _TypeID = value; }
    		}
    		
		public GrpElement GrpAttrib { 
    			get { return _GrpAttrib; } 
    			set { _GrpAttrib = value; }
    		}
    		
		public override void Clear()
		{
			base.Clear();
			_Name = null;
			_TypeID = null;
			_GrpAttrib.Clear();
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Name", _Name);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "TypeID", _TypeID);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "GrpAttrib", _GrpAttrib);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Name", ref _Name);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "TypeID", ref _TypeID);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "GrpAttrib", _GrpAttrib);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			CmpntRec pSou = sou as CmpntRec;

			if (pSou != null)
			{
				_Name = pSou._Name;
				_TypeID = pSou._TypeID;
				// Copies into this record's own GrpElement rather than taking over the source's
				// reference.
				_GrpAttrib.AssignFrom(pSou._GrpAttrib);
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Name);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TypeID);
			SyteVik.Data.BinSerial.WriteToStream(stream, _GrpAttrib);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Name);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TypeID);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _GrpAttrib);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
