/*
 * Holds four string parameters of one node on top of GoujianPara and runs them through reset,
 * copy, XML and binary stream handling, always after the base part. Public names differ from
 * storage: PrimaryLae, SecondaryLae, M2Value and PmdjCode are kept in _Lae1, _Lae2, _M2 and _pmdj.
 * They are saved under those field names without the underscore.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class basis_FaXingNodeSet_gdbjNode : GoujianPara
	{
		string _Lae1=null;
		string _Lae2=null;
		string _M2=null;
		string _pmdj=null;
		
		public string PrimaryLae
		{
			get { return _Lae1; }
			set { _Lae1 = value; }
		}
		public string SecondaryLae
		{
			get { return _Lae2; }
			set { _Lae2 = value; }
		}
		public string M2Value
		{
			get { return _M2; }
			set { _M2 = value; }
		}
		public string PmdjCode
		{
			get { return _pmdj; }
			set { _pmdj = value; }
		}
		
		public override void Clear()
		{
			base.Clear();
		
			_Lae1=null;
			_Lae2=null;
			_M2=null;
			_pmdj=null;
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"Lae1",_Lae1);
			WriteXMLValue(node,"Lae2",_Lae2);
			WriteXMLValue(node,"M2",_M2);
			WriteXMLValue(node,"pmdj",_pmdj);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"Lae1",ref _Lae1);
			ReadXMLValue(node,"Lae2",ref _Lae2);
			ReadXMLValue(node,"M2",ref _M2);
			ReadXMLValue(node,"pmdj",ref _pmdj);
		}
		
		/// <summary>
		/// If sou is another DataPacket type, the as-cast gives null and these four fields stay
		/// untouched after the base copy.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_FaXingNodeSet_gdbjNode sp = sou as basis_FaXingNodeSet_gdbjNode;
			if (sp != null)
			{
				_Lae1=sp._Lae1;
				_Lae2=sp._Lae2;
				_M2=sp._M2;
				_pmdj=sp._pmdj;
			}	
		}
		
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Lae1);
			BinSerial.WriteToStream(stream,_Lae2);
			BinSerial.WriteToStream(stream,_M2);
			BinSerial.WriteToStream(stream,_pmdj);
		}
		
		/// <summary>
		/// The read order must stay _Lae1, _Lae2, _M2, _pmdj to match SaveToStream, since values
		/// are matched only by position.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Lae1);
			BinSerial.ReadFromStream(stream,ref _Lae2);
			BinSerial.ReadFromStream(stream,ref _M2);
			BinSerial.ReadFromStream(stream,ref _pmdj);
		}
	}
}
