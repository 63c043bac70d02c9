/*
 * Models a board element that holds geometry (width, thickness, start and rotation angles, radius,
 * a center and an insert point), several text settings and three composite sub-objects. Every
 * override calls its base version first and then handles this class's own fields, so the base part
 * of the state is always processed before the board part. Clear, XMLEncode/XMLDecode, AssignFrom
 * and SaveToStream/LoadFromStream each cover the same twenty-two fields. The binary pair must
 * visit those fields in identical order because the stream carries no field names.
 */
namespace SyteVik.GjModel
{
	using System.Xml;
	using SyteVik.Graph;
	using SyteVik.Data;

	/// <summary>
	/// Derives from GrpElement; that base's state is handled by the base calls at the start of each
	/// override below.
	/// </summary>
	public class board_Lx : GrpElement
	{
		#region members

		string _Fw;
		double _Hd;
		double _Width;
		double _StartAngle;
		double _XZAngle;
		double _Radius;
		bool _Nsz;
		string _TopGjx;
		string _TopGjy;
		string _BottomGjx;
		string _BottomGjy;
		string _Fj;
		/// <summary>
		/// The three composite members (MdjXx, calcSetting, Qtgj) are created with the instance,
		/// and Clear, AssignFrom, XMLDecode and LoadFromStream fill them in place, so none of those
		/// methods swaps in a new object; only the property setters do.
		/// </summary>
		basis_FaXing_FJ_MdjxxNode _MdjXx = new basis_FaXing_FJ_MdjxxNode();
		string _MdjBzfx;
		string _Lj;
		board_XjCalcSet _calcSetting = new board_XjCalcSet();
		string _TopHeight;
		string _Bottom;
		Point2D _Center = new Point2D();
		Point2D _InsertPoint = new Point2D();
		string _mdj;
		QtGujinList _Qtgj = new QtGujinList();

		#endregion
		#region properties

		public string Fw
		{
			get { return _Fw; }
			set { _Fw = value; }
		}

		public double Hd
		{
			get { return _Hd; }
			set { _Hd = value; }
		}

		public double Width
		{
			get { return _Width; }
			set { _Width = value; }
		}

		public double StartAngle
		{
			get { return _StartAngle; }
			set { _StartAngle = value; }
		}

		public double XZAngle
		{
			get { return _XZAngle; }
			set { _XZAngle = value; }
		}

		public double Radius
		{
			get { return _Radius; }
			set { _Radius = value; }
		}

		public bool Nsz
		{
			get { return _Nsz; }
			set { _Nsz = value; }
		}

		public string TopGjx
		{
			get { return _TopGjx; }
			set { _TopGjx = value; }
		}

		public string TopGjy
		{
			get { return _TopGjy; }
			set { _TopGjy = value; }
		}

		public string BottomGjx
		{
			get { return _BottomGjx; }
			set { _BottomGjx = value; }
		}

		public string BottomGjy
		{
			get { return _BottomGjy; }
			set { _BottomGjy = value; }
		}

		public string Fj
		{
			get { return _Fj; }
			set { _Fj = value; }
		}

		/// <summary>
		/// Setting MdjXx replaces the instance that Clear, AssignFrom and the readers later fill,
		/// so the value assigned must stay non-null for those calls to work.
		/// </summary>
		public basis_FaXing_FJ_MdjxxNode MdjXx
		{
			get { return _MdjXx; }
			set { _MdjXx = value; }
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

		public board_XjCalcSet calcSetting
		{
			get { return _calcSetting; }
			set { _calcSetting = value; }
		}

		public string TopHeight
		{
			get { return _TopHeight; }
			set { _TopHeight = value; }
		}

		public string Bottom
		{
			get { return _Bottom; }
			set { _Bottom = value; }
		}

		public Point2D Center
		{
			get { return _Center; }
			set { _Center = value; }
		}

		public Point2D InsertPoint
		{
			get { return _InsertPoint; }
			set { _InsertPoint = value; }
		}

		public string mdj
		{
			get { return _mdj; }
			set { _mdj = value; }
		}

		public QtGujinList Qtgj
		{
			get { return _Qtgj; }
			set { _Qtgj = value; }
		}

		#endregion

		/// <summary>
		/// Resets the element to its empty state: strings become null, numbers 0.0 and Nsz false.
		/// Every composite member, along with Center and InsertPoint, is emptied through its own
		/// Clear, so the same instances are kept.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			_Fw = null;
			_Hd = 0.0;
			_Width = 0.0;
			_StartAngle = 0.0;
			_XZAngle = 0.0;
			_Radius = 0.0;
			_Nsz = false;
			_TopGjx = null;
			_TopGjy = null;
			_BottomGjx = null;
			_BottomGjy = null;
			_Fj = null;
			_MdjXx.Clear();
			_MdjBzfx = null;
			_Lj = null;
			_calcSetting.Clear();
			_TopHeight = null;
			_Bottom = null;
			_Center.Clear();
			_InsertPoint.Clear();
			_mdj = null;
			_Qtgj.Clear();
		}
		
