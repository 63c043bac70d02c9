/*
 * Defines the persisted data for a straight stair flight and for several component and setting
 * records tied to it. Each class keeps its values in private fields and exposes them through plain
 * properties, with no calculation between them. Every class overrides the same five DataPacket
 * members: Clear resets the fields, XMLEncode and XMLDecode map fields to named XML entries,
 * AssignFrom copies from another instance of the same type, and SaveToStream and LoadFromStream
 * write and read the fields positionally in binary. Each override calls the base version first, so
 * base data always comes before the subclass's own data. Nested objects are filled in place rather
 * than replaced.
 */
namespace SyteVik.GjModel
{
    using System.IO;
    using System.Xml;
    using SyteVik.Data;
    using SyteVik.Graph;

    /**
     * <summary>直线梯段</summary>
     */
    public class Stair_ZXTD : GrpElement
    {
        /// <summary>
        /// Geometry and count values for the flight. No member of this class checks, derives or
        /// links them to each other, so whatever a caller sets is what gets saved.
        /// </summary>
        private double _HLength, _StepLength, _Thickness, _ArmrestHigh, _ArmrestMargin, _ArmrestLength, _Angle;
        private double _SbStepWidth, _ZbStepWidth, _XbStepWidth, _StepWidth, _StepTotalH;
        private int _StepCount, _XStepCount, _SStepCount;
        /// <summary>
        /// Heights and the angle entry are kept as text. They are null after construction, after
        /// Clear, and whenever no value was read.
        /// </summary>
        private string _AngleNsz, _BottomHeight, _TopHeight, _ComponentInfo;
        /// <summary>
        /// Both points are created in the constructor so that Clear and LoadFromStream can call
        /// into them directly.
        /// </summary>
        private Point2D _InsertPoint, _LineDir;
        /// <summary>
        /// Owned component record. Clear, XMLDecode, AssignFrom and LoadFromStream all fill this
        /// existing object rather than replacing it.
        /// </summary>
        private TxGouJian _Gangjin;
        /// <summary>
        /// List of other components. Like _Gangjin, it is cleared, decoded, copied and loaded in
        /// place.
        /// </summary>
        private QtGujinList _OtherComponents;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Stair_ZXTD()
        {
            // Every object-typed field is created here because later methods call members on them
            // without null checks. Assigning null through a setter would make Clear, AssignFrom or
            // LoadFromStream fail.
            _InsertPoint = new Point2D();
            _Gangjin = new TxGouJian();
            _LineDir = new Point2D();
            _OtherComponents = new QtGujinList();
        }

        // 属性
        #region 属性

        // 水平长度
        public double HLength
        {
            get { return _HLength; }
            set { _HLength = value; }
        }

        // 梯段步宽
        public double StepLength
        {
            get { return _StepLength; }
            set { _StepLength = value; }
        }

        // 踏步数量
        public int StepCount
        {
            get { return _StepCount; }
            set { _StepCount = value; }
        }

        // 板厚
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        // 扶手高度
        public double ArmrestHigh
        {
            get { return _ArmrestHigh; }
            set { _ArmrestHigh = value; }
        }

        // 扶手偏移量
        public double ArmrestMargin
        {
            get { return _ArmrestMargin; }
            set { _ArmrestMargin = value; }
        }

        // 角度值条目
        public string AngleNsz
        {
            get { return _AngleNsz; }
            set { _AngleNsz = value; }
        }

        // 扶手长度
        public double ArmrestLength
        {
            get { return _ArmrestLength; }
            set { _ArmrestLength = value; }
        }

        // 梯底高度
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        // 梯顶高度
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }
        
