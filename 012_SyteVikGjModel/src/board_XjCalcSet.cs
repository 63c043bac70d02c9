/*
 * Holds ten settings, seven strings and three flags, and moves them between memory, XML, a binary
 * stream and another instance. The public properties carry descriptive names, while the XML
 * element names follow the short field names, so a property can be renamed without touching stored
 * data. Each method runs the base part first and then the fields in one fixed order. SaveToStream
 * and LoadFromStream write no names, so their ten calls must stay in the same order and with the
 * same types.
 */
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	public class board_XjCalcSet : SyteVik.Data.DataPacket
	{
		private string _lmBzfx;
		
		/// <summary>
		/// This field and the next three (_BottomExtL, _jmL, _FjM2) are kept as strings, not
		/// numbers. Nothing in this class parses or checks their content, so they are stored and
		/// copied exactly as set.
		/// </summary>
		private string _TopM2;
		
		private string _BottomExtL;
		
		private string _jmL;
		
		private string _FjM2;
		
		/// <summary>
		/// The three flags default to false and are reset to false by Clear.
		/// </summary>
		private bool _Fjdbhzz;
		
		private bool _Fjsbhzz;
		
		private bool _Fjjbbcd;
		
		private string _gjqbjl;
		
		private string _wdjqbjl;
		
		/// <summary>
		/// Backed by _lmBzfx, which is also the name used as the XML element key.
		/// </summary>
		public string LayoutDirection {
    			get { return _lmBzfx; }
    			set { _lmBzfx = value; }
    		}
		
		public string TopM2 {
    			get { return _TopM2; }
    			set { _TopM2 = value; }
    		}
		
		public string BottomExtL {
    			get { return _BottomExtL; }
    			set { _BottomExtL = value; }
    		}
		
		public string PerimeterLength {
    			get { return _jmL; }
    			set { _jmL = value; }
    		}
		
		public string AdditionalArea {
    			get { return _FjM2; }
    			set { _FjM2 = value; }
    		}
		
		public bool AdditionalDoubleWallFlag {
    			get { return _Fjdbhzz; }
    			set { _Fjdbhzz = value; }
    		}
		
		public bool AdditionalSingleWallFlag {
    			get { return _Fjsbhzz; }
    			set { _Fjsbhzz = value; }
    		}
		
		public bool AdditionalBasicFlag {
    			get { return _Fjjbbcd; }
    			set { _Fjjbbcd = value; }
    		}
		
		public string ComponentTotalRecord {
    			get { return _gjqbjl; }
    			set { _gjqbjl = value; }
    		}
		
		public string OtherComponentTotalRecord {
    			get { return _wdjqbjl; }
    			set { _wdjqbjl = value; }
    		}

		/// <summary>
		/// Gives the empty state after the base fields are cleared: every string null and every
		/// flag false.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_lmBzfx = null;
			_TopM2 = null;
			_BottomExtL = null;
			_jmL = null;
			_FjM2 = null;
			_Fjdbhzz = false;
			_Fjsbhzz = false;
			_Fjjbbcd = false;
			_gjqbjl = null;
			_wdjqbjl = null;
		} //end Clear

		public override void XMLEncode(System.Xml.XmlNode node)
		{
			base.XMLEncode(node);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "lmBzfx", _lmBzfx);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "TopM2", _TopM2);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "BottomExtL", _BottomExtL);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "jmL", _jmL);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "FjM2", _FjM2);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Fjdbhzz", _Fjdbhzz);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Fjsbhzz", _Fjsbhzz);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "Fjjbbcd", _Fjjbbcd);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "gjqbjl", _gjqbjl);
			SyteVik.Data.DataPacket.WriteXMLValue(node, "wdjqbjl", _wdjqbjl);
		} //end XMLEncode

		/// <summary>
		/// Looks each value up by the same element names XMLEncode writes; changing a name on only
		/// one side breaks the match between writing and reading.
		/// </summary>
		public override void XMLDecode(System.Xml.XmlNode node)
		{
			base.XMLDecode(node);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "lmBzfx", ref _lmBzfx);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "TopM2", ref _TopM2);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "BottomExtL", ref _BottomExtL);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "jmL", ref _jmL);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "FjM2", ref _FjM2);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Fjdbhzz", ref _Fjdbhzz);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Fjsbhzz", ref _Fjsbhzz);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "Fjjbbcd", ref _Fjjbbcd);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "gjqbjl", ref _gjqbjl);
			SyteVik.Data.DataPacket.ReadXMLValue(node, "wdjqbjl", ref _wdjqbjl);
		} //end XMLDecode

		public override void AssignFrom(SyteVik.Data.DataPacket sou)
		{
			base.AssignFrom(sou);
			// For a source of another type only the base part is copied, and all ten fields keep
			// their current values.
			board_XjCalcSet pSou = sou as board_XjCalcSet;

			if (pSou != null)
			{
				_lmBzfx = pSou._lmBzfx;
				_TopM2 = pSou._TopM2;
				_BottomExtL = pSou._BottomExtL;
				_jmL = pSou._jmL;
				_FjM2 = pSou._FjM2;
				_Fjdbhzz = pSou._Fjdbhzz;
				_Fjsbhzz = pSou._Fjsbhzz;
				_Fjjbbcd = pSou._Fjjbbcd;
				_gjqbjl = pSou._gjqbjl;
				_wdjqbjl = pSou._wdjqbjl;
				
			} //end if 
		} //end AssignFrom

		public override void SaveToStream(System.IO.Stream stream)
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _lmBzfx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopM2);
			SyteVik.Data.BinSerial.WriteToStream(stream, _BottomExtL);
			SyteVik.Data.BinSerial.WriteToStream(stream, _jmL);
			SyteVik.Data.BinSerial.WriteToStream(stream, _FjM2);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fjdbhzz);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fjsbhzz);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fjjbbcd);
			SyteVik.Data.BinSerial.WriteToStream(stream, _gjqbjl);
			SyteVik.Data.BinSerial.WriteToStream(stream, _wdjqbjl);
		} //end SaveToStream

		/// <summary>
		/// Reads the values back in exactly the order SaveToStream writes them: five strings, three
		/// bools, then two strings.
		/// </summary>
		public override void LoadFromStream(System.IO.Stream stream)
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _lmBzfx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopM2);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomExtL);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _jmL);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _FjM2);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fjdbhzz);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fjsbhzz);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fjjbbcd);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _gjqbjl);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _wdjqbjl);
		} //end LoadFromStream
		
	} //end class

	
} //end namespace
