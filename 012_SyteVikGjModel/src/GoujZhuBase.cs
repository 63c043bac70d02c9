/*
 * Extends GoujDotBase with the size, height, spacing, component and setting data of a column, and
 * serialises all of it through the DataPacket pattern: each override runs the base step and then
 * handles the fields in one fixed order. Scalar and string fields are copied by value, while the
 * five nested objects are created in the constructor and refilled in place. It also finds the
 * column's plan insertion point from its drawn Entity and combines it with heights computed from
 * the TopHeight and BottomHeight strings and a FloorInfo, giving 3D top and bottom points.
 */
using System;
using System.IO;
using System.Xml;

using SyteVik.GjModel;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    // 构件柱的基础信息
    public class GoujZhuBase : GoujDotBase
    {
        private string _StructType;
        public string StructType
        {
            get { return _StructType; }
            set { _StructType = value; }
        }
        /// <summary>
        /// Stored under the XML key Jm; like the other nested objects it is created in the
        /// constructor and must stay non-null.
        /// </summary>
        private RebarJoint _Modifier;
        public RebarJoint Modifier
        {
            get { return _Modifier; }
            set { _Modifier = value; }
        }
        /// <summary>
        /// The numeric sizes reset to 0 on Clear. TopHeight and BottomHeight are strings, and are
        /// turned into a number through CalcHeight in ComputeTopHeight and ComputeBottomHeight.
        /// </summary>
        private double _Length;
        private double _Width;
        private double _Radius;
        private int _Count;
        private string _TopHeight;
        private string _BottomHeight;
        private string _Spacing;
        private string _BottomComponent;
        private string _HeadComponent;
        private string _ComponentCode;
        private string _ComponentSpec;
        private pillarCalcSet _calcSettings;  // 柱的计算设置
        private pillarNodeSet _nodeSettings;  // 柱的节点设置
        private string _PillarStyle; // 柱的类型

        private QtGujinList _OtherComponents;    // 其他的构建钢筋设置

        private MainItem _Direction;

        private bool _Over1LayerWall;  // 跨一层墙

        private string _GujinType;  // 柱钢筋类型设定
        private string _ComponentSpecText;

        /// <summary>
        /// Kept next to ComponentSpec but copied, cleared and serialised on its own; nothing in
        /// this class sets it from ComponentSpec.
        /// </summary>
        private string _PreviousComponentSpec;

        #region 承接钢筋对话框中的记录到CAD柱上的TEXTtd
        private string _RecordTxName;  // 记录指示文本对象的变量名称

        public string RecordTxName
        { get { return _RecordTxName; } set { _RecordTxName = value; } }
        #endregion 

        /// <summary>
        /// Creates the nested objects that Clear, AssignFrom, XMLDecode and LoadFromStream later
        /// fill in place. Clear and AssignFrom call methods on them directly, so assigning null
        /// through a setter would make those calls throw.
        /// </summary>
        public GoujZhuBase() : base()
        {
            _Modifier = new RebarJoint();
            _calcSettings = new pillarCalcSet();
            _nodeSettings = new pillarNodeSet();
            _OtherComponents = new QtGujinList();
            _Direction = new MainItem();
        }
        public string PreviousComponentSpec
        {
            get { return _PreviousComponentSpec; }
            set { _PreviousComponentSpec = value; }
        }
        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }
        public string Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
        }
        public string BottomComponent
        {
            get { return _BottomComponent; }
            set { _BottomComponent = value; }
        }
        public string HeadComponent
        {
            get { return _HeadComponent; }
            set { _HeadComponent = value; }
        }
        public string ComponentCode
        {
            get { return _ComponentCode; }
            set { _ComponentCode = value; }
        }
        public string ComponentSpec
        {
            get { return _ComponentSpec; }
            set { _ComponentSpec = value; }
        }
        /// <summary>
        /// The XML keys calcSettings and nodeSettings are literal strings, so renaming these
        /// properties alone does not change the XML format.
        /// </summary>
        public pillarCalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }
        public pillarNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }
        public string PillarStyle
        {
            get { return _PillarStyle; }
            set { _PillarStyle = value; }
        }
        /// <summary>
        /// Written under the key QtGujin; the setter replaces the list instance that AssignFrom and
        /// the load methods otherwise keep and refill.
        /// </summary>
        public QtGujinList OtherComponents
        {
            get { return _OtherComponents; }
            set { _OtherComponents = value; }
        }
        public MainItem Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }

        public bool Over1LayerWall
        {
            get { return _Over1LayerWall; }
            set { _Over1LayerWall = value; }
        }
        public string GujinType
        {
            get { return _GujinType; }
            set { _GujinType = value; }
        }
        public string ComponentSpecText
        {
            get { return _ComponentSpecText; }
            set { _ComponentSpecText = value; }
        }
        /// <summary>
        /// Resets every field this class adds: numbers to 0, the flag to false, strings to null,
        /// and nested objects through their own Clear so their instances are kept.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _StructType = null;
            _Modifier.Clear();
            _Length = 0;
            _Width = 0;
            _Radius = 0;
            _Count = 0;
            _TopHeight = null;
            _BottomHeight = null;
            _Spacing = null;
            _BottomComponent = null;
            _HeadComponent = null;
            _ComponentCode = null;
            _ComponentSpec = null;
            _calcSettings.Clear();
            _nodeSettings.Clear();
            _PillarStyle = null;
            _OtherComponents.Clear();
            _Direction.Clear();

            _Over1LayerWall = false;
            _GujinType = null;
            _ComponentSpecText = null;
            _PreviousComponentSpec = null;
            _RecordTxName = null;  // 记录指示文本对象的变量名称
        }
        /// <summary>
        /// Several fields use keys that differ from their names, for example Spacing under JJ and
        /// ComponentSpecText under GjzsStr, so XMLDecode must read each field under the same key.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "StructType", _StructType);
            WriteXMLValue(node, "Jm", _Modifier);
            WriteXMLValue(node, "Length", _Length);
            WriteXMLValue(node, "Width", _Width);
            WriteXMLValue(node, "Radius", _Radius);
            WriteXMLValue(node, "Count", _Count);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "BottomHeight", _BottomHeight);
            WriteXMLValue(node, "JJ", _Spacing);
            WriteXMLValue(node, "BGj", _BottomComponent);
            WriteXMLValue(node, "HGj", _HeadComponent);
            WriteXMLValue(node, "gj", _ComponentCode);
            WriteXMLValue(node, "gjzs", _ComponentSpec);
            WriteXMLValue(node, "calcSettings", _calcSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "PillarStyle", _PillarStyle);
            WriteXMLValue(node, "QtGujin", _OtherComponents);
            WriteXMLValue(node, "Xz", _Direction);
            WriteXMLValue(node, "Over1LayerWall", _Over1LayerWall);
            WriteXMLValue(node, "GujinType", _GujinType);
            WriteXMLValue(node, "GjzsStr", _ComponentSpecText);
            WriteXMLValue(node, "OldGjzs", _PreviousComponentSpec);
            WriteXMLValue(node, "RecordTxName", _RecordTxName); 
        }
        /// <summary>
        /// Value fields are passed by ref so they can be overwritten, while nested objects are
        /// passed without ref and filled in place.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "StructType", ref _StructType);
            ReadXMLValue(node, "Jm", _Modifier);
            ReadXMLValue(node, "Length", ref _Length);
            ReadXMLValue(node, "Width", ref _Width);
            ReadXMLValue(node, "Radius", ref _Radius);
            ReadXMLValue(node, "Count", ref _Count);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            ReadXMLValue(node, "JJ", ref _Spacing);
            ReadXMLValue(node, "BGj", ref _BottomComponent);
            ReadXMLValue(node, "HGj", ref _HeadComponent);
            ReadXMLValue(node, "gj", ref _ComponentCode);
            ReadXMLValue(node, "gjzs", ref _ComponentSpec);
            ReadXMLValue(node, "calcSettings", _calcSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node, "PillarStyle", ref _PillarStyle);
            ReadXMLValue(node, "QtGujin", _OtherComponents);
            ReadXMLValue(node, "Xz", _Direction);

            ReadXMLValue(node, "Over1LayerWall", ref _Over1LayerWall);
            ReadXMLValue(node, "GujinType", ref _GujinType);
            ReadXMLValue(node, "GjzsStr", ref _ComponentSpecText);
            ReadXMLValue(node, "OldGjzs", ref _PreviousComponentSpec);
            ReadXMLValue(node, "RecordTxName", ref _RecordTxName);
        }
        /// <summary>
        /// A source of another type leaves all fields of this class unchanged after the base copy.
        /// Strings and numbers are copied, and each nested object copies from the source's matching
        /// instance into its own, so no nested instance is shared.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujZhuBase s = sou as GoujZhuBase;
            if (s != null)
            {
                _StructType = s._StructType;
                _Modifier.AssignFrom(s._Modifier);
                _Length = s._Length;
                _Width = s._Width;
                _Radius = s._Radius;
                _Count = s._Count;
                _TopHeight = s._TopHeight;
                _BottomHeight = s._BottomHeight;
                _Spacing = s._Spacing;
                _BottomComponent = s._BottomComponent;
                _HeadComponent = s._HeadComponent;
                _ComponentCode = s._ComponentCode;
                _ComponentSpec = s._ComponentSpec;
                _calcSettings.AssignFrom(s._calcSettings);
                _nodeSettings.AssignFrom(s._nodeSettings);
                _PillarStyle = s._PillarStyle;
                _OtherComponents.AssignFrom(s._OtherComponents);
                _Direction.AssignFrom(s._Direction);

                _Over1LayerWall = s._Over1LayerWall;
                _GujinType = s._GujinType;
                _ComponentSpecText = s._ComponentSpecText;
                _PreviousComponentSpec = s._PreviousComponentSpec;
                _RecordTxName = s._RecordTxName;
            }
        }
        /// <summary>
        /// The binary layout is positional: base data first, then the fields in this order.
        /// LoadFromStream must read the same types in the same order. A new field has to go at the
        /// same position on both sides, and inserting one mid-list moves where every later value is
        /// read.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _StructType);
            BinSerial.WriteToStream(stream, _Modifier);
            BinSerial.WriteToStream(stream, _Length);
            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _Radius);
            BinSerial.WriteToStream(stream, _Count);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _Spacing);
            BinSerial.WriteToStream(stream, _BottomComponent);
            BinSerial.WriteToStream(stream, _HeadComponent);
            BinSerial.WriteToStream(stream, _ComponentCode);
            BinSerial.WriteToStream(stream, _ComponentSpec);
            BinSerial.WriteToStream(stream, _calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _PillarStyle);
            BinSerial.WriteToStream(stream, _OtherComponents);
            BinSerial.WriteToStream(stream, _Direction);
            BinSerial.WriteToStream(stream, _Over1LayerWall);
            BinSerial.WriteToStream(stream, _GujinType);
            BinSerial.WriteToStream(stream, _ComponentSpecText);
            BinSerial.WriteToStream(stream, _PreviousComponentSpec);
            BinSerial.WriteToStream(stream, _RecordTxName); 
        }
        /// <summary>
        /// Each read takes the next value from the stream with no key to check it against, so a
        /// mismatch in order or type shifts every following field.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _StructType);
            BinSerial.ReadFromStream(stream, _Modifier);
            BinSerial.ReadFromStream(stream, ref _Length);
            BinSerial.ReadFromStream(stream, ref _Width);
            BinSerial.ReadFromStream(stream, ref _Radius);
            BinSerial.ReadFromStream(stream, ref _Count);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _Spacing);
            BinSerial.ReadFromStream(stream, ref _BottomComponent);
            BinSerial.ReadFromStream(stream, ref _HeadComponent);
            BinSerial.ReadFromStream(stream, ref _ComponentCode);
            BinSerial.ReadFromStream(stream, ref _ComponentSpec);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, ref _PillarStyle);
            BinSerial.ReadFromStream(stream, _OtherComponents);
            BinSerial.ReadFromStream(stream, _Direction);

            BinSerial.ReadFromStream(stream, ref _Over1LayerWall);
            BinSerial.ReadFromStream(stream, ref _GujinType);
            BinSerial.ReadFromStream(stream, ref _ComponentSpecText);
            BinSerial.ReadFromStream(stream, ref _PreviousComponentSpec);
            BinSerial.ReadFromStream(stream, ref _RecordTxName);
        }

        /// <summary>
        /// 获取柱混凝土平面插入点坐标
        /// </summary>
        /// <returns>返回当前点</returns>
        public Point2D GetPoint2D()
        {
            // InsertPointPoly is tested first, so an entity matching both types yields its
            // InsertPoint rather than its Point.
            if (Entity is InsertPointPoly)
            {
                return (Entity as InsertPointPoly).InsertPoint;
            }
            if (Entity is PointFigure)
            {
                return (Entity as PointFigure).Point;
            }
            // Any other entity type ends here with an Exception naming that type. A null Entity
            // fails both tests and then raises NullReferenceException while the message is built,
            // because GetType is called on it.
            throw new Exception("获取柱插入点失败， 图像类型:" + Entity.GetType().Name);
        }

        /// <summary>
        /// 获取柱底部坐标
        /// </summary>
        /// <returns>返回当前点坐标</returns>
        public Point3D GetBottomPoint3D(FloorInfo info)
        {
            // The plan point is found before the height, so an unsupported entity fails here
            // before CalcHeight runs. Example: an insertion point of (1000, 2000) and a computed
            // bottom height of 3000 give Point3D(1000, 2000, 3000).
            Point2D o = this.GetPoint2D();
            double h = this.ComputeBottomHeight(info);
            return new Point3D(o.X, o.Y, h);
        }

        /// <summary>
        /// 获取柱顶部坐标
        /// </summary>
        /// <returns>返回当前点坐标</returns>
        public Point3D GetTopPoint3D(FloorInfo info)
        {
            // Works like GetBottomPoint3D but takes the Z value from TopHeight. X and Y are the
            // same for both ends, so the two points lie on one vertical line.
            Point2D o = this.GetPoint2D();
            double h = this.ComputeTopHeight(info);
            return new Point3D(o.X, o.Y, h);
        }


        /// <summary>
        /// Passes the TopHeight string and the floor info to CalcHeight and returns its result
        /// unchanged; a null or empty TopHeight is handed to CalcHeight as it is.
        /// </summary>
        public double ComputeTopHeight(FloorInfo info)
        {
            return this.CalcHeight(this.TopHeight, info);
        }

        /// <summary>
        /// Mirrors ComputeTopHeight with the BottomHeight string, and GetBottomPoint3D uses its
        /// result as the Z value.
        /// </summary>
        public double ComputeBottomHeight(FloorInfo info)
        {
            return this.CalcHeight(this.BottomHeight, info);
        }
    }
}
