/*
 * A data page whose content is one CmpntManage list of CmpntRec items. The constructor fixes the
 * page's file identifier, table type and table name. Every other method first lets the base page
 * act and then passes the same call to the list, which is stored under the XML name "Cmtmanage"
 * and as the single entry after the base data in the binary stream.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class ComponentManage : SyteVik.Data.DataPageBase
	{
		private CmpntManage _Cmtmanage;

		// 构造函数
		public ComponentManage()
		{
			FileID = "DEFPS";
			TableType = 674;
			TableName = "ComponentManage";
			_Cmtmanage = new CmpntManage();
		} //end constructor
		
		public CmpntManage Cmtmanage { 
    			get { return _Cmtmanage; } 
    			set { _Cmtmanage = value; }
    		}
    		
		public override void Clear()
		{
			base.Clear();
			((SyteVik.Data.DataPacket)_Cmtmanage).Clear();
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Cmtmanage", _Cmtmanage);
		} //end XMLEncode

		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Cmtmanage", _Cmtmanage);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			// With a source that is not a ComponentManage, the list is left as it is.
			ComponentManage pSou = sou as ComponentManage;

			if (pSou != null)
			{
				((SyteVik.Data.DataPacket)_Cmtmanage).AssignFrom(pSou._Cmtmanage);
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Cmtmanage);
		} //end SaveToStream

		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _Cmtmanage);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
