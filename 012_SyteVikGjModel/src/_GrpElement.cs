/*
 * Holds the data for five wall-related component models: a main wall body, a BWQ element, a hole,
 * a Qt element and a QTJJ element with arc data. Each class stores strings, numbers, points and
 * nested settings or lists, and overrides the same six operations: Clear, XMLEncode, XMLDecode,
 * AssignFrom, SaveToStream and LoadFromStream. Every override calls its base class first and then
 * handles its own fields in one fixed order, so base data always comes before subclass data in XML
 * and in streams. Within these operations, the nested settings and lists are cleared, filled or
 * copied in place rather than replaced.
 */
using SyteVik.Data;
using SyteVik.EntEx;
using System.IO;
using System.Xml;
using SyteVik.Graph;


namespace SyteVik.GjModel
{
    #region 墙构件 - 墙体主构件模型

    /// <summary>
    /// Keeps ten values as plain strings with no parsing or validation, so Length and Height are
    /// held exactly as text and any numeric check belongs to the code that reads them. The two
    /// settings objects and the parts list are owned objects created once in the constructor.
    /// </summary>
    public class GoujWall_Body : GoujWall_Base
    {

        #region Members

        string _PrimarySpec;
        string _SecondarySpec;
        string _Length;
        string _Height;
        wall_BodyCalcSet _calcSettings;
        wall_BodyNodeSet _nodeSettings;
        string _StartGj;
        string _EndGj;
        string _TopGj;
        string _BottomGj;
        string _LeftEdge;
        string _RightEdge;
        QtGujinList _OtherParts;
        #endregion Members

        #region Constructor
        public GoujWall_Body()
            : base()
        {
            // These objects must exist before Clear, XMLDecode, AssignFrom or LoadFromStream run,
            // because those methods call into them or fill them in place instead of allocating new
            // ones.
            _calcSettings = new wall_BodyCalcSet();
            _nodeSettings = new wall_BodyNodeSet();
            _OtherParts = new QtGujinList();
        }
        #endregion Constructor

        #region properties

        public string PrimarySpec
        {
            set { _PrimarySpec = value; }
            get { return _PrimarySpec; }
        }

        public string SecondarySpec
        {
            set { _SecondarySpec = value; }
            get { return _SecondarySpec; }
        }

        public string Length
        {
            set { _Length = value; }
            get { return _Length; }
        }

        public string Height
        {
            set { _Height = value; }
            get { return _Height; }
        }

        /// <summary>
        /// The setter may swap in another settings object, but a null value here would make Clear,
        /// decoding, copying and loading throw when they call into it; the same holds for
        /// nodeSettings and OtherParts.
        /// </summary>
        public wall_BodyCalcSet calcSettings
        {
            set { _calcSettings = value; }
            get { return _calcSettings; }
        }

        public wall_BodyNodeSet nodeSettings
        {
            set { _nodeSettings = value; }
            get { return _nodeSettings; }
        }

        public string StartGj
        {
            set { _StartGj = value; }
            get { return _StartGj; }
        }

        public string EndGj
        {
            set { _EndGj = value; }
            get { return _EndGj; }
        }

        public string TopGj
        {
            set { _TopGj = value; }
            get { return _TopGj; }
        }

        public string BottomGj
        {
            set { _BottomGj = value; }
            get { return _BottomGj; }
        }

        public string LeftEdge
        {
            set { _LeftEdge = value; }
            get { return _LeftEdge; }
        }




        public string RightEdge
        {
            set { _RightEdge = value; }
            get { return _RightEdge; }
        }

