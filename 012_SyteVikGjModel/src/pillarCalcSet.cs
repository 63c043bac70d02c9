/*
 * Holds a set of text-valued calculation settings plus three nested parameter objects
 * (pillar_KzLcLenth, pillar_NKzLcLenth, pillar_GjJmQ), and moves them between instances, XML nodes
 * and binary streams through the DataPacket overrides. Every override calls the base version first
 * and then handles its own fields in one fixed sequence. The constructor creates the nested
 * objects, and after that these methods only clear, fill or copy them in place, never replace
 * them. Stream saving and loading must walk the fields in the same order for a saved stream to
 * read back.
 */
using System.Xml;
using System.IO;
using System.Runtime .InteropServices ;
using SyteVik.Data;

namespace SyteVik.GjModel
{
	/// <summary>
	/// All values are kept as strings, including ones whose names suggest numbers, such as AreaM2
	/// or Coefficient. This class does no parsing or validation, and Clear resets each string to
	/// null.
	/// </summary>
	public class pillarCalcSet : DataPacket
	{
		private string _NumInJc;
		public string NumInJc
		{
			get { return _NumInJc; }
			set { _NumInJc = value; }
		}
		
		private string _lbszNum;
		public string LabelNumber
		{
			get { return _lbszNum; }
			set { _lbszNum = value; }
		}

		private string _jjM2;
		public string AreaM2
		{
			get { return _jjM2; }
			set { _jjM2 = value; }
		}
		
		private string _gzjNumInJc;
		public string WorkingCountInSection
		{
			get { return _gzjNumInJc; }
			set { _gzjNumInJc = value; }
		}
		
		private string _Mgxs;
		public string Coefficient
		{
			get { return _Mgxs; }
			set { _Mgxs = value; }
		}
		
		private string _IsGjWc;
		public string IsCompleted
		{
			get { return _IsGjWc; }
			set { _IsGjWc = value; }
		}

		/// <summary>
		/// This is a nested object, not a string. Clear, AssignFrom and both serializers call into
		/// it without a null check, so they rely on it staying non-null. The constructor supplies
		/// an instance, but the setter accepts any value.
		/// </summary>
		private pillar_KzLcLenth _KzLcLenth;
		public pillar_KzLcLenth KzLcLenth
		{
			get { return _KzLcLenth; }
			set { _KzLcLenth = value; }
		}

		private pillar_NKzLcLenth _NKzLcLenth;
		public pillar_NKzLcLenth NKzLcLenth
		{
			get { return _NKzLcLenth; }
			set { _NKzLcLenth = value; }
		}
		
		private pillar_GjJmQ _GjJmQ;
		public pillar_GjJmQ JointQuantity
		{
			get { return _GjJmQ; }
			set { _GjJmQ = value; }
		}
		
		private string _gjqbjl;
		public string ReinforcementRatio
		{
			get { return _gjqbjl; }
			set { _gjqbjl = value; }
		}
		
		private string _JcIsQgWz;
		public string FoundationPosition
		{
			get { return _JcIsQgWz; }
			set { _JcIsQgWz = value; }
		}

		private string _BbJmSGjMg;
		public string UpperSectionMaterial
		{
			get { return _BbJmSGjMg; }
			set { _BbJmSGjMg = value; }
		}
		
		private string _BbJmXGjMg;
		public string LowerSectionMaterial
		{
			get { return _BbJmXGjMg; }
			set { _BbJmXGjMg = value; }
		}
		
		private string _DjJJ;
		public string GradeValue
		{
			get { return _DjJJ; }
			set { _DjJJ = value; }
		}

		private string _DjIsjm;
		public string GradeKind
		{
			get { return _DjIsjm; }
			set { _DjIsjm = value; }
		}
		
		private string _DjJJminD;
		public string DjJJminD
		{
			get { return _DjJJminD; }
			set { _DjJJminD = value; }
		}
		
		private string _ZdpdDz;
		public string AutoJudgeValue
		{
			get { return _ZdpdDz; }
			set { _ZdpdDz = value; }
		}
		
		private string _GjResample;
		public string GjResample
		{
			get { return _GjResample; }
			set { _GjResample = value; }
		}

		/// <summary>
		/// Allocates the three nested objects up front, because the other overrides call methods on
		/// them directly.
		/// </summary>
		public pillarCalcSet()
		{
			_KzLcLenth = new pillar_KzLcLenth();
			_NKzLcLenth = new pillar_NKzLcLenth();
			_GjJmQ = new pillar_GjJmQ();
		}
		
		/// <summary>
		/// Resets the base state first, then sets each string to null and empties the nested
		/// objects in place. References handed out earlier by the KzLcLenth, NKzLcLenth and
		/// JointQuantity getters therefore stay attached to this instance.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_NumInJc =null;
			_lbszNum =null;
			_jjM2 =null;
			_gzjNumInJc =null;
			_Mgxs =null;
			_IsGjWc =null;
			_KzLcLenth.Clear();
			_NKzLcLenth.Clear();
			_GjJmQ.Clear();
			_gjqbjl =null;
			_JcIsQgWz =null;
			_BbJmSGjMg =null;
			_BbJmXGjMg =null;
			_DjJJ =null;
			_DjIsjm =null;
			_DjJJminD =null;
			_ZdpdDz =null;
			_GjResample =null;
		}
		
