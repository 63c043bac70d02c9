/*
 * Models a second kind of board element on an MjBase base: a thickness, orientation text, top and
 * bottom settings, a top height string, and the same three composite sub-object types as board_Lx.
 * Each data override calls its base version first and then processes its own twelve fields in a
 * fixed order. GetTopHeight turns the stored TopHeight text into a number through CalcHeight,
 * using the FloorInfo it is given.
 */
namespace SyteVik.GjModel
{
	using System.Xml;
	using SyteVik.Data;

	/// <summary>
	/// Derives from MjBase; the base state is handled first in each override, and MjBase's
	/// GetTopHeight is overridden at the end.
	/// </summary>
	public class board_Xj : MjBase
	{
		#region members

		string _Fw;
		double _Hd;
		string _TopHeight;
		string _TopGj;
		string _BottomGj;
		string _Fj;
		string _Mdj;
		string _MdjBzfx;
		string _Lj;
		/// <summary>
		/// Composite members are created with the instance, and Clear, AssignFrom, XMLDecode and
		/// LoadFromStream fill them in place; only the property setters replace them.
		/// </summary>
		board_XjCalcSet _CalcSettings = new board_XjCalcSet();
		basis_FaXing_FJ_MdjxxNode _MdjXx = new basis_FaXing_FJ_MdjxxNode();
		QtGujinList _Qtgj = new QtGujinList();

		#endregion
		#region properties

		// 朝向
		public string Fw
		{
			get { return _Fw; }
			set { _Fw = value; }
		}

		// 厚度
		public double Hd
		{
			get { return _Hd; }
			set { _Hd = value; }
		}

		/// <summary>
		/// Kept as text; GetTopHeight converts it to a number on demand for a given FloorInfo, so
		/// no numeric copy is stored.
		/// </summary>
		public string TopHeight
		{
			get { return _TopHeight; }
			set { _TopHeight = value; }
		}

		public string TopGj
		{
			get { return _TopGj; }
			set { _TopGj = value; }
		}

		public string BottomGj
		{
			get { return _BottomGj; }
			set { _BottomGj = value; }
		}

		// 附加
		public string Fj
		{
			get { return _Fj; }
			set { _Fj = value; }
		}

		public string Mdj
		{
			get { return _Mdj; }
			set { _Mdj = value; }
		}

		public string MdjBzfx
		{
			get { return _MdjBzfx; }
			set { _MdjBzfx = value; }
		}

		public string Lj
		{
			get { return _Lj; }
			set { _Lj = value; }
		}

		public board_XjCalcSet CalcSettings
		{
			get { return _CalcSettings; }
			set { _CalcSettings = value; }
		}

		public basis_FaXing_FJ_MdjxxNode MdjXx
		{
			get { return _MdjXx; }
			set { _MdjXx = value; }
		}

		public QtGujinList Qtgj
		{
			get { return _Qtgj; }
			set { _Qtgj = value; }
		}

		#endregion

		/// <summary>
		/// Resets the strings to null and Hd to 0.0, and empties the composite members through
		/// their own Clear so the same instances remain.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Fw = null;
			_Hd = 0.0;
			_TopHeight = null;
			_TopGj = null;
			_BottomGj = null;
			_Fj = null;
			_Mdj = null;
			_MdjBzfx = null;
			_Lj = null;
			_CalcSettings.Clear();
			_MdjXx.Clear();
			_Qtgj.Clear();
		}
		
		/// <summary>
		/// Several XML names here differ from those board_Lx uses for similar data, such as
		/// "CalcSettings" against "calcSetting" and "Mdj" against "mdj". The two classes therefore
		/// do not read each other's values under those names.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "Fw", _Fw);
			DataPacket.WriteXMLValue(node, "Hd", _Hd);
			DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
			DataPacket.WriteXMLValue(node, "TopGj", _TopGj);
			DataPacket.WriteXMLValue(node, "BottomGj", _BottomGj);
			DataPacket.WriteXMLValue(node, "Fj", _Fj);
			DataPacket.WriteXMLValue(node, "Mdj", _Mdj);
			DataPacket.WriteXMLValue(node, "MdjBzfx", _MdjBzfx);
			DataPacket.WriteXMLValue(node, "Lj", _Lj);
			DataPacket.WriteXMLValue(node, "CalcSettings", _CalcSettings);
			DataPacket.WriteXMLValue(node, "MdjXx", _MdjXx);
			DataPacket.WriteXMLValue(node, "Qtgj", _Qtgj);
		}

		/// <summary>
		/// Looks up the same names XMLEncode wrote; scalars are read by ref, and composite members
		/// are filled in place.
		/// </summary>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Fw", ref _Fw);
			DataPacket.ReadXMLValue(node, "Hd", ref _Hd);
			DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
			DataPacket.ReadXMLValue(node, "TopGj", ref _TopGj);
			DataPacket.ReadXMLValue(node, "BottomGj", ref _BottomGj);
			DataPacket.ReadXMLValue(node, "Fj", ref _Fj);
			DataPacket.ReadXMLValue(node, "Mdj", ref _Mdj);
			DataPacket.ReadXMLValue(node, "MdjBzfx", ref _MdjBzfx);
			DataPacket.ReadXMLValue(node, "Lj", ref _Lj);
			DataPacket.ReadXMLValue(node, "CalcSettings", _CalcSettings);
			DataPacket.ReadXMLValue(node, "MdjXx", _MdjXx);
			DataPacket.ReadXMLValue(node, "Qtgj", _Qtgj);
		}

		/// <summary>
		/// Copies base state first. A source that is not a board_Xj leaves these fields unchanged,
		/// and composite members copy their contents into this element's own instances.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			board_Xj souEntity = (sou as board_Xj);
			if (souEntity != null)
			{
				_Fw = souEntity._Fw;
				_Hd = souEntity._Hd;
				_TopHeight = souEntity._TopHeight;
				_TopGj = souEntity._TopGj;
				_BottomGj = souEntity._BottomGj;
				_Fj = souEntity._Fj;
				_Mdj = souEntity._Mdj;
				_MdjBzfx = souEntity._MdjBzfx;
				_Lj = souEntity._Lj;
				_CalcSettings.AssignFrom(souEntity._CalcSettings);
				_MdjXx.AssignFrom(souEntity._MdjXx);
				_Qtgj.AssignFrom(souEntity._Qtgj);
			}
		}

		/// <summary>
		/// The binary layout is positional: base state first, then the fields in this order, which
		/// LoadFromStream must mirror exactly.
		/// </summary>
		public override void SaveToStream( System.IO.Stream stream )
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fw);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Hd);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopHeight);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopGj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _BottomGj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Mdj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _MdjBzfx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Lj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _CalcSettings);
			SyteVik.Data.BinSerial.WriteToStream(stream, _MdjXx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Qtgj);
		}

		/// <summary>
		/// Reads the fields back in the same order SaveToStream wrote them; any change to one
		/// method's order must be made in the other.
		/// </summary>
		public override void LoadFromStream( System.IO.Stream stream )
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fw);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Hd);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopHeight);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopGj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomGj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Mdj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _MdjBzfx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Lj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _CalcSettings);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _MdjXx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _Qtgj);
		}

		/// <summary>
		/// The top height depends on FloorInfo as well as on the stored TopHeight text, so the
		/// result is computed on each call and not cached.
		/// </summary>
		public override double GetTopHeight(FloorInfo info)
		{
			return CalcHeight(TopHeight, info);
		}
	}
}