        public QtGujinList OtherParts
        {
            set { _OtherParts = value; }
            get { return _OtherParts; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Resets base data first, then sets every string back to null and empties the owned
        /// objects in place, so code that holds a reference to calcSettings, nodeSettings or
        /// OtherParts still sees the same object, now empty.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _PrimarySpec = null;
            _SecondarySpec = null;
            _Length = null;
            _Height = null;
            _calcSettings.Clear();
            _nodeSettings.Clear();
            _StartGj = null;
            _EndGj = null;
            _TopGj = null;
            _BottomGj = null;
            _LeftEdge = null;
            _RightEdge = null;
            _OtherParts.Clear();
        }

        #region XML
        /// <summary>
        /// The keys written here are the persisted names and differ from the property names, for
        /// example Length under "lj" and LeftEdge under "Xbyqj". XMLDecode reads with exactly the
        /// same keys, so renaming a property must leave its key unchanged.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "spFbj", _PrimarySpec);
            WriteXMLValue(node, "sxFbj", _SecondarySpec);
            WriteXMLValue(node, "lj", _Length);
            WriteXMLValue(node, "gj", _Height);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "StartGj", _StartGj);
            WriteXMLValue(node, "EndGj", _EndGj);
            WriteXMLValue(node, "TopGj", _TopGj);
            WriteXMLValue(node, "BottomGj", _BottomGj);
            WriteXMLValue(node, "Xbyqj", _LeftEdge);
            WriteXMLValue(node, "Sbyqj", _RightEdge);
            WriteXMLValue(node, "QtGj", _OtherParts);
        }

