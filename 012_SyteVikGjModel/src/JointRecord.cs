/*
 * Holds the data for one 修件 record: a cut polygon, start and end points, three reference entities,
 * counts and spacings, text definitions and two settings objects. It extends each of the
 * GrpElement operations Clear, XMLEncode, XMLDecode, AssignFrom, SaveToStream and LoadFromStream
 * so that they cover each of its thirty fields. Each of these operations calls the base version
 * first and then handles the fields in the same fixed order. The nested objects are created in the
 * constructor and reused in place by most of these operations. SubJointRecord derives from it and
 * adds no state of its own.
 */
using SyteVik.Graph;
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 修件记录。
    /// </summary>
    public class JointRecord : GrpElement
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public JointRecord()
        {
            // Each object-typed field gets an instance here because Clear, AssignFrom, XMLDecode
            // and LoadFromStream call into _AsmPoly, the three entities and both settings objects
            // without checking for null. A record that was only constructed is therefore ready to
            // be filled by decoding or copying.
            _AsmPoly = new MergePoly();
            _Start = new Point2D();
            _DatumEntity = new Entity();
            _FirstSupportEntity = new Entity();
            _SecondSupportEntity = new Entity();
            _CalcSettings = new JointCalcSettings();
            // Like _CalcSettings, this settings object is later filled in place by AssignFrom,
            // XMLDecode and LoadFromStream rather than replaced. Whichever instance is stored here
            // is the one that receives the data.
            _XjGjCalcSettings = new board_XjCalcSet();
            _EndP = new Point2D();
        }
        /// <summary>
        /// 修件类型（位置）。
        /// </summary>
        private int _GjType;
        /// <summary>
        /// 修件类型（位置）。
        /// </summary>
        public int GjType
        {
            get
            {
                return _GjType;
            }
            set
            {
                // No range check is made, so any int is stored. Clear puts it back to 0.
                _GjType = value;
            }
        }
        /// <summary>
        /// 裁片多边形。
        /// </summary>
        private MergePoly _AsmPoly;
        /// <summary>
        /// 裁片多边形。
        /// </summary>
        public MergePoly AsmPoly
        {
            get
            {
                return _AsmPoly;
            }
            set
            {
                // Clear, AssignFrom, XMLDecode and LoadFromStream call methods on whatever object
                // is stored here. A replacement value is therefore expected to be non-null.
                _AsmPoly = value;
            }
        }
        /// <summary>
        /// 起点位置。
        /// </summary>
        private Point2D _Start;
        /// <summary>
        /// 起点位置。
        /// </summary>
        public Point2D Start
        {
            get
            {
                return _Start;
            }
            set
            {
                // AssignFrom copies this value by plain assignment rather than through AssignFrom.
                // LoadFromStream replaces it through an out parameter.
                _Start = value;
            }
        }
        /// <summary>
        /// 配合关系表达。
        /// </summary>
        private string _AdjExp;
        /// <summary>
        /// 配合关系表达。
        /// </summary>
        public string AdjExp
        {
            get
            {
                return _AdjExp;
            }
            set
            {
                _AdjExp = value;
            }
        }
        /// <summary>
        /// 修件位置。
        /// </summary>
        private int _PositionIndex;
        /// <summary>
        /// 修件位置。
        /// </summary>
        public int PositionIndex
        {
            get
            {
                return _PositionIndex;
            }
            set
            {
                _PositionIndex = value;
            }
        }
        /// <summary>
        /// 修件简称。
        /// </summary>
        private string _JointGrade;
        /// <summary>
        /// 修件简称。
        /// </summary>
        public string JointGrade
        {
            get
            {
                return _JointGrade;
            }
            set
            {
                _JointGrade = value;
            }
        }
        /// <summary>
        /// 修件编号。
        /// </summary>
        private string _JointNumber;
        /// <summary>
        /// 修件编号。
        /// </summary>
        public string JointNumber
        {
            get
            {
                return _JointNumber;
            }
            set
            {
                _JointNumber = value;
            }
        }
        /// <summary>
        /// 修件增加。
        /// </summary>
        private double _JointTotal;
        /// <summary>
        /// 修件增加。
        /// </summary>
        public double JointTotal
        {
            get
            {
                return _JointTotal;
            }
            set
            {
                _JointTotal = value;
            }
        }

        /// <summary>
        /// 修边刀余量。
        /// </summary>
        private double _Allowance;
        /// <summary>
        /// 修边刀余量。
        /// </summary>
        public double Allowance
        {
            get
            {
                return _Allowance;
            }
            set
            {
                _Allowance = value;
            }
        }
        /// <summary>
        /// 修边刀数量。
        /// </summary>
        private double _JointQuantity;
        /// <summary>
        /// 修边刀数量。
        /// </summary>
        public double JointQuantity
        {
            get
            {
                return _JointQuantity;
            }
            set
            {
                _JointQuantity = value;
            }
        }
        /// <summary>
        /// 修边刀具间距。
        /// </summary>
        private double _JointSpacing;
        /// <summary>
        /// 修边刀具间距。
        /// </summary>
        public double JointSpacing
        {
            get
            {
                return _JointSpacing;
            }
            set
            {
                _JointSpacing = value;
            }
        }
        /// <summary>
        /// 参数。
        /// </summary>
        private double[] _Pars = new double[0];
        /// <summary>
        /// 参数。
        /// </summary>
        public double[] Pars
        {
            get
            {
                // The array itself is returned, not a copy, so changing its elements changes this
                // record directly.
                return _Pars;
            }
            set
            {
                // A null array is accepted. AssignFrom carries the null over to the copy, while
                // Clear replaces it with an empty array.
                _Pars = value;
            }
        }
        /// <summary>
        /// 数量定义。
        /// </summary>
        private string _SlotDefinition;
        /// <summary>
        /// 数量定义。
        /// </summary>
        public string SlotDefinition
        {
            get
            {
                return _SlotDefinition;
            }
            set
            {
                _SlotDefinition = value;
            }
        }

        /// <summary>
        /// 副边长调整定义。
        /// </summary>
        private string _SideCodeAdjustment;
        /// <summary>
        /// 副边长调整定义。
        /// </summary>
        public string SideCodeAdjustment
        {
            get
            {
                return _SideCodeAdjustment;
            }
            set
            {
                _SideCodeAdjustment = value;
            }
        }
        /// <summary>
        /// 开槽定义。
        /// </summary>
        private string _SideDefinition;
        /// <summary>
        /// 开槽定义。
        /// </summary>
        public string SideDefinition
        {
            get
            {
                return _SideDefinition;
            }
            set
            {
                _SideDefinition = value;
            }
        }
        /// <summary>
        /// 修件长度定义1。
        /// </summary>
        private string _PrimaryCode;
        /// <summary>
        /// 修件长度定义1。
        /// </summary>
        public string PrimaryCode
        {
            get
            {
                return _PrimaryCode;
            }
            set
            {
                _PrimaryCode = value;
            }
        }

        /// <summary>
        /// 修件长度定义2。
        /// </summary>
        private string _SecondaryCode;
        /// <summary>
        /// 修件长度定义2。
        /// </summary>
        public string SecondaryCode
        {
            get
            {
                return _SecondaryCode;
            }
            set
            {
                _SecondaryCode = value;
            }
        }

        /// <summary>
        /// 布局关键信息。
        /// </summary>
        private Entity _DatumEntity;
        /// <summary>
        /// 布局关键信息。
        /// </summary>
        public Entity DatumEntity
        {
            get
            {
                return _DatumEntity;
            }
            set
            {
                // Clear and AssignFrom call methods on the stored entity, so a replacement is
                // expected to be non-null. The same holds for both support entities.
                _DatumEntity = value;
            }
        }
        /// <summary>
        /// 纬度肩布局非线性补偿。
        /// </summary>
        private Entity _FirstSupportEntity;
        /// <summary>
        /// 纬度肩布局非线性补偿。
        /// </summary>
        public Entity FirstSupportEntity
        {
            get
            {
                return _FirstSupportEntity;
            }
            set
            {
                _FirstSupportEntity = value;
            }
        }
        /// <summary>
        /// 对边布局非线性补偿。
        /// </summary>
        private Entity _SecondSupportEntity;
        /// <summary>
        /// 对边布局非线性补偿。
        /// </summary>
        public Entity SecondSupportEntity
        {
            get
            {
                return _SecondSupportEntity;
            }
            set
            {
                _SecondSupportEntity = value;
            }
        }

        /// <summary>
        /// 型式。
        /// </summary>
        private int _Style;
        /// <summary>
        /// 型式。
        /// </summary>
        public int Style
        {
            get
            {
                return _Style;
            }
            set
            {
                _Style = value;
            }
        }

        /// <summary>
        /// 所属的工件。
        /// </summary>
        private string _Material2;
        /// <summary>
        /// 所属的工件。
        /// </summary>
        public string Material2
        {
            get
            {
                return _Material2;
            }
            set
            {
                _Material2 = value;
            }
        }

        /// <summary>
        /// 计件设置。
        /// </summary>
        private JointCalcSettings _CalcSettings;
        /// <summary>
        /// 计件设置。
        /// </summary>
        public JointCalcSettings CalcSettings
        {
            get
            {
                return _CalcSettings;
            }
            set
            {
                // Clear, AssignFrom, XMLDecode and LoadFromStream all work on the instance stored
                // here without replacing it, so it is expected to be non-null.
                _CalcSettings = value;
            }
        }
        /// <summary>
        /// 布置点数。
        /// </summary>
        private int _GroupSequence;
        /// <summary>
        /// 布置点数。
        /// </summary>
        public int GroupSequence
        {
            get
            {
                return _GroupSequence;
            }
            set
            {
                _GroupSequence = value;
            }
        }
        /// <summary>
        /// 位置特征。
        /// </summary>
        private string _GjPos;
        /// <summary>
        /// 位置特征。
        /// </summary>
        public string GjPos
        {
            get
            {
                return _GjPos;
            }
            set
            {
                _GjPos = value;
            }
        }
        /// <summary>
        /// 修边刀计算设置。
        /// </summary>
        private board_XjCalcSet _XjGjCalcSettings;
        /// <summary>
        /// 修边刀计算设置。
        /// </summary>
        public board_XjCalcSet XjGjCalcSettings
        {
            get
            {
                return _XjGjCalcSettings;
            }
            set
            {
                _XjGjCalcSettings = value;
            }
        }

        /// <summary>
        /// 最终位置。
        /// </summary>
        private Point2D _EndP;
        /// <summary>
        /// 最终位置。
        /// </summary>
        public Point2D EndP
        {
            get
            {
                return _EndP;
            }
            set
            {
                // Like Start, this point is replaced rather than filled by AssignFrom and
                // LoadFromStream.
                _EndP = value;
            }
        }
        /// <summary>
        /// 表示两个修边刀在一条线上。
        /// </summary>
        private bool _HasExtraFlag;
        /// <summary>
        /// 表示两个修边刀在一条线上。
        /// </summary>
        public bool HasExtraFlag
        {
            get
            {
                return _HasExtraFlag;
            }
            set
            {
                // The value defaults to false and Clear resets it to false. It is stored under its
                // own tag in XML and at its fixed place in the binary stream.
                _HasExtraFlag = value;
            }
        }
        /// <summary>
        /// 第一把刀到第二把刀的偏移量。
        /// </summary>
        private double _AuxWidth1;
        /// <summary>
        /// 第一把刀到第二把刀的偏移量。
        /// </summary>
        public double AuxWidth1
        {
            get
            {
                return _AuxWidth1;
            }
            set
            {
                _AuxWidth1 = value;
            }
        }
        /// <summary>
        /// 第二把刀到第一把刀的偏移量。
        /// </summary>
        private double _AuxWidth2;
        /// <summary>
        /// 第二把刀到第一把刀的偏移量。
        /// </summary>
        public double AuxWidth2
        {
            get
            {
                return _AuxWidth2;
            }
            set
            {
                _AuxWidth2 = value;
            }
        }
        /// <summary>
        /// 清除内容。
        /// </summary>
        public override void Clear()
        {
            // The base state is reset first, and then each field of this class is reset.
            base.Clear();
            
            _GjType = 0;
            // Nested objects are cleared in place rather than recreated, so the instances made in
            // the constructor, or later assigned, stay in the fields.
            _AsmPoly.Clear();
            _Start.Clear();
            _AdjExp = null;
            _PositionIndex = 0;
            _JointGrade = null;
            _JointNumber = null;
            _JointTotal =  0;
            _Allowance =  0;
            _JointQuantity =  0;
            _JointSpacing =  0;
            // This resets to an empty array, not null, which matches the field initializer. After
            // Clear, Pars.Length is 0 and can be read without a null check.
            _Pars = new double[0];
            _SlotDefinition = null;
            _SideCodeAdjustment = null;
            _SideDefinition = null;
            _PrimaryCode = null;
            _SecondaryCode = null;
            _DatumEntity.Clear();
            _FirstSupportEntity.Clear();
            _SecondSupportEntity.Clear();
            _Style = 0;
            _Material2 =  null;
            _CalcSettings.Clear();
            _GroupSequence = 0;
            _GjPos = null;
            _XjGjCalcSettings.Clear();
            _EndP.Clear();
            _HasExtraFlag = false;
            _AuxWidth1 = 0;
            _AuxWidth2 = 0;
        }
        /// <summary>
        /// 将对象编码为XML。
        /// </summary>
        /// <param name="node">节点对象。</param>
        public override void XMLEncode(XmlNode node)
        {
            // The base content is written into the node first. Each field is then written under a
            // fixed tag string, and XMLDecode looks up that same string. Changing a tag on only
            // one side would leave that field unread.
            base.XMLEncode(node);

            WriteXMLValue(node, "GjType", _GjType);
            // Object-typed fields such as the polygon, points, entities and settings are handed to
            // WriteXMLValue whole, in the same way as the plain values.
            WriteXMLValue(node, "AsmPoly", _AsmPoly);
            WriteXMLValue(node, "Start", _Start);
            WriteXMLValue(node, "AdjExp", _AdjExp);
            WriteXMLValue(node, "Gjwz", _PositionIndex);
            WriteXMLValue(node, "GjJb", _JointGrade);
            WriteXMLValue(node, "GjBh", _JointNumber);
            WriteXMLValue(node, "GjZj", _JointTotal);
            WriteXMLValue(node, "Bfc", _Allowance);
            WriteXMLValue(node, "GjSL", _JointQuantity);
            WriteXMLValue(node, "GjJJ", _JointSpacing);
            // The whole parameter array is written under one tag. XMLDecode reads it back by ref,
            // so the field may receive a different array.
            WriteXMLValue(node, "Pars", _Pars);
            WriteXMLValue(node, "GjslDef", _SlotDefinition);
            WriteXMLValue(node, "FbjCdAdj", _SideCodeAdjustment);
            WriteXMLValue(node, "FbjDef", _SideDefinition);
            WriteXMLValue(node, "CD1", _PrimaryCode);
            WriteXMLValue(node, "CD2", _SecondaryCode);
            WriteXMLValue(node, "BjJZ", _DatumEntity);
            WriteXMLValue(node, "WdjJz1", _FirstSupportEntity);
            WriteXMLValue(node, "WdjJz2", _SecondSupportEntity);
            WriteXMLValue(node, "Style", _Style);
            WriteXMLValue(node, "CzbGj", _Material2);
            WriteXMLValue(node, "CalcSettings", _CalcSettings);
            WriteXMLValue(node, "GjBzPs", _GroupSequence);
            WriteXMLValue(node, "GjPos", _GjPos);
            WriteXMLValue(node, "XjGjCalcSettings", _XjGjCalcSettings);
            WriteXMLValue(node, "EndP", _EndP);
            WriteXMLValue(node, "Fjcdzxx", _HasExtraFlag);
            WriteXMLValue(node, "FjLw1", _AuxWidth1);
            WriteXMLValue(node, "FjLw2", _AuxWidth2);
        }
        /// <summary>
        /// 从XML对象解码。
        /// </summary>
        /// <param name="node">节点对象。</param>
        public override void XMLDecode(XmlNode node)
        {
            // The tags and their order mirror XMLEncode, and the base content is read first, just
            // as it was written first.
            base.XMLDecode(node);

            ReadXMLValue(node, "GjType",  ref  _GjType);
            // Calls without ref, such as the one for AsmPoly, pass the existing instance to be
            // filled. This relies on the constructor having created it. Calls with ref may replace
            // the field itself.
            ReadXMLValue(node, "AsmPoly",  _AsmPoly);
            ReadXMLValue(node, "Start",  ref  _Start);
            ReadXMLValue(node, "AdjExp",  ref  _AdjExp);
            ReadXMLValue(node, "Gjwz",  ref  _PositionIndex);
            ReadXMLValue(node, "GjJb",  ref  _JointGrade);
            ReadXMLValue(node, "GjBh",  ref  _JointNumber);
            ReadXMLValue(node, "GjZj",  ref  _JointTotal);
            ReadXMLValue(node, "Bfc",  ref  _Allowance);
            ReadXMLValue(node, "GjSL",  ref  _JointQuantity);
            ReadXMLValue(node, "GjJJ",  ref  _JointSpacing);
            ReadXMLValue(node, "Pars",  ref  _Pars);
            ReadXMLValue(node, "GjslDef",  ref  _SlotDefinition);
            ReadXMLValue(node, "FbjCdAdj",  ref  _SideCodeAdjustment);
            ReadXMLValue(node, "FbjDef",  ref  _SideDefinition);
            ReadXMLValue(node, "CD1",  ref  _PrimaryCode);
            ReadXMLValue(node, "CD2",  ref  _SecondaryCode);
            // The three entities are filled in place here. LoadFromStream instead replaces them
            // with the objects it reads.
            ReadXMLValue(node, "BjJZ",  _DatumEntity);
            ReadXMLValue(node, "WdjJz1",  _FirstSupportEntity);
            ReadXMLValue(node, "WdjJz2",  _SecondSupportEntity);
            ReadXMLValue(node, "Style",  ref  _Style);
            ReadXMLValue(node, "CzbGj",  ref  _Material2);
            ReadXMLValue(node, "CalcSettings",  _CalcSettings);
            ReadXMLValue(node, "GjBzPs",  ref  _GroupSequence);
            ReadXMLValue(node, "GjPos",  ref  _GjPos);
            ReadXMLValue(node, "XjGjCalcSettings",  _XjGjCalcSettings);
            ReadXMLValue(node, "EndP",  ref  _EndP);
            ReadXMLValue(node, "Fjcdzxx",  ref  _HasExtraFlag);
            ReadXMLValue(node, "FjLw1",  ref  _AuxWidth1);
            ReadXMLValue(node, "FjLw2",  ref  _AuxWidth2);
        }
        /// <summary>
        /// 复制对象，根据指定源复制当前。
        /// </summary>
        /// <param name="sou">源对象。</param>
        public override void AssignFrom(DataPacket sou)
        {
            // The base state is copied first. The cast then decides whether the fields of this
            // class are copied as well.
            base.AssignFrom(sou);

            // The as operator yields null when sou is not a JointRecord. In that case only the
            // base state is copied and the fields here keep their values. A SubJointRecord passes
            // the check.
            JointRecord rec = sou as JointRecord;
            if (rec != null)
            {
                  _GjType = rec._GjType;
                  // The polygon, entities and settings objects are copied through their own
                  // AssignFrom into the instances this record already holds. The two records
                  // therefore keep separate nested objects.
                  _AsmPoly.AssignFrom(rec._AsmPoly);
                  // Start and EndP are assigned directly, not through AssignFrom.
                  _Start = rec._Start;
                  _AdjExp = rec._AdjExp;
                  _PositionIndex = rec._PositionIndex;
                  _JointGrade = rec._JointGrade;
                  _JointNumber = rec._JointNumber;
                  _JointTotal = rec._JointTotal;
                  _Allowance = rec._Allowance;
                  _JointQuantity = rec._JointQuantity;
                  _JointSpacing = rec._JointSpacing;
                  // The array is cloned so that the two records do not share it. For example, if
                  // the source Pars is {1.5, 2.0} and its element 0 is later set to 9, this copy
                  // still holds 1.5. A null source stays null.
                  _Pars = rec._Pars == null ? null : (double[])rec._Pars.Clone();
                  _SlotDefinition = rec._SlotDefinition;
                  _SideCodeAdjustment = rec._SideCodeAdjustment;
                  _SideDefinition = rec._SideDefinition;
                  _PrimaryCode = rec._PrimaryCode;
                  _SecondaryCode = rec._SecondaryCode;
                  // All three entities are copied into existing instances, so each must be
                  // non-null on both records.
                  _DatumEntity.AssignFrom(rec._DatumEntity);
                  _FirstSupportEntity.AssignFrom(rec._FirstSupportEntity);
                  _SecondSupportEntity.AssignFrom(rec._SecondSupportEntity);
                  _Style = rec._Style;
                  _Material2 = rec._Material2;
                  _CalcSettings.AssignFrom(rec._CalcSettings);
                  _GroupSequence = rec._GroupSequence;
                  _GjPos = rec._GjPos;
                  _XjGjCalcSettings.AssignFrom(rec._XjGjCalcSettings);
                  _EndP = rec._EndP;
                  _HasExtraFlag = rec._HasExtraFlag;
                  _AuxWidth1 = rec._AuxWidth1;
                  _AuxWidth2 = rec._AuxWidth2;
            }
        }
    
        #region IBinSerial 成员

        /// <summary>
	    /// 转移对象状态到目标数据流。
	    /// </summary>
	    /// <param name="stream">目标二进制数据流。</param>
	    public override void SaveToStream( Stream stream)
	    {
		    // The base state is written before the fields of this class, so the stream layout is
		    // the base data followed by these thirty values in this order. LoadFromStream reads
		    // them back in exactly this order, and any reordering or insertion has to be made on
		    // both sides.
		    base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _GjType);
            // The polygon goes through BinSerial like the plain values, while the two points use
            // the GrpElement helper.
            BinSerial.WriteToStream(stream, _AsmPoly);
            GrpElement.WriteToStream(stream, _Start);
            BinSerial.WriteToStream(stream, _AdjExp);
            BinSerial.WriteToStream(stream, _PositionIndex);
            BinSerial.WriteToStream(stream, _JointGrade);
            BinSerial.WriteToStream(stream, _JointNumber);
            BinSerial.WriteToStream(stream, _JointTotal);
            BinSerial.WriteToStream(stream, _Allowance);
            BinSerial.WriteToStream(stream, _JointQuantity);
            BinSerial.WriteToStream(stream, _JointSpacing);
            // The parameter array is written as one value, and LoadFromStream reads it back by
            // ref.
            BinSerial.WriteToStream(stream, _Pars);
            BinSerial.WriteToStream(stream, _SlotDefinition);
            BinSerial.WriteToStream(stream, _SideCodeAdjustment);
            BinSerial.WriteToStream(stream, _SideDefinition);
            BinSerial.WriteToStream(stream, _PrimaryCode);
            BinSerial.WriteToStream(stream, _SecondaryCode);
            // The entities are written with Primary.WriteToStreamExNull. They must be read back
            // with the matching Primary.ReadFromStreamExNull at the same position, or every later
            // field would be misread.
            Primary.WriteToStreamExNull(stream, _DatumEntity);
            Primary.WriteToStreamExNull(stream, _FirstSupportEntity);
            Primary.WriteToStreamExNull(stream, _SecondSupportEntity);
            BinSerial.WriteToStream(stream, _Style);
            BinSerial.WriteToStream(stream, _Material2);
            BinSerial.WriteToStream(stream, _CalcSettings);
            BinSerial.WriteToStream(stream, _GroupSequence);
            BinSerial.WriteToStream(stream, _GjPos);
            BinSerial.WriteToStream(stream, _XjGjCalcSettings);
            GrpElement.WriteToStream(stream, _EndP);
            BinSerial.WriteToStream(stream, _HasExtraFlag);
            BinSerial.WriteToStream(stream, _AuxWidth1);
            // This is the last value of the record, so anything written after it belongs to
            // whatever the caller writes next.
            BinSerial.WriteToStream(stream, _AuxWidth2);
	    }
	
	    /// <summary>
	    /// 加载自目标数据流(反序列化)。
	    /// </summary>
	    /// <param name="stream">要被加载的二进制数据流。</param>
	    public override void LoadFromStream( Stream stream)
	    {
		    // The base state is read first to match SaveToStream, and each following read consumes
		    // the value written at the same position.
		    base.LoadFromStream(stream);
		    BinSerial.ReadFromStream(stream, ref _GjType);
            // The polygon is read into the existing instance, so it relies on the constructor
            // having created it.
            BinSerial.ReadFromStream(stream, _AsmPoly);
            // The out parameter replaces the stored point with the one read from the stream.
            GrpElement.ReadFromStream(stream, out _Start);
            BinSerial.ReadFromStream(stream, ref _AdjExp);
            BinSerial.ReadFromStream(stream, ref _PositionIndex);
            BinSerial.ReadFromStream(stream, ref _JointGrade);
            BinSerial.ReadFromStream(stream, ref _JointNumber);
            BinSerial.ReadFromStream(stream, ref _JointTotal);
            BinSerial.ReadFromStream(stream, ref _Allowance);
            BinSerial.ReadFromStream(stream, ref _JointQuantity);
            BinSerial.ReadFromStream(stream, ref _JointSpacing);
            // The array is read by ref, so the field may be replaced by the array read from the
            // stream.
            BinSerial.ReadFromStream(stream, ref _Pars);
            BinSerial.ReadFromStream(stream, ref _SlotDefinition);
            BinSerial.ReadFromStream(stream, ref _SideCodeAdjustment);
            BinSerial.ReadFromStream(stream, ref _SideDefinition);
            BinSerial.ReadFromStream(stream, ref _PrimaryCode);
            BinSerial.ReadFromStream(stream, ref _SecondaryCode);
            // Each entity is read into a DataPacket local and then cast, replacing the instance
            // the field held before. The cast throws InvalidCastException if the object read is
            // some other DataPacket type, while a null result passes through the cast.
            DataPacket item_DatumEntity = null;
            Primary.ReadFromStreamExNull(stream, ref item_DatumEntity);
            _DatumEntity = (Entity)item_DatumEntity;
            DataPacket item_FirstSupportEntity = null;
            Primary.ReadFromStreamExNull(stream, ref item_FirstSupportEntity);
            _FirstSupportEntity = (Entity)item_FirstSupportEntity;
            DataPacket item_SecondSupportEntity = null;
            Primary.ReadFromStreamExNull(stream, ref item_SecondSupportEntity);
            _SecondSupportEntity = (Entity)item_SecondSupportEntity;
            BinSerial.ReadFromStream(stream, ref _Style);
            BinSerial.ReadFromStream(stream, ref _Material2);
            // Both settings objects are filled in place rather than replaced, unlike the entities
            // above.
            BinSerial.ReadFromStream(stream, _CalcSettings);
            BinSerial.ReadFromStream(stream, ref _GroupSequence);
            BinSerial.ReadFromStream(stream, ref _GjPos);
            BinSerial.ReadFromStream(stream, _XjGjCalcSettings);
            // EndP is replaced through out in the same way as Start.
            GrpElement.ReadFromStream(stream, out _EndP);
            BinSerial.ReadFromStream(stream, ref _HasExtraFlag);
            BinSerial.ReadFromStream(stream, ref _AuxWidth1);
            // The final read matches the final write in SaveToStream, which leaves the stream
            // positioned just after this record.
            BinSerial.ReadFromStream(stream, ref _AuxWidth2);
	    }
	
	    #endregion
    }

    /// <summary>
    /// 副边修件记录。
    /// </summary>
    public class SubJointRecord : JointRecord
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public SubJointRecord()
        { 
            
        }
    }
}