		/// <summary>
		/// Element keys are the private field names, such as "lbszNum" for LabelNumber or "Mgxs"
		/// for Coefficient, not the property names. Renaming a property leaves the XML unchanged,
		/// but editing a key string stops XMLDecode from matching data written with the old key.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			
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
			WriteXMLValue(node,"JcIsQgWz",_JcIsQgWz);
			WriteXMLValue(node,"BbJmSGjMg",_BbJmSGjMg);
			WriteXMLValue(node,"BbJmXGjMg",_BbJmXGjMg);
			WriteXMLValue(node,"DjJJ",_DjJJ);
			WriteXMLValue(node,"DjIsjm",_DjIsjm);
			WriteXMLValue(node,"DjJJminD",_DjJJminD);
			WriteXMLValue(node,"ZdpdDz",_ZdpdDz);
			WriteXMLValue(node,"GjResample",_GjResample);
			
		}

		/// <summary>
		/// Reads back the same eighteen keys that XMLEncode writes. A key added to one method must
		/// be added to the other with identical spelling.
		/// </summary>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			
			ReadXMLValue(node,"NumInJc",ref _NumInJc);
			ReadXMLValue(node,"lbszNum",ref _lbszNum);
			ReadXMLValue(node,"jjM2",ref _jjM2);
			ReadXMLValue(node,"gzjNumInJc",ref _gzjNumInJc);
			ReadXMLValue(node,"Mgxs",ref _Mgxs);
			ReadXMLValue(node,"IsGjWc",ref _IsGjWc);
			// The nested objects are passed without ref, so decoding fills the instance created in
			// the constructor and cannot replace it.
			ReadXMLValue(node,"KzLcLenth",_KzLcLenth);
			ReadXMLValue(node,"NKzLcLenth",_NKzLcLenth);
			ReadXMLValue(node,"GjJmQ",_GjJmQ);
			ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
			ReadXMLValue(node,"JcIsQgWz",ref _JcIsQgWz);
			ReadXMLValue(node,"BbJmSGjMg",ref _BbJmSGjMg);
			ReadXMLValue(node,"BbJmXGjMg",ref _BbJmXGjMg);
			ReadXMLValue(node,"DjJJ",ref _DjJJ);
			ReadXMLValue(node,"DjIsjm",ref _DjIsjm);
			ReadXMLValue(node,"DjJJminD",ref _DjJJminD);
			ReadXMLValue(node,"ZdpdDz",ref _ZdpdDz);
			ReadXMLValue(node,"GjResample",ref _GjResample);
			
		}

		/// <summary>
		/// Copies the base part from any DataPacket, but copies the fields below only when sou is a
		/// pillarCalcSet. For any other type the as cast yields null and these fields keep their
		/// current values.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			pillarCalcSet d = sou as pillarCalcSet;
			if (d != null )
			{
				_NumInJc = d._NumInJc;
				_lbszNum = d._lbszNum;
				_jjM2 = d._jjM2;
				_gzjNumInJc = d._gzjNumInJc;
				_Mgxs = d._Mgxs;
				_IsGjWc = d._IsGjWc;
				// The nested objects are copied into this instance's own objects, so afterwards
				// the two sets do not share those references.
				_KzLcLenth.AssignFrom(d._KzLcLenth);
				_NKzLcLenth.AssignFrom(d._NKzLcLenth);
				_GjJmQ.AssignFrom(d._GjJmQ);
				_gjqbjl = d._gjqbjl;
				_JcIsQgWz = d._JcIsQgWz;
				_BbJmSGjMg = d._BbJmSGjMg;
				_BbJmXGjMg = d._BbJmXGjMg;
				_DjJJ = d._DjJJ;
				_DjIsjm = d._DjIsjm;
				_DjJJminD = d._DjJJminD;
				_ZdpdDz = d._ZdpdDz;
				_GjResample = d._GjResample;
				
			}
		}

		/// <summary>
		/// Writes the base data first, then the eighteen fields in declaration order.
		/// LoadFromStream reads them back by position, so inserting, removing or reordering a line
		/// here needs the same change there; otherwise streams saved before the change no longer
		/// line up.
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
			BinSerial.WriteToStream(stream,_JcIsQgWz);
			BinSerial.WriteToStream(stream,_BbJmSGjMg);
			BinSerial.WriteToStream(stream,_BbJmXGjMg);
			BinSerial.WriteToStream(stream,_DjJJ);
			BinSerial.WriteToStream(stream,_DjIsjm);
			BinSerial.WriteToStream(stream,_DjJJminD);
			BinSerial.WriteToStream(stream,_ZdpdDz);
			BinSerial.WriteToStream(stream,_GjResample);
		}

		/// <summary>
		/// Reads in exactly the order SaveToStream writes. The calls carry no key, so each value
		/// lands in whichever field sits at its position, and the three nested objects are filled
		/// in place.
		/// </summary>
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
			BinSerial.ReadFromStream(stream,ref _JcIsQgWz);
			BinSerial.ReadFromStream(stream,ref _BbJmSGjMg);
			BinSerial.ReadFromStream(stream,ref _BbJmXGjMg);
			BinSerial.ReadFromStream(stream,ref _DjJJ);
			BinSerial.ReadFromStream(stream,ref _DjIsjm);
			BinSerial.ReadFromStream(stream,ref _DjJJminD);
			BinSerial.ReadFromStream(stream,ref _ZdpdDz);
			BinSerial.ReadFromStream(stream,ref _GjResample);
		}

	}
}
