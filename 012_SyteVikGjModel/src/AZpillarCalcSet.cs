/*
 * Holds eleven calculation settings (eight strings and three nested parameter objects) and carries
 * them through DataPacket's clear, XML, copy and binary-stream operations. Each of those methods
 * first runs its DataPacket base version, then handles the fields in one fixed order. The nested
 * objects are made once in the constructor, and these methods empty, fill or copy them in place
 * rather than replacing them. XML keys come from the field names, so SectionNumber is stored as
 * "lbszNum" and FrameRecord as "GjJmQ".
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.EntEx;

namespace SyteVik.GjModel
{
	public class AZpillarCalcSet : DataPacket
	{
		string _NumInJc;
		string _lbszNum;
		string _jjM2;
		string _gzjNumInJc;
		string _Mgxs;
		string _IsGjWc;
		Azpillar_KzLcLenth _KzLcLenth;
		pillar_NKzLcLenth _NKzLcLenth;
		pillar_GjJmQ _GjJmQ;
		string _gjqbjl;
		string _DjJJ;
		/// <summary>
		/// Clear, AssignFrom and the XML and stream methods all call methods on these three
		/// objects, so the objects must exist before any of those run.
		/// </summary>
		public AZpillarCalcSet()
		{
			_KzLcLenth=new Azpillar_KzLcLenth();
			_NKzLcLenth=new pillar_NKzLcLenth();
			_GjJmQ=new pillar_GjJmQ();
		}
	
		public string NumInJc
		{
			get
			{
				return _NumInJc;
			}
			set
			{
				_NumInJc = value;
			}
		}
		public string SectionNumber
		{
			get
			{
				return _lbszNum;
			}
			set
			{
				_lbszNum = value;
			}
		}
		public string SectionAreaM2
		{
			get
			{
				return _jjM2;
			}
			set
			{
				_jjM2 = value;
			}
		}
		public string BarNumberInJc
		{
			get
			{
				return _gzjNumInJc;
			}
			set
			{
				_gzjNumInJc = value;
			}
		}
		public string MeshCoefficient
		{
			get
			{
				return _Mgxs;
			}
			set
			{
				_Mgxs = value;
			}
		}
		public string IsReinforcementDone
		{
			get
			{
				return _IsGjWc;
			}
			set
			{
				_IsGjWc = value;
			}
		}
		public Azpillar_KzLcLenth KzLcLenth
		{
			get
			{
				return _KzLcLenth;
			}
			set
			{
				_KzLcLenth = value;
			}
		}
		public pillar_NKzLcLenth NKzLcLenth
		{
			get
			{
				return _NKzLcLenth;
			}
			set
			{
				_NKzLcLenth = value;
			}
		}
		public pillar_GjJmQ FrameRecord
		{
			get
			{
				return _GjJmQ;
			}
			set
			{
				_GjJmQ = value;
			}
		}
		public string ReinforcementRatio
		{
			get
			{
				return _gjqbjl;
			}
			set
			{
				_gjqbjl = value;
			}
		}
		public string FoundationParam
		{
			get
			{
				return _DjJJ;
			}
			set
			{
				_DjJJ = value;
			}
		}

		#region 公共方法
		/// <summary>
		/// Strings go back to null, while the nested objects are cleared in place, so a reference
		/// taken earlier from KzLcLenth, NKzLcLenth or FrameRecord still points at this instance's
		/// data.
		/// </summary>
		public override void Clear()
		{
			base.Clear ();
			_NumInJc=null;
			_lbszNum=null;
			_jjM2=null;
			_gzjNumInJc=null;
			_Mgxs=null;
			_IsGjWc=null;
			_KzLcLenth.Clear();
			_NKzLcLenth.Clear();
			_GjJmQ.Clear();
			_gjqbjl=null;
			_DjJJ=null;
		}
		/// <summary>
		/// XMLDecode looks fields up under these same keys, so a key changed here has to change
		/// there too.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode (node);
			WriteXMLValue(node,"NumInJc",_NumInJc);
			WriteXMLValue(node,"lbszNum",_lbszNum);
			WriteXMLValue(node,"jjM2",_jjM2);
			WriteXMLValue(node,"gzjNumInJc",_gzjNumInJc);
			WriteXMLValue(node,"Mgxs",_Mgxs);
			WriteXMLValue(node,"IsGjWc",_IsGjWc);
			WriteXMLValue(node,"KzLcLenth",_KzLcLenth);
			WriteXMLValue(node,"NKzLcLenth",_NKzLcLenth);
			WriteXMLValue(node,"GjJmQ",_GjJmQ);
			WriteXMLValue(node,"gjqbjl",_gjqbjl);
			WriteXMLValue(node,"DjJJ",_DjJJ);
		}
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode (node);
			ReadXMLValue(node,"NumInJc",ref _NumInJc);
			ReadXMLValue(node,"lbszNum",ref _lbszNum);
			ReadXMLValue(node,"jjM2",ref _jjM2);
			ReadXMLValue(node,"gzjNumInJc",ref _gzjNumInJc);
			ReadXMLValue(node,"Mgxs",ref _Mgxs);
			ReadXMLValue(node,"IsGjWc",ref _IsGjWc);
			// The nested objects are passed without ref, so they are filled in place and the field
			// keeps the same instance.
			ReadXMLValue(node,"KzLcLenth",_KzLcLenth);
			ReadXMLValue(node,"NKzLcLenth",_NKzLcLenth);
			ReadXMLValue(node,"GjJmQ",_GjJmQ);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
			ReadXMLValue(node,"DjJJ",ref _DjJJ);
		}
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="sou"></param>
		public override void AssignFrom(DataPacket sou)
		{
			// Only the base part is copied unless sou is an AZpillarCalcSet. String references are
			// shared, while the nested objects copy through their own AssignFrom, so this instance
			// keeps its own objects.
			base.AssignFrom (sou);
			AZpillarCalcSet s=sou as AZpillarCalcSet;
			if(s!=null)
			{
				_NumInJc=s._NumInJc;
				_lbszNum=s._lbszNum;
				_jjM2=s._jjM2;
				_gzjNumInJc=s._gzjNumInJc;
				_Mgxs=s._Mgxs;
				_IsGjWc=s._IsGjWc;
				_KzLcLenth.AssignFrom(s._KzLcLenth);
				_NKzLcLenth.AssignFrom(s._NKzLcLenth);
				_GjJmQ.AssignFrom(s._GjJmQ);
				_gjqbjl=s._gjqbjl;
				_DjJJ=s._DjJJ;
			}
		}
		/// <summary>
		/// The read calls in LoadFromStream take no key and consume values in sequence, so this
		/// write order and that read order must stay identical.
		/// </summary>
		public override void SaveToStream(Stream stream)
		{
			base.SaveToStream(stream);
			BinSerial.WriteToStream(stream,_NumInJc);
			BinSerial.WriteToStream(stream,_lbszNum);
			BinSerial.WriteToStream(stream,_jjM2);
			BinSerial.WriteToStream(stream,_gzjNumInJc);
			BinSerial.WriteToStream(stream,_Mgxs);
			BinSerial.WriteToStream(stream,_IsGjWc);
			BinSerial.WriteToStream(stream,_KzLcLenth);
			BinSerial.WriteToStream(stream,_NKzLcLenth);
			BinSerial.WriteToStream(stream,_GjJmQ);
			BinSerial.WriteToStream(stream,_gjqbjl);
			BinSerial.WriteToStream(stream,_DjJJ);
		}
		public override void LoadFromStream(Stream stream)
		{
			base.LoadFromStream(stream);
			BinSerial.ReadFromStream(stream,ref _NumInJc);
			BinSerial.ReadFromStream(stream,ref _lbszNum);
			BinSerial.ReadFromStream(stream,ref _jjM2);
			BinSerial.ReadFromStream(stream,ref _gzjNumInJc);
			BinSerial.ReadFromStream(stream,ref _Mgxs);
			BinSerial.ReadFromStream(stream,ref _IsGjWc);
			BinSerial.ReadFromStream(stream,_KzLcLenth);
			BinSerial.ReadFromStream(stream,_NKzLcLenth);
			BinSerial.ReadFromStream(stream,_GjJmQ);
			BinSerial.ReadFromStream(stream,ref _gjqbjl);
			BinSerial.ReadFromStream(stream,ref _DjJJ);
		}
		#endregion
	}
}
