/*
 * Defines two layered record types that carry line geometry and its attached data through reset,
 * copy, XML and binary stream round trips. GoujLineBase holds two height strings plus an arc
 * height and a width. basis_Fj extends it with more strings, a memo and a JMTjdataList. Every
 * override calls the base version first, so a derived record's XML values and stream bytes always
 * come after its base's. Each read method must take values in exactly the order the matching write
 * method produces them.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
	public class GoujLineBase : GrpElement
	{
		string _StartTopHeight=null;
		string _EndTopHeight=null;
		double _ArcHeight=0;
		double _Width=0;
		
		public string StartTopHeight
		{
			get { return _StartTopHeight; }
			set { _StartTopHeight = value; }
		}
		public string EndTopHeight
		{
			get { return _EndTopHeight; }
			set { _EndTopHeight = value; }
		}
		public double ArcHeight
		{
			get { return _ArcHeight; }
			set { _ArcHeight = value; }
		}
		public double Width
		{
			get { return _Width; }
			set { _Width = value; }
		}
		
		/// <summary>
		/// The four fields go back to their initial values: null for the strings and 0 for the
		/// numbers.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
		
			_StartTopHeight=null;
			_EndTopHeight=null;
			_ArcHeight=0;
			_Width=0;
		}
		
		/// <summary>
		/// Each XML key is the field name without its underscore. Changing a key string here or in
		/// XMLDecode stops previously written XML from loading into that field.
		/// </summary>
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"StartTopHeight",_StartTopHeight);
			WriteXMLValue(node,"EndTopHeight",_EndTopHeight);
			WriteXMLValue(node,"ArcHeight",_ArcHeight);
			WriteXMLValue(node,"Width",_Width);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"StartTopHeight",ref _StartTopHeight);
			ReadXMLValue(node,"EndTopHeight",ref _EndTopHeight);
			ReadXMLValue(node,"ArcHeight",ref _ArcHeight);
			ReadXMLValue(node,"Width",ref _Width);
		}
		
		/// <summary>
		/// When sou is not a GoujLineBase, the as-cast yields null and only the base portion is
		/// copied.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			GoujLineBase sp = sou as GoujLineBase;
			if (sp != null)
			{
				_StartTopHeight=sp._StartTopHeight;
				_EndTopHeight=sp._EndTopHeight;
				_ArcHeight=sp._ArcHeight;
				_Width=sp._Width;
			}	
		}
		
		/// <summary>
		/// Values are written without names, so LoadFromStream can only match them by position.
		/// Adding, removing or reordering a field here needs the same change there, and streams
		/// written in the old layout would then misread.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_StartTopHeight);
			BinSerial.WriteToStream(stream,_EndTopHeight);
			BinSerial.WriteToStream(stream,_ArcHeight);
			BinSerial.WriteToStream(stream,_Width);
		}
		
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _StartTopHeight);
			BinSerial.ReadFromStream(stream,ref _EndTopHeight);
			BinSerial.ReadFromStream(stream,ref _ArcHeight);
			BinSerial.ReadFromStream(stream,ref _Width);
		}
	}
	/// <summary>
	/// Adds bottom-level strings, a memo and a joint list to the line record. Its methods run after
	/// the GoujLineBase ones, so its data follows the base's in both XML and stream form.
	/// </summary>
	public class basis_Fj : GoujLineBase
	{
		string _BottomHeight=null;
		string _BottomGj=null;
		string _TopGj=null;
		string _Mdj=null;
		JMTjdataList _JM=null;
		string _Memo=null;
		
		/// <summary>
		/// _JM is created up front because Clear, AssignFrom, XMLDecode and LoadFromStream all work
		/// on this existing list in place rather than assigning a new one.
		/// </summary>
		public basis_Fj()
		{
			_JM=new JMTjdataList();
		}
		
		public string BottomHeight
		{
			get { return _BottomHeight; }
			set { _BottomHeight = value; }
		}
		public string BottomGj
		{
			get { return _BottomGj; }
			set { _BottomGj = value; }
		}
		public string TopGj
		{
			get { return _TopGj; }
			set { _TopGj = value; }
		}
		/// <summary>
		/// Midspan is backed by _Mdj and saved under the key "Mdj", so renaming the property leaves
		/// stored data unaffected.
		/// </summary>
		public string Midspan
		{
			get { return _Mdj; }
			set { _Mdj = value; }
		}
		public JMTjdataList Joints
		{
			get { return _JM; }
			set { _JM = value; }
		}
		public string Memo
		{
			get { return _Memo; }
			set { _Memo = value; }
		}
		
		public override void Clear()
		{
			base.Clear();
		
			_BottomHeight=null;
			_BottomGj=null;
			_TopGj=null;
			_Mdj=null;
			_JM.Clear();
			_Memo=null;
		}
		
		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			WriteXMLValue(node,"BottomHeight",_BottomHeight);
			WriteXMLValue(node,"BottomGj",_BottomGj);
			WriteXMLValue(node,"TopGj",_TopGj);
			WriteXMLValue(node,"Mdj",_Mdj);
			WriteXMLValue(node,"JM",_JM);
			WriteXMLValue(node,"Memo",_Memo);
		}
		
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			ReadXMLValue(node,"BottomHeight",ref _BottomHeight);
			ReadXMLValue(node,"BottomGj",ref _BottomGj);
			ReadXMLValue(node,"TopGj",ref _TopGj);
			ReadXMLValue(node,"Mdj",ref _Mdj);
			ReadXMLValue(node,"JM",_JM);
			ReadXMLValue(node,"Memo",ref _Memo);
		}
		
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			basis_Fj sp = sou as basis_Fj;
			if (sp != null)
			{
				_BottomHeight=sp._BottomHeight;
				_BottomGj=sp._BottomGj;
				_TopGj=sp._TopGj;
				_Mdj=sp._Mdj;
				// The list is copied through its own AssignFrom, so this object keeps its own list
				// instance instead of sharing sp's.
				_JM.AssignFrom(sp._JM);
				_Memo=sp._Memo;
			}	
		}
		
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_BottomHeight);
			BinSerial.WriteToStream(stream,_BottomGj);
			BinSerial.WriteToStream(stream,_TopGj);
			BinSerial.WriteToStream(stream,_Mdj);
			BinSerial.WriteToStream(stream,_JM);
			BinSerial.WriteToStream(stream,_Memo);
		}
		
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _BottomHeight);
			BinSerial.ReadFromStream(stream,ref _BottomGj);
			BinSerial.ReadFromStream(stream,ref _TopGj);
			BinSerial.ReadFromStream(stream,ref _Mdj);
			// The list is passed without ref, so it is read into the current _JM instance, which
			// must already exist at this point.
			BinSerial.ReadFromStream(stream,_JM);
			BinSerial.ReadFromStream(stream,ref _Memo);
		}
	}
}