        // 插入点
        public Point2D InsertPoint
        {
            // The setter swaps the held object. LoadFromStream and Clear then act on whichever
            // object is held at that time.
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        // 构件
        public TxGouJian Gangjin
        {
            // The setter replaces the owned record. AssignFrom and the loaders then write into the
            // new object.
            get { return _Gangjin; }
            set { _Gangjin = value; }
        }

        // 角度值
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        // 直线梯段的构件信息
        public string ComponentInfo
        {
            get { return _ComponentInfo; }
            set { _ComponentInfo = value; }
        }

        // 上部宽
        public double SbStepWidth
        {
            get { return _SbStepWidth; }
            set { _SbStepWidth = value; }
        }

        // 中部宽
        public double ZbStepWidth
        {
            get { return _ZbStepWidth; }
            set { _ZbStepWidth = value; }
        }

        // 下部宽
        public double XbStepWidth
        {
            get { return _XbStepWidth; }
            set { _XbStepWidth = value; }
        }

        // 方向
        public Point2D LineDir
        {
            get { return _LineDir; }
            set { _LineDir = value; }
        }

        // 下部踏数
        public int XStepCount
        {
            get { return _XStepCount; }
            set { _XStepCount = value; }
        }
        
        // 上部踏数
        public int SStepCount
        {
            get { return _SStepCount; }
            set { _SStepCount = value; }
        }

        // 踏宽
        public double StepWidth
        {
            get { return _StepWidth; }
            set { _StepWidth = value; }
        }

        // 踏步总高
        public double StepTotalH
        {
            get { return _StepTotalH; }
            set { _StepTotalH = value; }
        }

        // 其它构件
        public QtGujinList OtherComponents
        {
            // The setter replaces the list object. Later Clear and load calls act on the
            // replacement.
            get { return _OtherComponents; }
            set { _OtherComponents = value; }
        }

        #endregion

        // 重载方法
        #region 重载方法

        // 清空函数。清除当前对象中的一切数据。
        public override void Clear()
        {
            // The base fields are reset first. Numbers then go to 0 and strings to null. Object
            // fields are emptied through their own Clear, so the same instances stay attached.
            base.Clear();
            _HLength = 0;
            _StepLength = 0;
            _StepCount = 0;
            _Thickness = 0;
            _ArmrestHigh = 0;
            _ArmrestMargin = 0;
            _AngleNsz = null;
            _ArmrestLength = 0;
            _BottomHeight = null;
            _TopHeight = null;
            // The point is emptied in place rather than recreated, so any other holder of this
            // reference also sees it cleared.
            _InsertPoint.Clear();
            _Gangjin.Clear();
            _Angle = 0;
            _ComponentInfo = null;
            _SbStepWidth = 0;
            _ZbStepWidth = 0;
            _XbStepWidth = 0;
            _LineDir.Clear();
            _XStepCount = 0;
            _SStepCount = 0;
            _StepWidth = 0;
            _StepTotalH = 0;
            _OtherComponents.Clear();
            return;
        }

        // 按指定绘图结点结构编码。
        public override void XMLEncode(XmlNode node)
        {
            // Each value goes to a named entry, so the XML order does not affect reading. The
            // names must match XMLDecode exactly. Most names equal the property name, but
            // ComponentInfo is stored as "ZXTDGjInfo" and OtherComponents as "Qtgj".
            base.XMLEncode(node);
            WriteXMLValue(node, "HLength", _HLength);
            WriteXMLValue(node, "StepLength", _StepLength);
            WriteXMLValue(node, "StepCount", _StepCount);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "ArmrestHigh", _ArmrestHigh);
            WriteXMLValue(node, "ArmrestMargin", _ArmrestMargin);
            WriteXMLValue(node, "AngleNsz", _AngleNsz);
            WriteXMLValue(node, "ArmrestLength", _ArmrestLength);
            WriteXMLValue(node, "BottomHeight", _BottomHeight);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "InsertPoint", _InsertPoint);
            WriteXMLValue(node, "Gangjin", _Gangjin);
            WriteXMLValue(node, "Angle", _Angle);
            WriteXMLValue(node, "ZXTDGjInfo", _ComponentInfo);
            WriteXMLValue(node, "SbStepWidth", _SbStepWidth);
            WriteXMLValue(node, "ZbStepWidth", _ZbStepWidth);
            WriteXMLValue(node, "XbStepWidth", _XbStepWidth);
            WriteXMLValue(node, "LineDir", _LineDir);
            WriteXMLValue(node, "XStepCount", _XStepCount);
            WriteXMLValue(node, "SStepCount", _SStepCount);
            WriteXMLValue(node, "StepWidth", _StepWidth);
            WriteXMLValue(node, "StepTotalH", _StepTotalH);
            WriteXMLValue(node, "Qtgj", _OtherComponents);
            return;
        }

        // 按指定绘图结点结构解码。
        public override void XMLDecode(XmlNode node)
        {
            // Entries are looked up by the same names XMLEncode uses. Value fields and strings go
            // through ref. The two owned objects are passed without ref, so their contents are
            // decoded into the existing instances.
            base.XMLDecode(node);
            ReadXMLValue(node, "HLength", ref _HLength);
            ReadXMLValue(node, "StepLength", ref _StepLength);
            ReadXMLValue(node, "StepCount", ref _StepCount);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "ArmrestHigh", ref _ArmrestHigh);
            ReadXMLValue(node, "ArmrestMargin", ref _ArmrestMargin);
            ReadXMLValue(node, "AngleNsz", ref _AngleNsz);
            ReadXMLValue(node, "ArmrestLength", ref _ArmrestLength);
            ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            // Passed without ref, so the existing component object is filled rather than swapped.
            ReadXMLValue(node, "Gangjin", _Gangjin);
            ReadXMLValue(node, "Angle", ref _Angle);
            ReadXMLValue(node, "ZXTDGjInfo", ref _ComponentInfo);
            ReadXMLValue(node, "SbStepWidth", ref _SbStepWidth);
            ReadXMLValue(node, "ZbStepWidth", ref _ZbStepWidth);
            ReadXMLValue(node, "XbStepWidth", ref _XbStepWidth);
            ReadXMLValue(node, "LineDir", ref _LineDir);
            ReadXMLValue(node, "XStepCount", ref _XStepCount);
            ReadXMLValue(node, "SStepCount", ref _SStepCount);
            ReadXMLValue(node, "StepWidth", ref _StepWidth);
            ReadXMLValue(node, "StepTotalH", ref _StepTotalH);
            ReadXMLValue(node, "Qtgj", _OtherComponents);
            return;
        }

        // 将地址指向的已有数据赋值给当前对象。
        public override void AssignFrom(DataPacket sou)
        {
            // The base part is copied even when the source is another type. In that case the
            // method returns after the base copy and leaves every field of this class unchanged.
            base.AssignFrom(sou);
            Stair_ZXTD dds = sou as Stair_ZXTD;
            if (dds == null)
                return;
            _HLength = dds._HLength;
            _StepLength = dds._StepLength;
            _StepCount = dds._StepCount;
            _Thickness = dds._Thickness;
            _ArmrestHigh = dds._ArmrestHigh;
            _ArmrestMargin = dds._ArmrestMargin;
            _AngleNsz = dds._AngleNsz;
            _ArmrestLength = dds._ArmrestLength;
            _BottomHeight = dds._BottomHeight;
            _TopHeight = dds._TopHeight;
            // Points are copied by plain assignment, unlike Gangjin and OtherComponents. Whether
            // the two objects then share one point depends on whether Point2D is a class or a
            // struct.
            _InsertPoint = dds._InsertPoint;
            // The component is copied into this object's own instance, so the source and the copy
            // stay separate objects.
            _Gangjin.AssignFrom(dds._Gangjin);
            _Angle = dds._Angle;
            _ComponentInfo = dds._ComponentInfo;
            _SbStepWidth = dds._SbStepWidth;
            _ZbStepWidth = dds._ZbStepWidth;
            _XbStepWidth = dds._XbStepWidth;
            _LineDir = dds._LineDir;
            _XStepCount = dds._XStepCount;
            _SStepCount = dds._SStepCount;
            _StepWidth = dds._StepWidth;
            _StepTotalH = dds._StepTotalH;
            _OtherComponents.AssignFrom(dds._OtherComponents);
            return;
        }

        // 将自身数据存入输出流的当前位置
        public override void SaveToStream(Stream stream)
        {
            // The binary layout has no names or markers. After the base data come 23 values in
            // exactly this order. LoadFromStream must read the same types in the same order, or
            // every later value is taken from the wrong position.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _HLength);
            BinSerial.WriteToStream(stream, _StepLength);
            BinSerial.WriteToStream(stream, _StepCount);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _ArmrestHigh);
            BinSerial.WriteToStream(stream, _ArmrestMargin);
            BinSerial.WriteToStream(stream, _AngleNsz);
            BinSerial.WriteToStream(stream, _ArmrestLength);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _TopHeight);
            // The point is written through the GrpElement helper and read back by
            // Point2D.LoadFromStream at the same position. Any change to one side must keep the
            // two formats in step.
            GrpElement.WriteToStream(stream, _InsertPoint);
            BinSerial.WriteToStream(stream, _Gangjin);
            BinSerial.WriteToStream(stream, _Angle);
            BinSerial.WriteToStream(stream, _ComponentInfo);
            BinSerial.WriteToStream(stream, _SbStepWidth);
            BinSerial.WriteToStream(stream, _ZbStepWidth);
            BinSerial.WriteToStream(stream, _XbStepWidth);
            GrpElement.WriteToStream(stream, _LineDir);
            BinSerial.WriteToStream(stream, _XStepCount);
            BinSerial.WriteToStream(stream, _SStepCount);
            BinSerial.WriteToStream(stream, _StepWidth);
            BinSerial.WriteToStream(stream, _StepTotalH);
            BinSerial.WriteToStream(stream, _OtherComponents);
            return;
        }

        // 从输入流的当前位置读取自身数据
        public override void LoadFromStream(Stream stream)
        {
            // This mirrors SaveToStream value for value. The stream must be positioned at the
            // start of this element's base data, and it ends just past OtherComponents.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _HLength);
            BinSerial.ReadFromStream(stream, ref _StepLength);
            BinSerial.ReadFromStream(stream, ref _StepCount);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _ArmrestHigh);
            BinSerial.ReadFromStream(stream, ref _ArmrestMargin);
            BinSerial.ReadFromStream(stream, ref _AngleNsz);
            BinSerial.ReadFromStream(stream, ref _ArmrestLength);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            // Loads into the existing point instance, which the constructor or a setter must have
            // provided.
            _InsertPoint.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Gangjin);
            BinSerial.ReadFromStream(stream, ref _Angle);
            BinSerial.ReadFromStream(stream, ref _ComponentInfo);
            BinSerial.ReadFromStream(stream, ref _SbStepWidth);
            BinSerial.ReadFromStream(stream, ref _ZbStepWidth);
            BinSerial.ReadFromStream(stream, ref _XbStepWidth);
            _LineDir.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _XStepCount);
            BinSerial.ReadFromStream(stream, ref _SStepCount);
            BinSerial.ReadFromStream(stream, ref _StepWidth);
            BinSerial.ReadFromStream(stream, ref _StepTotalH);
            BinSerial.ReadFromStream(stream, _OtherComponents);
            return;
        }

        #endregion
    }

    /**
     * <summary>构件</summary>
     */
    public class TxGouJian : BaseGouJian
    {
        /// <summary>
        /// Text note, two string lists, section parameters and the shape built from the macro. The
        /// constructor creates all four objects.
        /// </summary>
        private string _Memo;
        private StringList _ParNames, _Pars;
        private JmPara _JmPara;
        private ShapeData _MacroData;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TxGouJian()
        {
            // These objects are created up front because Clear, AssignFrom and the readers call
            // into them without null checks.
            _ParNames = new StringList();
            _Pars = new StringList();
            _JmPara = new JmPara();
            _MacroData = new ShapeData();
        }

        #region 属性

        // 备注文本
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        // 宏变量名字
        public StringList ParNames
        {
            get { return _ParNames; }
            set { _ParNames = value; }
        }

        // 宏变量值
        public StringList Pars
        {
            get { return _Pars; }
            set { _Pars = value; }
        }

        // 截面参数
        public JmPara JmPara
        {
            get { return _JmPara; }
            set { _JmPara = value; }
        }

        // 宏转换好后形成的形体
        public ShapeData MacroData
        {
            get { return _MacroData; }
            set { _MacroData = value; }
        }

        #endregion

        #region 重载方法

        // 清空函数。清除当前对象中的一切数据。
        public override void Clear()
        {
            // The base part is reset first. The memo goes to null and the four objects are emptied
            // in place.
            base.Clear();
            _Memo = null;
            _ParNames.Clear();
            _Pars.Clear();
            _JmPara.Clear();
            _MacroData.Clear();
            return;
        }

        // 按指定绘图结点结构编码。
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Written by name, so these entries must match the names XMLDecode looks up.
            WriteXMLValue(node, "Memo", _Memo);
            WriteXMLValue(node, "ParNames", _ParNames);
            WriteXMLValue(node, "Pars", _Pars);
            WriteXMLValue(node, "JmPara", _JmPara);
            WriteXMLValue(node, "MacroData", _MacroData);
            return;
        }

        // 按指定绘图结点结构解码。
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // The two string lists are read through ref, so the decoder may hand back a different
            // list object. JmPara and MacroData are decoded into the existing instances.
            ReadXMLValue(node, "Memo", ref _Memo);
            ReadXMLValue(node, "ParNames", ref _ParNames);
            ReadXMLValue(node, "Pars", ref _Pars);
            ReadXMLValue(node, "JmPara", _JmPara);
            ReadXMLValue(node, "MacroData", _MacroData);
            return;
        }

        // 将地址指向的已有数据赋值给当前对象。
        public override void AssignFrom(DataPacket sou)
        {
            // If the source is not a TxGouJian, only the base part is copied. Otherwise the lists
            // are refilled with Assign and the nested objects with AssignFrom, so this object
            // keeps its own instances.
            base.AssignFrom(sou);
            TxGouJian dds = sou as TxGouJian;
            if (dds == null)
                return;
            _Memo = dds._Memo;
            _ParNames.Assign(dds._ParNames);
            _Pars.Assign(dds._Pars);
            _JmPara.AssignFrom(dds._JmPara);
            _MacroData.AssignFrom(dds._MacroData);
            return;
        }

        // 将自身数据存入输出流的当前位置
        public override void SaveToStream(Stream stream)
        {
            // Order after the base data: memo, names list, values list, section parameters, then
            // the flagged shape block. LoadFromStream reads in this same sequence.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Memo);
            BinSerial.WriteToStream(stream, _ParNames);
            BinSerial.WriteToStream(stream, _Pars);
            BinSerial.WriteToStream(stream, _JmPara);
            // An int flag (0 = no shape), then the shape body, as LoadFromStream reads them.
            BinSerial.WriteToStream(stream, _MacroData == null ? 0 : 1);
            if (_MacroData != null) BinSerial.WriteToStream(stream, _MacroData);
            return;
        }

        // 从输入流的当前位置读取自身数据
        public override void LoadFromStream(Stream stream)
        {
            // Receives the flag that comes before the shape block.
            int n;

            // The reads follow the save order exactly. A stream written with a different field
            // order would misread everything from the first difference onward.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Memo);
            BinSerial.ReadFromStream(stream, _ParNames);
            BinSerial.ReadFromStream(stream, _Pars);
            BinSerial.ReadFromStream(stream, _JmPara);
            // The MacroData block in the binary stream starts with an int flag that SaveToStream
            // writes. A zero flag means no shape body follows, so
            // MacroData is not read and keeps whatever it held before loading. Any other value
            // means the shape body follows and is read into the existing MacroData object.
            n = 0; BinSerial.ReadFromStream(stream, ref n);
            if (n != 0)
            {
                BinSerial.ReadFromStream(stream, _MacroData);
            }
            return;
        }

        #endregion
    }

    /**
     * <summary>计算设置参数</summary>
     */
    public class TyCalcSet : DataPacket
    {
        /// <summary>
        /// Plain text settings with no constructor, so both are null until set, decoded or loaded.
        /// </summary>
        private string _Code;
        private string _StartLen;

        // 编码
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        // 起始里程
        public string StartLen
        {
            get { return _StartLen; }
            set { _StartLen = value; }
        }

        #region 重载方法

        // 清空函数。清除当前对象中的一切数据。
        public override void Clear()
        {
            // The base part is reset first, then both strings go to null.
            base.Clear();
            _Code = null;
            _StartLen = null;
            return;
        }

        // 按指定绘图结点结构编码。
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Code is stored under the entry name "BHC" rather than its property name. XMLDecode
            // reads that same name.
            WriteXMLValue(node, "BHC", _Code);
            WriteXMLValue(node, "StartLen", _StartLen);
            return;
        }

        // 按指定绘图结点结构解码。
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "BHC", ref _Code);
            ReadXMLValue(node, "StartLen", ref _StartLen);
            return;
        }

        // 将地址指向的已有数据赋值给当前对象。
        public override void AssignFrom(DataPacket sou)
        {
            // When the source is another type, only the base part is copied. The two strings are
            // otherwise copied by reference, which is harmless since strings are immutable.
            base.AssignFrom(sou);
            TyCalcSet dds = sou as TyCalcSet;
            if (dds == null)
                return;
            _Code = dds._Code;
            _StartLen = dds._StartLen;
            return;
        }

        // 将自身数据存入输出流的当前位置
        public override void SaveToStream(Stream stream)
        {
            // Code is written before StartLen, and LoadFromStream reads them in that order.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Code);
            BinSerial.WriteToStream(stream, _StartLen);
            return;
        }

        // 从输入流的当前位置读取自身数据
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Code);
            BinSerial.ReadFromStream(stream, ref _StartLen);
            return;
        }

        #endregion
    }

    /**
     * <summary>结点属性</summary>
     */
    public class TyNodeSet : DataPacket
    {
        /// <summary>
        /// A single owned settings node. The constructor creates it, and every other method calls
        /// into it directly.
        /// </summary>
        private TY_GangJSetNode _TYGangJSet;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TyNodeSet()
        {
            // Created here so that Clear and the readers can call into it without a null check.
            _TYGangJSet = new TY_GangJSetNode();
        }

        // 构件设置
        public TY_GangJSetNode TYGangJSet
        {
            get { return _TYGangJSet; }
            set { _TYGangJSet = value; }
        }

        #region 重载方法

        // 清空函数。清除当前对象中的一切数据。
        public override void Clear()
        {
            // The node is emptied in place rather than replaced.
            base.Clear();
            _TYGangJSet.Clear();
            return;
        }

        // 按指定绘图结点结构编码。
        public override void XMLEncode(XmlNode node)
        {
            // Written as one named entry, "TYGangJSet", which XMLDecode reads back into the
            // existing node.
            base.XMLEncode(node);
            WriteXMLValue(node, "TYGangJSet", _TYGangJSet);
            return;
        }

        // 按指定绘图结点结构解码。
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "TYGangJSet", _TYGangJSet);
            return;
        }

        // 将地址指向的已有数据赋值给当前对象。
        public override void AssignFrom(DataPacket sou)
        {
            // The node's contents are copied only when the source is a TyNodeSet. For any other
            // type, only the base part changes.
            base.AssignFrom(sou);
            TyNodeSet dds = sou as TyNodeSet;
            if (dds == null)
                return;
            _TYGangJSet.AssignFrom(dds._TYGangJSet);
            return;
        }

        // 将自身数据存入输出流的当前位置
        public override void SaveToStream(Stream stream)
        {
            // The base data comes first, then the node. This is the order LoadFromStream reads.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TYGangJSet);
            return;
        }

        // 从输入流的当前位置读取自身数据
        public override void LoadFromStream(Stream stream)
        {
            // Reads into the existing node, matching the layout SaveToStream writes.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _TYGangJSet);
            return;
        }

        #endregion
    }
}
