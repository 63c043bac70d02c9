/*
 * Holds a small settings record, one flag and four strings, and moves it between memory, XML nodes
 * and binary streams. It derives straight from DataPacket, so the base part of each operation runs
 * first and this class's values come after it. The public names differ from the stored keys: each
 * value is saved under its field name without the underscore, for example Enabled under
 * "sbgjyjcdk".
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class basis_FaXingCalcSet : DataPacket
	{
		bool _sbgjyjcdk=false;
		string _wwsM2=null;
		string _mdjBzfs=null;
		string _BCZGJMg=null;
		string _gjqbjl=null;
		
		/// <summary>
		/// Starts as false and is set back to false by Clear.
		/// </summary>
		public bool Enabled
		{
			get { return _sbgjyjcdk; }
			set { _sbgjyjcdk = value; }
		}
		public string ReinforceSpec
		{
			get { return _wwsM2; }
			set { _wwsM2 = value; }
		}
		public string ConcreteGrade
		{
			get { return _mdjBzfs; }
			set { _mdjBzfs = value; }
		}
		public string SteelGrade
		{
			get { return _BCZGJMg; }
			set { _BCZGJMg = value; }
		}
		public string LoadRating
		{
			get { return _gjqbjl; }
			set { _gjqbjl = value; }
		}
		
		public override void Clear()
		{
			base.Clear();
		
			_sbgjyjcdk=false;
			_wwsM2=null;
			_mdjBzfs=null;
			_BCZGJMg=null;
			_gjqbjl=null;
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"sbgjyjcdk",_sbgjyjcdk);
			WriteXMLValue(node,"wwsM2",_wwsM2);
			WriteXMLValue(node,"mdjBzfs",_mdjBzfs);
			WriteXMLValue(node,"BCZGJMg",_BCZGJMg);
			WriteXMLValue(node,"gjqbjl",_gjqbjl);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"sbgjyjcdk",ref _sbgjyjcdk);
			ReadXMLValue(node,"wwsM2",ref _wwsM2);
			ReadXMLValue(node,"mdjBzfs",ref _mdjBzfs);
			ReadXMLValue(node,"BCZGJMg",ref _BCZGJMg);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
		}
		
		/// <summary>
		/// Copies the five fields only when sou is a basis_FaXingCalcSet. Any other DataPacket
		/// contributes just its base part.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_FaXingCalcSet sp = sou as basis_FaXingCalcSet;
			if (sp != null)
			{
				_sbgjyjcdk=sp._sbgjyjcdk;
				_wwsM2=sp._wwsM2;
				_mdjBzfs=sp._mdjBzfs;
				_BCZGJMg=sp._BCZGJMg;
				_gjqbjl=sp._gjqbjl;
			}	
		}
		
		/// <summary>
		/// The write order here, the flag first and then the four strings, is the order
		/// LoadFromStream reads them back. The stream carries no names that could realign
		/// mismatched fields.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_sbgjyjcdk);
			BinSerial.WriteToStream(stream,_wwsM2);
			BinSerial.WriteToStream(stream,_mdjBzfs);
			BinSerial.WriteToStream(stream,_BCZGJMg);
			BinSerial.WriteToStream(stream,_gjqbjl);
		}
		
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _sbgjyjcdk);
			BinSerial.ReadFromStream(stream,ref _wwsM2);
			BinSerial.ReadFromStream(stream,ref _mdjBzfs);
			BinSerial.ReadFromStream(stream,ref _BCZGJMg);
			BinSerial.ReadFromStream(stream,ref _gjqbjl);
		}
	}
}