        /// <summary>
        /// Strings are passed by ref so the reader can store a new value, while the settings
        /// objects and parts list are passed without ref and filled in place, which is why they
        /// must already exist.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "spFbj", ref _PrimarySpec);
            ReadXMLValue(node, "sxFbj", ref _SecondarySpec);
            ReadXMLValue(node, "lj", ref _Length);
            ReadXMLValue(node, "gj", ref _Height);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node, "StartGj", ref _StartGj);
            ReadXMLValue(node, "EndGj", ref _EndGj);
            ReadXMLValue(node, "TopGj", ref _TopGj);
            ReadXMLValue(node, "BottomGj", ref _BottomGj);
            ReadXMLValue(node, "Xbyqj", ref _LeftEdge);
            ReadXMLValue(node, "Sbyqj", ref _RightEdge);
            ReadXMLValue(node, "QtGj", _OtherParts);
        }
        #endregion XML

        #region AssignFrom
        /// <summary>
        /// Base data is copied from any DataPacket, but the wall body fields are copied only when
        /// sou is a GoujWall_Body or a subclass. For a source of another type the as-cast yields
        /// null and these fields keep their current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujWall_Body gj = sou as GoujWall_Body;
            if (gj != null)
            {
                _PrimarySpec = gj._PrimarySpec;
                _SecondarySpec = gj._SecondarySpec;
                _Length = gj._Length;
                _Height = gj._Height;
                // Nested objects are copied into this instance's own objects through AssignFrom
                // instead of taking the source's references, so the two elements keep separate
                // settings and parts objects.
                _calcSettings.AssignFrom(gj._calcSettings);
                _nodeSettings.AssignFrom(gj._nodeSettings);
                _StartGj = gj._StartGj;
                _EndGj = gj._EndGj;
                _TopGj = gj._TopGj;
                _BottomGj = gj._BottomGj;
                _LeftEdge = gj._LeftEdge;
                _RightEdge = gj._RightEdge;
                _OtherParts.AssignFrom(gj._OtherParts);
            }
        }
        #endregion AssignFrom

        #region Binary
        /// <summary>
        /// The binary layout is positional with no keys: base data, then the strings and objects in
        /// exactly this order. Saving a new string between _Length and _Height without reading it
        /// at the same point in LoadFromStream would make _Height receive the new value and shift
        /// every later field.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _PrimarySpec);
            BinSerial.WriteToStream(stream, _SecondarySpec);
            BinSerial.WriteToStream(stream, _Length);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _StartGj);
            BinSerial.WriteToStream(stream, _EndGj);
            BinSerial.WriteToStream(stream, _TopGj);
            BinSerial.WriteToStream(stream, _BottomGj);
            BinSerial.WriteToStream(stream, _LeftEdge);
            BinSerial.WriteToStream(stream, _RightEdge);
            BinSerial.WriteToStream(stream, _OtherParts);
        }

        /// <summary>
        /// Reads fields back in the order SaveToStream wrote them, filling the owned settings and
        /// parts objects in place; stream data with a different field order or count does not line
        /// up with these reads.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _PrimarySpec);
            BinSerial.ReadFromStream(stream, ref _SecondarySpec);
            BinSerial.ReadFromStream(stream, ref _Length);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, ref _StartGj);
            BinSerial.ReadFromStream(stream, ref _EndGj);
            BinSerial.ReadFromStream(stream, ref _TopGj);
            BinSerial.ReadFromStream(stream, ref _BottomGj);
            BinSerial.ReadFromStream(stream, ref _LeftEdge);
            BinSerial.ReadFromStream(stream, ref _RightEdge);
            BinSerial.ReadFromStream(stream, _OtherParts);
        }
        #endregion Binary


        #endregion functions


    }
    #endregion

    #region 墙构件 - 飘窗构件模型
    /// <summary>
    /// Wraps one BWQInfoData object on top of the wall base; every operation runs the base class
    /// first and then delegates to that object.
    /// </summary>
    public class GoujWall_BWQ : GoujWall_Base
    {

        #region Members
        BWQInfoData _BWQinfodata;
        #endregion Members

        #region Constructor
        public GoujWall_BWQ()
            : base()
        {
            _BWQinfodata = new BWQInfoData();
        }
        #endregion Constructor

        #region Properties
        public BWQInfoData BWQinfodata
        {
            set { _BWQinfodata = value; }
            get { return _BWQinfodata; }
        }

        #endregion Properties

        #region functions

        /// <summary>
        /// Empties the info object in place instead of replacing it, so outside references to
        /// BWQinfodata stay valid.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _BWQinfodata.Clear();
        }

        #region XML
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "BWQinfodata", _BWQinfodata);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // Passed without ref, so the existing info object is filled from the "BWQinfodata" key
            // and must not be null.
            ReadXMLValue(node, "BWQinfodata", _BWQinfodata);
        }
        #endregion XML

        #region AssignFrom
        /// <summary>
        /// Only a GoujWall_BWQ source supplies info data; a source of any other DataPacket type
        /// updates base data only.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujWall_BWQ gj = sou as GoujWall_BWQ;
            if (gj != null)
            {
                _BWQinfodata.AssignFrom(gj._BWQinfodata);
            }
        }
        #endregion AssignFrom

        #region Binary
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // Written after all base data, so LoadFromStream reads it only after
            // base.LoadFromStream has consumed the base part of the stream.
            BinSerial.WriteToStream(stream, _BWQinfodata);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _BWQinfodata);
        }
        #endregion Binary


        #endregion functions


    }
    #endregion

    #region 墙构件 - 洞口构件模型
    /// <summary>
    /// Derives from GoujMC_Base rather than GoujWall_Base, so its base data and base behaviour come
    /// from that class. On top of it, it keeps five strings and two owned lists, one of rebars and
    /// one of other parts.
    /// </summary>
    public class GoujWall_hole : GoujMC_Base
    {
        #region Members
        GangjinList _OtherRebars;
        string _HoleHeight;
        string _HoleTopOffset;
        string _HoleBottomOffset;
        string _HoleLength;
        string _HoleSpec;
        QtGujinList _OtherParts;
        #endregion Members

        #region Constructor
        public GoujWall_hole()
            : base()
        {
            // Both lists are created once here and later cleared, filled or copied in place, never
            // reallocated by these methods.
            _OtherRebars = new GangjinList();
            _OtherParts = new QtGujinList();
        }
        #endregion Constructor

        #region Properties

        public GangjinList OtherRebars
        {
            set { _OtherRebars = value; }
            get { return _OtherRebars; }
        }

        public string HoleHeight
        {
            set { _HoleHeight = value; }
            get { return _HoleHeight; }
        }

        public string HoleTopOffset
        {
            set { _HoleTopOffset = value; }
            get { return _HoleTopOffset; }
        }

        public string HoleBottomOffset
        {
            set { _HoleBottomOffset = value; }
            get { return _HoleBottomOffset; }
        }

        public string HoleLength
        {
            set { _HoleLength = value; }
            get { return _HoleLength; }
        }


        public string HoleSpec
        {
            set { _HoleSpec = value; }
            get { return _HoleSpec; }
        }



        public QtGujinList OtherParts
        {
            set { _OtherParts = value; }
            get { return _OtherParts; }
        }



        #endregion Properties

        #region functions

        /// <summary>
        /// Strings go back to null and both lists are emptied in place rather than replaced.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _OtherRebars.Clear();
            _HoleHeight = null;
            _HoleTopOffset = null;
            _HoleBottomOffset = null;
            _HoleLength = null;
            _HoleSpec = null;
            _OtherParts.Clear();
        }

        #region XML
        /// <summary>
        /// Keys are fixed names that do not follow the property names. The parts list is stored
        /// under "Qtgj" here but under "QtGj" in GoujWall_Body, and each class reads back only the
        /// spelling it writes.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "OthersJqj", _OtherRebars);
            WriteXMLValue(node, "jqlH", _HoleHeight);
            WriteXMLValue(node, "jqlZj", _HoleTopOffset);
            WriteXMLValue(node, "jqlGj", _HoleBottomOffset);
            WriteXMLValue(node, "jqlLj", _HoleLength);
            WriteXMLValue(node, "JQj", _HoleSpec);
            WriteXMLValue(node, "Qtgj", _OtherParts);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // Lists are passed without ref and filled in place, while the strings are passed by
            // ref so the reader can store new values.
            ReadXMLValue(node, "OthersJqj", _OtherRebars);
            ReadXMLValue(node, "jqlH", ref _HoleHeight);
            ReadXMLValue(node, "jqlZj", ref _HoleTopOffset);
            ReadXMLValue(node, "jqlGj", ref _HoleBottomOffset);
            ReadXMLValue(node, "jqlLj", ref _HoleLength);
            ReadXMLValue(node, "JQj", ref _HoleSpec);
            ReadXMLValue(node, "Qtgj", _OtherParts);
        }
        #endregion XML

        #region AssignFrom
        /// <summary>
        /// Hole fields are copied only from a GoujWall_hole source; the lists receive the source's
        /// contents through AssignFrom and stay this element's own objects.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujWall_hole gj = sou as GoujWall_hole;
            if (gj != null)
            {
                _OtherRebars.AssignFrom(gj._OtherRebars);
                _HoleHeight = gj._HoleHeight;
                _HoleTopOffset = gj._HoleTopOffset;
                _HoleBottomOffset = gj._HoleBottomOffset;
                _HoleLength = gj._HoleLength;
                _HoleSpec = gj._HoleSpec;
                _OtherParts.AssignFrom(gj._OtherParts);
            }
        }
        #endregion AssignFrom

        #region Binary
        /// <summary>
        /// Order is rebar list first, then the five strings, then the parts list. LoadFromStream
        /// mirrors this exactly, and any added field needs the same slot in both methods.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _OtherRebars);
            BinSerial.WriteToStream(stream, _HoleHeight);
            BinSerial.WriteToStream(stream, _HoleTopOffset);
            BinSerial.WriteToStream(stream, _HoleBottomOffset);
            BinSerial.WriteToStream(stream, _HoleLength);
            BinSerial.WriteToStream(stream, _HoleSpec);
            BinSerial.WriteToStream(stream, _OtherParts);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _OtherRebars);
            BinSerial.ReadFromStream(stream, ref _HoleHeight);
            BinSerial.ReadFromStream(stream, ref _HoleTopOffset);
            BinSerial.ReadFromStream(stream, ref _HoleBottomOffset);
            BinSerial.ReadFromStream(stream, ref _HoleLength);
            BinSerial.ReadFromStream(stream, ref _HoleSpec);
            BinSerial.ReadFromStream(stream, _OtherParts);
        }
        #endregion Binary


        #endregion functions

    }
    #endregion

    #region 墙构件 - 轻体墙构件模型

    /// <summary>
    /// Holds two strings, a Qt calculation settings object and a TxGouJian object exposed as
    /// Gangjin, with each operation running the base first and then these four fields.
    /// </summary>
    public class GoujWall_Qt : GoujWall_Base
    {
        #region Members
        string _TopCover;
        string _Offset;
        wall_QtCalcSet _CalcSettings;
        TxGouJian _Gangjin;
        #endregion Members

        #region Constructor
        public GoujWall_Qt()
            : base()
        {
            _CalcSettings = new wall_QtCalcSet();
            _Gangjin = new TxGouJian();
        }
        #endregion Constructor
        #region properties

        public string TopCover
        {
            set { _TopCover = value; }
            get { return _TopCover; }
        }

        public string Offset
        {
            set { _Offset = value; }
            get { return _Offset; }
        }

        public wall_QtCalcSet CalcSettings
        {
            set { _CalcSettings = value; }
            get { return _CalcSettings; }
        }

        public TxGouJian Gangjin
        {
            set { _Gangjin = value; }
            get { return _Gangjin; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The strings return to null while the settings and Gangjin objects are emptied in place,
        /// so references held elsewhere stay attached to this element.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _TopCover = null;
            _Offset = null;
            _CalcSettings.Clear();
            _Gangjin.Clear();
        }

        #region XML
        /// <summary>
        /// TopCover is stored under "tcj" and Offset under "hxdj". GoujWall_QTJJ stores its own
        /// TopCover under "QtTcj", so the XML of the two classes does not match key for key.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "tcj", _TopCover);
            WriteXMLValue(node, "hxdj", _Offset);
            WriteXMLValue(node, "CalcSettings", _CalcSettings);
            WriteXMLValue(node, "Gangjin", _Gangjin);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "tcj", ref _TopCover);
            ReadXMLValue(node, "hxdj", ref _Offset);
            ReadXMLValue(node, "CalcSettings", _CalcSettings);
            ReadXMLValue(node, "Gangjin", _Gangjin);
        }
        #endregion XML

        #region AssignFrom
        /// <summary>
        /// Only a GoujWall_Qt source supplies these fields; the two owned objects are filled
        /// through AssignFrom rather than shared with the source.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujWall_Qt gj = sou as GoujWall_Qt;
            if (gj != null)
            {
                _TopCover = gj._TopCover;
                _Offset = gj._Offset;
                _CalcSettings.AssignFrom(gj._CalcSettings);
                _Gangjin.AssignFrom(gj._Gangjin);
            }
        }
        #endregion AssignFrom

        #region Binary
        /// <summary>
        /// After the base data the stream holds TopCover, Offset, CalcSettings and Gangjin in that
        /// order. Writing a new string between TopCover and Offset without reading it at the same
        /// point would make LoadFromStream put that string into _Offset.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TopCover);
            BinSerial.WriteToStream(stream, _Offset);
            BinSerial.WriteToStream(stream, _CalcSettings);
            BinSerial.WriteToStream(stream, _Gangjin);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TopCover);
            BinSerial.ReadFromStream(stream, ref _Offset);
            BinSerial.ReadFromStream(stream, _CalcSettings);
            BinSerial.ReadFromStream(stream, _Gangjin);
        }
        #endregion Binary


        #endregion functions

    }
    #endregion

    #region 墙构件 - 轻体墙构件模型

    /// <summary>
    /// Derives directly from GrpElement rather than a wall base. It adds an ArcReinforcementPart,
    /// Qt calculation settings, two Point2D values, a TopCover string and two doubles, TcjLen and
    /// SwAngle.
    /// </summary>
    public class GoujWall_QTJJ : GrpElement
    {
        #region Members
        ArcReinforcementPart _Gangjin;
        wall_QtCalcSet _CalcSettings;

        Point2D _MainLineDir;
        string _TopCover;
        /// <summary>
        /// Both doubles start at 0 and return to 0 on Clear.
        /// </summary>
        double _TcjLen;
        double _SwAngle;
        Point2D _ArcCenter;
        #endregion Members

        #region Constructor
        public GoujWall_QTJJ()
            : base()
        {
            _Gangjin = new ArcReinforcementPart();
            _CalcSettings = new wall_QtCalcSet();
            // The points are created up front so Clear can call Clear on them and the binary load
            // has an existing instance to read into.
            _MainLineDir = new Point2D();
            _ArcCenter = new Point2D();
        }
        #endregion Constructor

        #region properties

        public ArcReinforcementPart Gangjin
        {
            set { _Gangjin = value; }
            get { return _Gangjin; }
        }

        public wall_QtCalcSet CalcSettings
        {
            set { _CalcSettings = value; }
            get { return _CalcSettings; }
        }


        public Point2D MainLineDir
        {
            set { _MainLineDir = value; }
            get { return _MainLineDir; }
        }

        public string TopCover
        {
            set { _TopCover = value; }
            get { return _TopCover; }
        }

        public double TcjLen
        {
            set { _TcjLen = value; }
            get { return _TcjLen; }
        }

        public double SwAngle
        {
            set { _SwAngle = value; }
            get { return _SwAngle; }
        }

        public Point2D ArcCenter
        {
            set { _ArcCenter = value; }
            get { return _ArcCenter; }
        }


        #endregion properties

        #region functions

        /// <summary>
        /// Unlike the string-only classes, this Clear also sets the two doubles to 0 and clears
        /// both points in place.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Gangjin.Clear();
            _CalcSettings.Clear();
            _MainLineDir.Clear();
            _TopCover = null;
            _TcjLen = 0;
            _SwAngle = 0;
            _ArcCenter.Clear();
        }

        #region XML
        /// <summary>
        /// TopCover goes under "QtTcj" while the other fields use their property names as keys, and
        /// XMLDecode reads back with the same names.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Gangjin", _Gangjin);
            WriteXMLValue(node, "CalcSettings", _CalcSettings);
            WriteXMLValue(node, "MainLineDir", _MainLineDir);
            WriteXMLValue(node, "QtTcj", _TopCover);
            WriteXMLValue(node, "TcjLen", _TcjLen);
            WriteXMLValue(node, "SwAngle", _SwAngle);
            WriteXMLValue(node, "ArcCenter", _ArcCenter);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Gangjin", _Gangjin);
            ReadXMLValue(node, "CalcSettings", _CalcSettings);
            // The points and plain values are passed by ref, so the call can store a new value in
            // the field; the reinforcement part and settings are filled in place without ref.
            ReadXMLValue(node, "MainLineDir", ref _MainLineDir);
            ReadXMLValue(node, "QtTcj", ref _TopCover);
            ReadXMLValue(node, "TcjLen", ref _TcjLen);
            ReadXMLValue(node, "SwAngle", ref _SwAngle);
            ReadXMLValue(node, "ArcCenter", ref _ArcCenter);
        }
        #endregion XML

        #region AssignFrom
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujWall_QTJJ gj = sou as GoujWall_QTJJ;
            if (gj != null)
            {
                _Gangjin.AssignFrom(gj._Gangjin);
                _CalcSettings.AssignFrom(gj._CalcSettings);

                // The points are assigned directly, while the reinforcement part and settings are
                // copied into this element's own objects through AssignFrom.
                _MainLineDir = gj._MainLineDir;

                _TopCover = gj._TopCover;
                _TcjLen = gj._TcjLen;
                _SwAngle = gj._SwAngle;
                _ArcCenter = gj._ArcCenter;
            }
        }
        #endregion AssignFrom

        #region Binary
        /// <summary>
        /// Layout after the base data: Gangjin, CalcSettings, MainLineDir, TopCover, TcjLen,
        /// SwAngle, then ArcCenter. LoadFromStream reads each one at the matching position.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Gangjin);
            BinSerial.WriteToStream(stream, _CalcSettings);

            // The points are written with this element's own WriteToStream instead of
            // BinSerial.WriteToStream, and LoadFromStream reads them back with
            // BinSerial.ReadFromStream in the same slots.
            WriteToStream(stream, _MainLineDir);

            BinSerial.WriteToStream(stream, _TopCover);
            BinSerial.WriteToStream(stream, _TcjLen);
            BinSerial.WriteToStream(stream, _SwAngle);
            WriteToStream(stream, _ArcCenter);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Gangjin);
            BinSerial.ReadFromStream(stream, _CalcSettings);

            // The point is read through an IBinSerial reference and then cast back and stored. The
            // result therefore lands in the field whether Point2D is a class or a struct.
            IBinSerial mainLineDir = _MainLineDir;
            BinSerial.ReadFromStream(stream, mainLineDir);
            _MainLineDir = (Point2D)mainLineDir;

            BinSerial.ReadFromStream(stream, ref _TopCover);
            BinSerial.ReadFromStream(stream, ref _TcjLen);
            BinSerial.ReadFromStream(stream, ref _SwAngle);
            // Same pattern as MainLineDir: read through an IBinSerial reference, then stored back
            // into _ArcCenter as the last field of the layout.
            IBinSerial arcCenter = _ArcCenter;
            BinSerial.ReadFromStream(stream, arcCenter);
            _ArcCenter = (Point2D)arcCenter;
        }
        #endregion Binary


        #endregion functions

    }
    #endregion
}