		/// <summary>
		/// Writes each field as a named XML value under node. XMLDecode looks these names up, so
		/// renaming one stops values stored under the old name from being read back.
		/// </summary>
		public override void XMLEncode(XmlNode node)
		{
			base.XMLEncode(node);
			DataPacket.WriteXMLValue(node, "Fw", _Fw);
			DataPacket.WriteXMLValue(node, "Hd", _Hd);
			DataPacket.WriteXMLValue(node, "Width", _Width);
			DataPacket.WriteXMLValue(node, "StartAngle", _StartAngle);
			DataPacket.WriteXMLValue(node, "XZAngle", _XZAngle);
			DataPacket.WriteXMLValue(node, "Radius", _Radius);
			DataPacket.WriteXMLValue(node, "Nsz", _Nsz);
			DataPacket.WriteXMLValue(node, "TopGjx", _TopGjx);
			DataPacket.WriteXMLValue(node, "TopGjy", _TopGjy);
			DataPacket.WriteXMLValue(node, "BottomGjx", _BottomGjx);
			DataPacket.WriteXMLValue(node, "BottomGjy", _BottomGjy);
			DataPacket.WriteXMLValue(node, "Fj", _Fj);
			DataPacket.WriteXMLValue(node, "MdjXx", _MdjXx);
			DataPacket.WriteXMLValue(node, "MdjBzfx", _MdjBzfx);
			DataPacket.WriteXMLValue(node, "Lj", _Lj);
			DataPacket.WriteXMLValue(node, "calcSetting", _calcSetting);
			DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
			DataPacket.WriteXMLValue(node, "Bottom", _Bottom);
			// Center and InsertPoint use the unqualified WriteXMLValue, which resolves through
			// this class and its bases rather than through the static DataPacket call used for the
			// other fields.
			WriteXMLValue(node, "Center", _Center);
			WriteXMLValue(node, "InsertPoint", _InsertPoint);
			DataPacket.WriteXMLValue(node, "mdj", _mdj);
			DataPacket.WriteXMLValue(node, "Qtgj", _Qtgj);
		}

		/// <summary>
		/// Reads the same named values back. Scalar and string fields are passed by ref so the
		/// reader can overwrite them, while composite members are passed as existing objects for
		/// the reader to fill.
		/// </summary>
		public override void XMLDecode(XmlNode node)
		{
			base.XMLDecode(node);
			DataPacket.ReadXMLValue(node, "Fw", ref _Fw);
			DataPacket.ReadXMLValue(node, "Hd", ref _Hd);
			DataPacket.ReadXMLValue(node, "Width", ref _Width);
			DataPacket.ReadXMLValue(node, "StartAngle", ref _StartAngle);
			DataPacket.ReadXMLValue(node, "XZAngle", ref _XZAngle);
			DataPacket.ReadXMLValue(node, "Radius", ref _Radius);
			DataPacket.ReadXMLValue(node, "Nsz", ref _Nsz);
			DataPacket.ReadXMLValue(node, "TopGjx", ref _TopGjx);
			DataPacket.ReadXMLValue(node, "TopGjy", ref _TopGjy);
			DataPacket.ReadXMLValue(node, "BottomGjx", ref _BottomGjx);
			DataPacket.ReadXMLValue(node, "BottomGjy", ref _BottomGjy);
			DataPacket.ReadXMLValue(node, "Fj", ref _Fj);
			DataPacket.ReadXMLValue(node, "MdjXx", _MdjXx);
			DataPacket.ReadXMLValue(node, "MdjBzfx", ref _MdjBzfx);
			DataPacket.ReadXMLValue(node, "Lj", ref _Lj);
			DataPacket.ReadXMLValue(node, "calcSetting", _calcSetting);
			DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
			DataPacket.ReadXMLValue(node, "Bottom", ref _Bottom);
			ReadXMLValue(node, "Center", ref _Center);
			ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
			DataPacket.ReadXMLValue(node, "mdj", ref _mdj);
			DataPacket.ReadXMLValue(node, "Qtgj", _Qtgj);
		}

