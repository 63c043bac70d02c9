/*
 * Keeps three string levels for one node on top of GoujianPara. They are exposed as LevelOne to
 * LevelThree and stored under the keys L1, L2 and L3. Each operation handles the base part first,
 * then the three fields in that order.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class basis_FaXing_FJ_MdjxxNode : GoujianPara
	{
		string _L1=null;
		string _L2=null;
		string _L3=null;
		
		public string LevelOne
		{
			get { return _L1; }
			set { _L1 = value; }
		}
		public string LevelTwo
		{
			get { return _L2; }
			set { _L2 = value; }
		}
		public string LevelThree
		{
			get { return _L3; }
			set { _L3 = value; }
		}
		
		public override void Clear()
		{
			base.Clear();
		
			_L1=null;
			_L2=null;
			_L3=null;
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"L1",_L1);
			WriteXMLValue(node,"L2",_L2);
			WriteXMLValue(node,"L3",_L3);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"L1",ref _L1);
			ReadXMLValue(node,"L2",ref _L2);
			ReadXMLValue(node,"L3",ref _L3);
		}
		
		/// <summary>
		/// Fields are copied only when sou is also this node type. Any other DataPacket contributes
		/// just its GoujianPara part.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_FaXing_FJ_MdjxxNode sp = sou as basis_FaXing_FJ_MdjxxNode;
			if (sp != null)
			{
				_L1=sp._L1;
				_L2=sp._L2;
				_L3=sp._L3;
			}	
		}
		
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_L1);
			BinSerial.WriteToStream(stream,_L2);
			BinSerial.WriteToStream(stream,_L3);
		}
		
		/// <summary>
		/// Reads L1, L2 and L3 in the order SaveToStream wrote them. The stream has no names that
		/// could realign a changed order.
		/// </summary>
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _L1);
			BinSerial.ReadFromStream(stream,ref _L2);
			BinSerial.ReadFromStream(stream,ref _L3);
		}
	}
}
