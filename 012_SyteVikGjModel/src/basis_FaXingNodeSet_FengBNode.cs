/*
 * Stores eight string parameters of one node on top of GoujianPara and carries them through reset,
 * copy, XML and binary stream handling. Every override calls the GoujianPara version first and
 * then processes the eight fields in one fixed order, which save and load share. Each XML key is
 * the backing field's name without its underscore, and for several values that differs from the
 * public property name.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class basis_FaXingNodeSet_FengBNode : GoujianPara
	{
		string _Top_Wzcd=null;
		string _Mid_Wzcd=null;
		string _Bottom_Wzcd=null;
		string _JC_DJCD=null;
		string _U_FBGJ=null;
		string _FB_Wzcd=null;
		string _MaxValue=null;
		string _MaxWzcd=null;
		
		public string Top_Wzcd
		{
			get { return _Top_Wzcd; }
			set { _Top_Wzcd = value; }
		}
		public string Mid_Wzcd
		{
			get { return _Mid_Wzcd; }
			set { _Mid_Wzcd = value; }
		}
		public string Bottom_Wzcd
		{
			get { return _Bottom_Wzcd; }
			set { _Bottom_Wzcd = value; }
		}
		/// <summary>
		/// JointGrade, UpperPipe, DividerSpacing and MaxSpacing read and write _JC_DJCD, _U_FBGJ,
		/// _FB_Wzcd and _MaxWzcd. The stored keys follow those field names, not the property names.
		/// </summary>
		public string JointGrade
		{
			get { return _JC_DJCD; }
			set { _JC_DJCD = value; }
		}
		public string UpperPipe
		{
			get { return _U_FBGJ; }
			set { _U_FBGJ = value; }
		}
		public string DividerSpacing
		{
			get { return _FB_Wzcd; }
			set { _FB_Wzcd = value; }
		}
		public string MaxValue
		{
			get { return _MaxValue; }
			set { _MaxValue = value; }
		}
		public string MaxSpacing
		{
			get { return _MaxWzcd; }
			set { _MaxWzcd = value; }
		}
		
		/// <summary>
		/// All eight fields go back to null, the same value they start with.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
		
			_Top_Wzcd=null;
			_Mid_Wzcd=null;
			_Bottom_Wzcd=null;
			_JC_DJCD=null;
			_U_FBGJ=null;
			_FB_Wzcd=null;
			_MaxValue=null;
			_MaxWzcd=null;
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"Top_Wzcd",_Top_Wzcd);
			WriteXMLValue(node,"Mid_Wzcd",_Mid_Wzcd);
			WriteXMLValue(node,"Bottom_Wzcd",_Bottom_Wzcd);
			WriteXMLValue(node,"JC_DJCD",_JC_DJCD);
			WriteXMLValue(node,"U_FBGJ",_U_FBGJ);
			WriteXMLValue(node,"FB_Wzcd",_FB_Wzcd);
			WriteXMLValue(node,"MaxValue",_MaxValue);
			WriteXMLValue(node,"MaxWzcd",_MaxWzcd);
		}
		
		/// <summary>
		/// Each field is filled by its key. A key renamed in XMLEncode must be renamed here too, or
		/// that value is never read back.
		/// </summary>
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"Top_Wzcd",ref _Top_Wzcd);
			ReadXMLValue(node,"Mid_Wzcd",ref _Mid_Wzcd);
			ReadXMLValue(node,"Bottom_Wzcd",ref _Bottom_Wzcd);
			ReadXMLValue(node,"JC_DJCD",ref _JC_DJCD);
			ReadXMLValue(node,"U_FBGJ",ref _U_FBGJ);
			ReadXMLValue(node,"FB_Wzcd",ref _FB_Wzcd);
			ReadXMLValue(node,"MaxValue",ref _MaxValue);
			ReadXMLValue(node,"MaxWzcd",ref _MaxWzcd);
		}
		
		/// <summary>
		/// Copies field by field only when sou is the same node type. Otherwise only the
		/// GoujianPara part is taken.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_FaXingNodeSet_FengBNode sp = sou as basis_FaXingNodeSet_FengBNode;
			if (sp != null)
			{
				_Top_Wzcd=sp._Top_Wzcd;
				_Mid_Wzcd=sp._Mid_Wzcd;
				_Bottom_Wzcd=sp._Bottom_Wzcd;
				_JC_DJCD=sp._JC_DJCD;
				_U_FBGJ=sp._U_FBGJ;
				_FB_Wzcd=sp._FB_Wzcd;
				_MaxValue=sp._MaxValue;
				_MaxWzcd=sp._MaxWzcd;
			}	
		}
		
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_Top_Wzcd);
			BinSerial.WriteToStream(stream,_Mid_Wzcd);
			BinSerial.WriteToStream(stream,_Bottom_Wzcd);
			BinSerial.WriteToStream(stream,_JC_DJCD);
			BinSerial.WriteToStream(stream,_U_FBGJ);
			BinSerial.WriteToStream(stream,_FB_Wzcd);
			BinSerial.WriteToStream(stream,_MaxValue);
			BinSerial.WriteToStream(stream,_MaxWzcd);
		}
		
		/// <summary>
		/// Reads the eight strings in exactly the sequence SaveToStream wrote them, from _Top_Wzcd
		/// to _MaxWzcd. Any mismatch shifts every later value into the wrong field.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _Top_Wzcd);
			BinSerial.ReadFromStream(stream,ref _Mid_Wzcd);
			BinSerial.ReadFromStream(stream,ref _Bottom_Wzcd);
			BinSerial.ReadFromStream(stream,ref _JC_DJCD);
			BinSerial.ReadFromStream(stream,ref _U_FBGJ);
			BinSerial.ReadFromStream(stream,ref _FB_Wzcd);
			BinSerial.ReadFromStream(stream,ref _MaxValue);
			BinSerial.ReadFromStream(stream,ref _MaxWzcd);
		}
	}
}