		/// <summary>
		/// Copies the state of another packet into this one, base part first.
		/// </summary>
		public override void AssignFrom(DataPacket sou)
		{
			base.AssignFrom(sou);
			// When sou is not a board_Lx, the as-cast yields null and only the base part is
			// copied; this element's own fields keep their values.
			board_Lx souEntity = sou as board_Lx;
			if (souEntity != null)
			{
				_Fw = souEntity._Fw;
				_Hd = souEntity._Hd;
				_Width = souEntity._Width;
				_StartAngle = souEntity._StartAngle;
				_XZAngle = souEntity._XZAngle;
				_Radius = souEntity._Radius;
				_Nsz = souEntity._Nsz;
				_TopGjx = souEntity._TopGjx;
				_TopGjy = souEntity._TopGjy;
				_BottomGjx = souEntity._BottomGjx;
				_BottomGjy = souEntity._BottomGjy;
				_Fj = souEntity._Fj;
				// Composite members copy their contents through AssignFrom into this element's own
				// instances, so afterwards the two elements do not share these sub-objects.
				_MdjXx.AssignFrom(souEntity._MdjXx);
				_MdjBzfx = souEntity._MdjBzfx;
				_Lj = souEntity._Lj;
				_calcSetting.AssignFrom(souEntity._calcSetting);
				_TopHeight = souEntity._TopHeight;
				_Bottom = souEntity._Bottom;
				// Center and InsertPoint are Point2D structs, so assignment copies them; MdjXx,
				// calcSetting and Qtgj are classes and copy through AssignFrom.
				_Center = souEntity._Center;
				_InsertPoint = souEntity._InsertPoint;
				_mdj = souEntity._mdj;
				_Qtgj.AssignFrom(souEntity._Qtgj);
			}
		}

		/// <summary>
		/// Writes the base state and then each field in a fixed order, with no names or markers.
		/// LoadFromStream reads them back purely by position, so a field added, removed or moved
		/// here must change at the same place there.
		/// </summary>
		public override void SaveToStream( System.IO.Stream stream )
		{
			base.SaveToStream(stream);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fw);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Hd);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Width);
			SyteVik.Data.BinSerial.WriteToStream(stream, _StartAngle);
			SyteVik.Data.BinSerial.WriteToStream(stream, _XZAngle);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Radius);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Nsz);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopGjx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopGjy);
			SyteVik.Data.BinSerial.WriteToStream(stream, _BottomGjx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _BottomGjy);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Fj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _MdjXx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _MdjBzfx);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Lj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _calcSetting);
			SyteVik.Data.BinSerial.WriteToStream(stream, _TopHeight);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Bottom);
			// Center and InsertPoint go through the unqualified WriteToStream; LoadFromStream
			// reads them back with their own LoadFromStream at the same two positions.
			WriteToStream(stream, _Center);
			WriteToStream(stream, _InsertPoint);
			SyteVik.Data.BinSerial.WriteToStream(stream, _mdj);
			SyteVik.Data.BinSerial.WriteToStream(stream, _Qtgj);
		}

		/// <summary>
		/// Reads the fields in exactly the order SaveToStream wrote them, after the base state. A
		/// stream written with a different field layout would put values into the wrong fields.
		/// </summary>
		public override void LoadFromStream( System.IO.Stream stream )
		{
			base.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fw);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Hd);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Width);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _StartAngle);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _XZAngle);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Radius);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Nsz);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopGjx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopGjy);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomGjx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BottomGjy);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Fj);
			// MdjXx, calcSetting and Qtgj are read into the existing instances rather than
			// replaced.
			SyteVik.Data.BinSerial.ReadFromStream(stream, _MdjXx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _MdjBzfx);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Lj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _calcSetting);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _TopHeight);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Bottom);
			_Center.LoadFromStream(stream);
			_InsertPoint.LoadFromStream(stream);
			SyteVik.Data.BinSerial.ReadFromStream(stream, ref _mdj);
			SyteVik.Data.BinSerial.ReadFromStream(stream, _Qtgj);
		}

	}
}
