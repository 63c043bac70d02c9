/*
 * Holds the stored data for several fitting components of a structural model. Each class keeps
 * private fields behind plain get/set properties and overrides the same five operations: Clear,
 * XML encode/decode, AssignFrom and binary save/load. Every override calls the base version first
 * and then handles its own fields in one fixed order. Nested settings and the fittings list are
 * created once in the constructor and then reset, copied and read in place rather than replaced. A
 * constants class lists the names of post subtypes, and PostComponent adds nothing to GoujZhuBase.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Holds the five post subtype names as const strings. C# copies const values into every
    /// assembly that uses them, so a changed value only reaches other assemblies after they are
    /// recompiled.
    /// </summary>
    public class GoujZhuSubType
    {
        public const string RectPostName = "矩形柱";
        public const string CirclePostName = "圆形柱";
        public const string PolayPostName = "正多边形柱";
        public const string IrregularPostName = "参数化柱";
        public const string UserPolayPostName = "自定义柱";
    }

    //托盘
    public class TopPanelFitting : MjBase
    {
        private double _Thickness;
        private string _TopHeight;
        /// <summary>
        /// The three reference fields below must never be null: Clear, AssignFrom, XMLDecode and
        /// LoadFromStream call into them directly, and a null there throws a
        /// NullReferenceException.
        /// </summary>
        private TyCalcSet _calcSettings;
        private TyNodeSet _nodeSettings;
        private QtGujinList _Qtgj;
        private string _Widthinfo;

        /// <summary>
        /// Allocates the nested objects up front so that the first Clear, AssignFrom or load has an
        /// instance to fill. _Thickness starts at 0, and the two strings start as null.
        /// </summary>
        public TopPanelFitting()
        {
            _calcSettings = new TyCalcSet();
            _nodeSettings = new TyNodeSet();
            _Qtgj = new QtGujinList();
        }

        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        /// <summary>
        /// The setter stores the caller's object itself. Later Clear, AssignFrom or load calls on
        /// this fitting therefore change that same object for everyone holding it.
        /// </summary>
        public TyCalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }
        public TyNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }

        /// <summary>
        /// Exposes _Qtgj, which is stored under the XML key "Qtgj". Renaming the property leaves
        /// stored data readable, but changing the key string does not.
        /// </summary>
        public QtGujinList Fittings
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }
        public string Widthinfo
        {
            get { return _Widthinfo; }
            set { _Widthinfo = value; }
        }
        /// <summary>
        /// Resets scalars to 0 and strings to null, and empties the nested objects without
        /// replacing them. Existing references to calcSettings, nodeSettings or Fittings stay valid
        /// and see the cleared state.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Thickness = 0;
            _TopHeight = null;
            _calcSettings.Clear();
            _nodeSettings.Clear();
            _Qtgj.Clear();
            _Widthinfo = null;
        }
        #region 序列化方法

        /// <summary>
        /// Writes the base data, then one named value per field. The key strings are the stored
        /// format, so XMLDecode must use the same keys.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "Qtgj", _Qtgj);
            WriteXMLValue(node, "Widthinfo", _Widthinfo);
        }
        /// <summary>
        /// Scalars and strings are read through ref overloads that assign the field. The nested
        /// objects are passed without ref and are filled in their existing instances.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node, "Qtgj", _Qtgj);
            ReadXMLValue(node, "Widthinfo", ref _Widthinfo);
        }

        /// <summary>
        /// Copies field by field after the base copy. If sou is not a TopPanelFitting, the `as`
        /// cast gives null and only the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            TopPanelFitting objSou = sou as TopPanelFitting;
            if (objSou != null)
            {
                _Thickness = objSou._Thickness;
                // Strings are immutable, so sharing the source's reference is equivalent to a
                // copy. The nested objects are filled through their own AssignFrom, so this
                // fitting keeps its own instances.
                _TopHeight = objSou._TopHeight;
                _calcSettings.AssignFrom(objSou._calcSettings);
                _nodeSettings.AssignFrom(objSou._nodeSettings);
                _Qtgj.AssignFrom(objSou._Qtgj);
                _Widthinfo = objSou._Widthinfo;
            }
        }

        /// <summary>
        /// The binary layout is positional: base data first, then Thickness, TopHeight,
        /// calcSettings, nodeSettings, Qtgj, Widthinfo. A new field must be written and read at the
        /// same position, or every later field is misread.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _Qtgj);
            BinSerial.WriteToStream(stream, _Widthinfo);

        }

        /// <summary>
        /// Reads in exactly the order SaveToStream writes. A stream written before a field was
        /// added or moved will not line up.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, _Qtgj);
            BinSerial.ReadFromStream(stream, ref _Widthinfo);
        }
        #endregion
    }

    //圆台
    public class ThickPlateFitting : MjBase
    {
        /// <summary>
        /// Only doubles and a string are stored here, so no constructor is needed. The doubles
        /// default to 0, and FBottomHeight defaults to null.
        /// </summary>
        private double _Thickness;
        private double _LbThick;
        private double _Height;
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public double LbThick
        {
            get { return _LbThick; }
            set { _LbThick = value; }
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }


        /// <summary>
        /// FBottomHeight is serialized last in both the XML and binary forms, after Height.
        /// </summary>
        private string _FBottomHeight;
        public string FBottomHeight
        {
            get
            {
                return _FBottomHeight;
            }
            set
            {
                _FBottomHeight = value;
            }
        }



        /// <summary>
        /// Returns the fitting to its default-constructed state, with all three doubles at 0 and
        /// FBottomHeight at null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Thickness = 0;
            _LbThick = 0;
            _Height = 0;
            _FBottomHeight = null;
        }
        #region 序列化方法

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "LbThick", _LbThick);
            WriteXMLValue(node, "Height", _Height);
            WriteXMLValue(node, "FBottomHeight", _FBottomHeight);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "LbThick", ref _LbThick);
            ReadXMLValue(node, "Height", ref _Height);
            ReadXMLValue(node, "FBottomHeight", ref _FBottomHeight);
        }

        /// <summary>
        /// With no reference-type members besides an immutable string, plain assignment gives the
        /// copy its own values. A source of a different type copies only the base part.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ThickPlateFitting objSou = sou as ThickPlateFitting;
            if (objSou != null)
            {
                _Thickness = objSou._Thickness;
                _LbThick = objSou._LbThick;
                _Height = objSou._Height;
                _FBottomHeight = objSou._FBottomHeight;
            }
        }


        /// <summary>
        /// Order on the stream: base data, Thickness, LbThick, Height, FBottomHeight.
        /// LoadFromStream relies on this exact sequence.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _LbThick);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _FBottomHeight);
        }

        /// <summary>
        /// Must mirror SaveToStream field for field. Swapping two doubles here would silently
        /// exchange their values instead of failing.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _LbThick);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _FBottomHeight);
        }
        #endregion
    }
    //圆盘
    public class BYPanelFitting : MjBase
    {
        /// <summary>
        /// AreaXS and TopHeight are kept as strings, unlike the double dimensions, and are copied
        /// and serialized as text.
        /// </summary>
        private double _Thickness;
        private string _TopHeight;
        private string _AreaXS;

        private double _BYOutWidth;    //半圆突出宽度
        private double _BYOutHeight;    //半圆突出高度

        /// <summary>
        /// These nested types differ from TopPanelFitting's TyCalcSet/TyNodeSet, so settings cannot
        /// be assigned across the two fitting classes.
        /// </summary>
        private YpcalcSet _calcSettings;
        private YpNodeSet _nodeSettings;
        private QtGujinList _QtGj;
        private string _Widthinfo;

        /// <summary>
        /// Creates the nested settings and the list so that the in-place Clear, AssignFrom and load
        /// calls always have an instance.
        /// </summary>
        public BYPanelFitting()
        {
            _calcSettings = new YpcalcSet();
            _nodeSettings = new YpNodeSet();
            _QtGj = new QtGujinList();
        }

        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }
        public string AreaXS
        {
            get { return _AreaXS; }
            set { _AreaXS = value; }
        }
        public double BYOutWidth
        {
            get { return _BYOutWidth; }
            set { _BYOutWidth = value; }
        }
        public double BYOutHeight
        {
            get { return _BYOutHeight; }
            set { _BYOutHeight = value; }
        }
        public YpcalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }
        public YpNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }
        /// <summary>
        /// Stored under the key "QtGj", with a capital G, while the other classes use "Qtgj". Each
        /// class must keep its own spelling to read its existing XML.
        /// </summary>
        public QtGujinList Fittings
        {
            get { return _QtGj; }
            set { _QtGj = value; }
        }
        public string Widthinfo
        {
            get { return _Widthinfo; }
            set { _Widthinfo = value; }
        }
        /// <summary>
        /// Clears nine fields in declaration order. The two projection dimensions reset to 0, like
        /// the other doubles.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Thickness = 0;
            _TopHeight = null;
            _AreaXS = null;
            _BYOutWidth = 0;
            _BYOutHeight = 0;
            _calcSettings.Clear();
            _nodeSettings.Clear();
            _QtGj.Clear();
            _Widthinfo = null;
        }
        #region 序列化方法

        /// <summary>
        /// Nine keys are written here. The two projection values sit between AreaXS and
        /// calcSettings, and XMLDecode reads the same keys.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "AreaXS", _AreaXS);
            WriteXMLValue(node, "BYOutWidth", _BYOutWidth);
            WriteXMLValue(node, "BYOutHeight", _BYOutHeight);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "QtGj", _QtGj);
            WriteXMLValue(node, "Widthinfo", _Widthinfo);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "AreaXS", ref _AreaXS);
            ReadXMLValue(node, "BYOutWidth", ref _BYOutWidth);
            ReadXMLValue(node, "BYOutHeight", ref _BYOutHeight);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node, "QtGj", _QtGj);
            ReadXMLValue(node, "Widthinfo", ref _Widthinfo);
        }

        /// <summary>
        /// The nested settings and the list are copied into this object's own instances. Doubles
        /// and strings are assigned directly.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            BYPanelFitting objSou = sou as BYPanelFitting;
            if (objSou != null)
            {
                _Thickness = objSou._Thickness;
                _TopHeight = objSou._TopHeight;
                _AreaXS = objSou._AreaXS;
                _BYOutWidth = objSou._BYOutWidth;
                _BYOutHeight = objSou._BYOutHeight;
                _calcSettings.AssignFrom(objSou._calcSettings);
                _nodeSettings.AssignFrom(objSou._nodeSettings);
                _QtGj.AssignFrom(objSou._QtGj);
                _Widthinfo = objSou._Widthinfo;
            }
        }

        /// <summary>
        /// Positional layout: base, Thickness, TopHeight, AreaXS, BYOutWidth, BYOutHeight,
        /// calcSettings, nodeSettings, QtGj, Widthinfo.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _AreaXS);
            BinSerial.WriteToStream(stream, _BYOutWidth);
            BinSerial.WriteToStream(stream, _BYOutHeight);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _QtGj);
            BinSerial.WriteToStream(stream, _Widthinfo);

        }

        /// <summary>
        /// Reads back in the same nine-step order. A mismatch makes every field after it land in
        /// the wrong member.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _AreaXS);
            BinSerial.ReadFromStream(stream, ref _BYOutWidth);
            BinSerial.ReadFromStream(stream, ref _BYOutHeight);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, _QtGj);
            BinSerial.ReadFromStream(stream, ref _Widthinfo);
        }
        #endregion
    }
    #region 原有元雕
    //原有元雕
    public class JmPanelFitting : GrpElement
    {
        /// <summary>
        /// Unlike the MjBase fittings, this class derives from GrpElement and also owns a
        /// JointPart. The JointPart is serialized first after the base data.
        /// </summary>
        private JointPart _Jm;
        private double _JmHeight;
        private double _JmWidth;
        private string _TopHeight;
        private YdCalcSet _calcSettings;
        private YdNodeSet _nodeSettings;
        private QtGujinList _Qtgj;
        /// <summary>
        /// Allocates four nested objects. All four are later cleared, copied and read in place, so
        /// none may be left null.
        /// </summary>
        public JmPanelFitting()
        {
            _Jm = new JointPart();
            _calcSettings = new YdCalcSet();
            _nodeSettings = new YdNodeSet();
            _Qtgj = new QtGujinList();
        }

        /// <summary>
        /// Frame exposes _Jm, which is stored under the key "Jm". Assigning a new JointPart shares
        /// it with the caller.
        /// </summary>
        public JointPart Frame
        {
            get { return _Jm; }
            set { _Jm = value; }
        }
        public double JmHeight
        {
            get { return _JmHeight; }
            set { _JmHeight = value; }
        }
        /// <summary>
        /// FrameWidth is backed by _JmWidth and stored as "JmWidth". The property name and the key
        /// differ.
        /// </summary>
        public double FrameWidth
        {
            get { return _JmWidth; }
            set { _JmWidth = value; }
        }
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        public YdCalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }
        public YdNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }

        public QtGujinList Fittings
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }
        /// <summary>
        /// Clears the JointPart in place along with the settings and list. JmHeight and the width
        /// become 0, and TopHeight becomes null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Jm.Clear();
            _JmHeight = 0;
            _JmWidth = 0;
            _TopHeight = null;
            _calcSettings.Clear();
            _nodeSettings.Clear();
            _Qtgj.Clear();
        }
        #region 序列化方法

        /// <summary>
        /// Seven keys, starting with the JointPart. XMLDecode fills _Jm in place rather than
        /// creating a new one.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Jm", _Jm);
            WriteXMLValue(node, "JmHeight", _JmHeight);
            WriteXMLValue(node, "JmWidth", _JmWidth);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "Qtgj", _Qtgj);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Jm", _Jm);
            ReadXMLValue(node, "JmHeight", ref _JmHeight);
            ReadXMLValue(node, "JmWidth", ref _JmWidth);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node, "Qtgj", _Qtgj);
        }

        /// <summary>
        /// Copies the JointPart through its own AssignFrom, so the two fittings never share a frame
        /// instance.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            JmPanelFitting objSou = sou as JmPanelFitting;
            if (objSou != null)
            {
                _Jm.AssignFrom(objSou._Jm);
                _JmHeight = objSou._JmHeight;
                _JmWidth = objSou._JmWidth;
                _TopHeight = objSou._TopHeight;
                _calcSettings.AssignFrom(objSou._calcSettings);
                _nodeSettings.AssignFrom(objSou._nodeSettings);
                _Qtgj.AssignFrom(objSou._Qtgj);
            }
        }

        /// <summary>
        /// Binary order: base, Jm, JmHeight, JmWidth, TopHeight, calcSettings, nodeSettings, Qtgj.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Jm);
            BinSerial.WriteToStream(stream, _JmHeight);
            BinSerial.WriteToStream(stream, _JmWidth);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _Qtgj);
        }

        /// <summary>
        /// Must follow SaveToStream's order exactly, beginning with the JointPart right after the
        /// base data.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Jm);
            BinSerial.ReadFromStream(stream, ref _JmHeight);
            BinSerial.ReadFromStream(stream, ref _JmWidth);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, _Qtgj);
        }
        #endregion
    }
    #endregion
    //预定义框架柱剖面型式基类定义
    public class PostComponent:GoujZhuBase
    {
    }
    //自定义构件定义
    public class SupportFitting : UDefGoujBase
    {
        /// <summary>
        /// Backs SupportInfo and is stored under the key "ZDGjInfo". It defaults to null.
        /// </summary>
        private string _ZDGjInfo;
        private BasisZDCalcSet _calcSettings;
        private QtGujinList _Qtgj;

        /// <summary>
        /// Creates the settings object and the list that Clear, AssignFrom and the load methods
        /// fill in place.
        /// </summary>
        public SupportFitting()
        {
            _calcSettings = new BasisZDCalcSet();
            _Qtgj = new QtGujinList();
        }

        /// <summary>
        /// The property name differs from the stored key "ZDGjInfo"; only the key matters for
        /// reading saved data.
        /// </summary>
        public string SupportInfo
        {
            get { return _ZDGjInfo; }
            set { _ZDGjInfo = value; }
        }
        public BasisZDCalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }

        public QtGujinList Fittings
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }
        /// <summary>
        /// Resets the info string to null and empties the settings and the list after the base
        /// reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _ZDGjInfo = null;
            _calcSettings.Clear();
            _Qtgj.Clear();
        }
        #region 序列化方法

        /// <summary>
        /// Writes three keys after the base data, and XMLDecode reads the same three.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "ZDGjInfo", _ZDGjInfo);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "Qtgj", _Qtgj);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "ZDGjInfo", ref _ZDGjInfo);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "Qtgj", _Qtgj);
        }

        /// <summary>
        /// A source that is not a SupportFitting leaves the three own fields untouched, and only
        /// the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            SupportFitting objSou = sou as SupportFitting;
            if (objSou != null)
            {
                _ZDGjInfo = objSou._ZDGjInfo;
                _calcSettings.AssignFrom(objSou._calcSettings);
                _Qtgj.AssignFrom(objSou._Qtgj);
            }
        }

        /// <summary>
        /// Binary order: base, ZDGjInfo, calcSettings, Qtgj. LoadFromStream reads in this sequence.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _ZDGjInfo);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _Qtgj);

        }

        /// <summary>
        /// Reads the same three fields in the same order, filling the settings and the list in
        /// place.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _ZDGjInfo);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _Qtgj);
        }
        #endregion
    }




}
