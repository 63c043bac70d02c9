/*
 * Holds one component record as a DataPacket: identity and text attributes, a graphic Entity, the
 * Gjmx list, two QdMethodManage sets, annotation entities, parameter Values and several counters
 * and flags. Every stored field is handled the same way by Clear, XMLEncode/XMLDecode, AssignFrom
 * and SaveToStream/LoadFromStream, so adding a field means touching all of them. The binary pair
 * depends on field position, while the XML pair looks fields up by name. CalcHeight evaluates a
 * text expression: TransExpr tokenizes it and puts in values from GetVarValue, which reads floor
 * data first and Values second, and CalcExp evaluates the result. GoujDotBase adds an angle and a
 * Mat33 after the base fields.
 */
using System;
using System.Linq;
using System.Text;
using SyteVik.Data;
using SyteVik.Graph;
using SyteVik.EntEx;
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
    public class GrpElement : DataPacket
    {
        /// <summary>
        /// These three names are the only identifiers GetVarValue resolves from FloorInfo, and only
        /// when one is supplied. The match is exact string equality against the identifier text the
        /// Parser returns.
        /// </summary>
        public const string FloorTopHeightStr = "层顶标高";
        public const string FloorBottomHeightStr = "层底标高";
        public const string FloorHeightStr = "层高";
        public const string SHOWALLLAYER = "全部层";

        private string _GrpId = null;
        /// <summary>
        /// 构件ID
        /// </summary>
        [XmlAttrib]
        public string GrpId
        {
            get { return _GrpId; }
            set { _GrpId = value; }
        }

        private string _Name = null;
        /// <summary>
        /// 构件名称
        /// </summary>
        [XmlAttrib]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Starts as a plain Entity. AssignFrom may swap it for a new instance of the source
        /// entity's runtime type, and LoadFromStream replaces it with the object the reader
        /// produces rather than filling it.
        /// </summary>
        private Entity _Entity = new Entity();
        /// <summary>
        /// 构件实体，用于构件图形表达
        /// </summary>
        public Entity Entity
        {
            get { return _Entity; }
            set { _Entity = value; }
        }

        private string _SubType = null;
        /// <summary>
        /// 构件实体标识
        /// </summary>
        [XmlAttrib]
        public string SubType
        {
            get { return _SubType; }
            set { _SubType = value; }
        }

        /// <summary>
        /// XMLDecode, AssignFrom and LoadFromStream all fill this instance in place instead of
        /// replacing it; only the setter swaps it. The same holds for Methods, DefMeths and Values.
        /// </summary>
        private GangjinList _Gjmx = new GangjinList();
        /// <summary>
        /// 构件刚筋清单
        /// </summary>
        public GangjinList Gjmx
        {
            get { return _Gjmx; }
            set { _Gjmx = value; }
        }

        private string _Group = null;
        [XmlAttrib]
        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        private string _Material = null;
        [XmlAttrib]
        public string Material
        {
            get { return _Material; }
            set { _Material = value; }
        }

        private QdMethodManage _Methods = new QdMethodManage();
        public QdMethodManage Methods
        {
            get { return _Methods; }
            set { _Methods = value; }
        }

        private QdMethodManage _DefMeths = new QdMethodManage();
        public QdMethodManage DefMeths
        {
            get { return _DefMeths; }
            set { _DefMeths = value; }
        }

        /// <summary>
        /// LoadFromStream replaces this collection with the object read from the stream, cast to
        /// EntityCollection. XMLDecode and AssignFrom fill the existing one.
        /// </summary>
        private EntityCollection _BiaoZhu = new Graph.EntityCollection();
        /// <summary>
        /// 标注实体集合
        /// </summary>
        public EntityCollection BiaoZhu
        {
            get { return _BiaoZhu; }
            set { _BiaoZhu = value; }
        }

        private string _Memo = null;
        /// <summary>
        /// 备注文字
        /// </summary>
        [XmlAttrib]
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        /// <summary>
        /// GetVarValue looks here for any identifier that is not resolved as a floor variable. That
        /// covers every identifier when no FloorInfo is passed.
        /// </summary>
        private CalcValues _Values = new CalcValues();
        /// <summary>
        /// 构件参数值列表
        /// </summary>
        public CalcValues Values
        {
            get { return _Values; }
            set { _Values = value; }
        }

        private int _Count = 0;
        /// <summary>
        /// 构件数量
        /// </summary>
        [XmlAttrib]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        private int _ShapTag = 0;
        /// <summary>
        /// 构件绘制标记
        /// </summary>
        [XmlAttrib]
        public int ShapTag
        {
            get { return _ShapTag; }
            set { _ShapTag = value; }
        }

        private string _RelativeId = null;
        /// <summary>
        /// 关联图元
        /// </summary>
        [XmlAttrib]
        public string RelativeId
        {
            get { return _RelativeId; }
            set { _RelativeId = value; }
        }

        private int _MeshTag = 0;
        /// <summary>
        /// 构件网格化标记
        /// </summary>
        [XmlAttrib]
        public int MeshTag
        {
            get { return _MeshTag; }
            set { _MeshTag = value; }
        }

        private string _Position = null;
        /// <summary>
        /// 构件位置
        /// </summary>
        [XmlAttrib]
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }


        private string _UDefType = null;
        /// <summary>
        /// 用户自定义类型
        /// </summary>
        [XmlAttrib]
        public string UDefType
        {
            get { return _UDefType; }
            set { _UDefType = value; }
        }


        private string _TQD = null;
        /// <summary>
        /// 锚固长度
        /// </summary>
        [XmlAttrib]
        public string TQD
        {
            get { return _TQD; }
            set { _TQD = value; }
        }

        private string _Kzdj = null;
        /// <summary>
        /// 抗震等级
        /// </summary>
        [XmlAttrib]
        public string Kzdj
        {
            get { return _Kzdj; }
            set { _Kzdj = value; }
        }

        private double _Bhchd = 0;
        /// <summary>
        /// 保护层厚度
        /// </summary>
        [XmlAttrib]
        public double Bhchd
        {
            get { return _Bhchd; }
            set { _Bhchd = value; }
        }


        /// <summary>
        /// Nested objects are emptied through their own Clear and are not replaced, so Entity keeps
        /// whatever runtime type it currently has.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _GrpId = null;
            _Name = null;
            _Entity.Clear();
            _SubType = null;
            _Gjmx.Clear();
            _Group = null;
            _Material = null;
            _Methods.Clear();
            _DefMeths.Clear();
            _BiaoZhu.Clear();
            _Memo = null;
            _Values.Clear();
            _Count = 0;
            _ShapTag = 0;
            _RelativeId = null;
            _MeshTag = 0;
            _Position = null;
            _UDefType = null;
            _TQD = null;
            _Kzdj = null;
            _Bhchd = 0;
        }

        /// <summary>
        /// Scalars and strings are written as named attributes and nested objects as named child
        /// values. XMLDecode looks each one up under the same key, so renaming a key on only one
        /// side loses that field on a round trip.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXmlAttrValue(node, "GrpId", _GrpId);
            WriteXmlAttrValue(node, "Name", _Name);
            WriteXMLValue(node, "Entity", _Entity);
            WriteXmlAttrValue(node, "SubType", _SubType);
            WriteXMLValue(node, "Gjmx", _Gjmx);
            WriteXmlAttrValue(node, "Group", _Group);
            WriteXmlAttrValue(node, "Material", _Material);
            WriteXMLValue(node, "Methods", _Methods);
            WriteXMLValue(node, "DefMeths", _DefMeths);
            WriteXMLValue(node, "BiaoZhu", _BiaoZhu);
            WriteXmlAttrValue(node, "Memo", _Memo);
            WriteXMLValue(node, "Values", _Values);

            WriteXmlAttrValue(node, "Count", _Count);
            WriteXmlAttrValue(node, "ShapTag", _ShapTag);
            WriteXmlAttrValue(node, "RelativeId", _RelativeId);
            WriteXmlAttrValue(node, "MeshTag", _MeshTag);
            WriteXmlAttrValue(node, "Position", _Position);
            WriteXmlAttrValue(node, "UDefType", _UDefType);
            WriteXmlAttrValue(node, "TQD", _TQD);
            WriteXmlAttrValue(node, "Kzdj", _Kzdj);
            WriteXmlAttrValue(node, "Bhchd", _Bhchd);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXmlAttrValue(node, "GrpId", ref _GrpId);
            ReadXmlAttrValue(node, "Name", ref _Name);
            ReadXMLValue(node, "Entity", _Entity);
            ReadXmlAttrValue(node, "SubType", ref _SubType);
            ReadXMLValue(node, "Gjmx", _Gjmx);
            ReadXmlAttrValue(node, "Group", ref _Group);
            ReadXmlAttrValue(node, "Material", ref _Material);
            ReadXMLValue(node, "Methods", _Methods);
            ReadXMLValue(node, "DefMeths", _DefMeths);
            ReadXMLValue(node, "BiaoZhu", _BiaoZhu);
            ReadXmlAttrValue(node, "Memo", ref _Memo);
            ReadXMLValue(node, "Values", _Values);

            ReadXmlAttrValue(node, "Count", ref _Count);
            ReadXmlAttrValue(node, "ShapTag", ref _ShapTag);
            ReadXmlAttrValue(node, "RelativeId", ref _RelativeId);
            ReadXmlAttrValue(node, "MeshTag", ref _MeshTag);
            ReadXmlAttrValue(node, "Position", ref _Position);
            ReadXmlAttrValue(node, "UDefType", ref _UDefType);
            ReadXmlAttrValue(node, "TQD", ref _TQD);
            ReadXmlAttrValue(node, "Kzdj", ref _Kzdj);
            ReadXmlAttrValue(node, "Bhchd", ref _Bhchd);
        }

        /// <summary>
        /// Nested objects are copied into the existing instances with AssignFrom rather than by
        /// sharing references (the entity is first made of the source's kind); strings and
        /// numbers are copied directly. A source of another type copies only the base fields.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GrpElement a = sou as GrpElement;
            if (a != null)
            {
                _GrpId = a._GrpId;
                _Name = a._Name;
                // Activator.CreateInstance with just a type needs a public parameterless
                // constructor on the source entity's class, or it throws MissingMethodException.
                if (a._Entity != null && _Entity.GetType() != a._Entity.GetType())
                    _Entity = (Entity)Activator.CreateInstance(a._Entity.GetType());
                _Entity.AssignFrom(a._Entity);
                _SubType = a._SubType;
                _Gjmx.AssignFrom(a._Gjmx);
                _Group = a._Group;
                _Material = a._Material;
                _Methods.AssignFrom(a._Methods);
                _DefMeths.AssignFrom(a._DefMeths);
                _BiaoZhu.AssignFrom(a._BiaoZhu);
                _Memo = a._Memo;
                _Values.AssignFrom(a._Values);

                _Count = a._Count;
                _ShapTag = a._ShapTag;
                _RelativeId = a._RelativeId;
                _MeshTag = a._MeshTag;
                _Position = a._Position;
                _UDefType = a._UDefType;
                _TQD = a._TQD;
                _Kzdj = a._Kzdj;
                _Bhchd = a._Bhchd;
            }
        }

        /// <summary>
        /// The binary layout is positional: values are written in this exact order with no names or
        /// tags. LoadFromStream must read the same fields in the same order and with the same
        /// types. Inserting, removing or retyping a field changes the layout, and streams written
        /// earlier will then be read out of step.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _GrpId);
            BinSerial.WriteToStream(stream, _Name);
            // Entity and BiaoZhu go through Primary.WriteToStreamEx, unlike the other nested
            // objects. Their readers produce a new object instead of filling the current one, so
            // each writer and reader must stay paired.
            Primary.WriteToStreamEx(stream, _Entity);
            BinSerial.WriteToStream(stream, _SubType);
            BinSerial.WriteToStream(stream, _Gjmx);
            BinSerial.WriteToStream(stream, _Group);
            BinSerial.WriteToStream(stream, _Material);
            BinSerial.WriteToStream(stream, _Methods);
            BinSerial.WriteToStream(stream, _DefMeths);
            Primary.WriteToStreamEx(stream, _BiaoZhu);
            BinSerial.WriteToStream(stream, _Memo);
            BinSerial.WriteToStream(stream, _Values);

            BinSerial.WriteToStream(stream, _Count);
            BinSerial.WriteToStream(stream, _ShapTag);
            BinSerial.WriteToStream(stream, _RelativeId);
            BinSerial.WriteToStream(stream, _MeshTag);
            BinSerial.WriteToStream(stream, _Position);
            BinSerial.WriteToStream(stream, _UDefType);
            BinSerial.WriteToStream(stream, _TQD);
            BinSerial.WriteToStream(stream, _Kzdj);
            BinSerial.WriteToStream(stream, _Bhchd);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _GrpId);
            BinSerial.ReadFromStream(stream, ref _Name);
            // The local is typed DataPacket because a ref argument must match the parameter type
            // exactly, so _Entity cannot be passed directly. If the object read is not an Entity,
            // the cast throws InvalidCastException; a null reference passes the cast.
            DataPacket p = null; //造成自动类型转换
            Primary.ReadFromStreamExNull(stream, ref p);
            _Entity  = (Entity)p;
            BinSerial.ReadFromStream(stream, ref _SubType);
            BinSerial.ReadFromStream(stream, _Gjmx);
            BinSerial.ReadFromStream(stream, ref _Group);
            BinSerial.ReadFromStream(stream, ref _Material);
            BinSerial.ReadFromStream(stream, _Methods);
            BinSerial.ReadFromStream(stream, _DefMeths);
            // Same pattern as for the entity, using the non-Null reader variant. A result that is
            // not an EntityCollection fails the cast.
            DataPacket b = null; //造成自动类型转换
            Primary.ReadFromStreamEx(stream, ref b);
            _BiaoZhu = (EntityCollection)b;
            BinSerial.ReadFromStream(stream, ref _Memo);
            BinSerial.ReadFromStream(stream, _Values);

            // The scalars follow the nested objects. Their byte widths come from the BinSerial
            // overload chosen by each field's declared type (int or double), so changing a field's
            // type changes how many bytes are read.
            BinSerial.ReadFromStream(stream, ref _Count);
            BinSerial.ReadFromStream(stream, ref _ShapTag);
            BinSerial.ReadFromStream(stream, ref _RelativeId);
            BinSerial.ReadFromStream(stream, ref _MeshTag);
            BinSerial.ReadFromStream(stream, ref _Position);
            BinSerial.ReadFromStream(stream, ref _UDefType);
            BinSerial.ReadFromStream(stream, ref _TQD);
            BinSerial.ReadFromStream(stream, ref _Kzdj);
            BinSerial.ReadFromStream(stream, ref _Bhchd);
        }

        #region 类内帮助函数
        /// <summary>
        /// Each helper forwards unchanged to the matching Primary overload. Because they are
        /// members of GrpElement, code in this class and its subclasses can call the point
        /// overloads by simple name.
        /// </summary>
        public static void WriteToStream(Stream stream, Point2D[] val)
        {
            Primary.WriteToStream(stream, val);
        }

        public static void ReadFromStream(Stream stream, out Point2D [] val)
        {
            Primary.ReadFromStream(stream, out val);
        }

        public static void WriteToStream(Stream stream, Point2D val)
        {
            Primary.WriteToStream(stream, val);
        }

        public static void ReadFromStream(Stream stream, out Point2D  val)
        {
            Primary.ReadFromStream(stream, out val);
        }

        public static void WriteToStream(Stream stream, Point3D val)
        {
            Primary.WriteToStream(stream, val);
        }

        public static void ReadFromStream(Stream stream, out Point3D val)
        {
            Primary.ReadFromStream(stream, out val);
        }

        /// <summary>
        /// 写 Point2D,形成 <mc V='sdfdfd' Z='‘顶点’ />
        /// </summary>
        /// <param name="node">节点：包含 mc,V,Z
        ///     mc:Property的名称
        ///     V：值
        ///     Z：注释
        /// </param>
        /// <param name="mc">名称</param>
        /// <param name="val">值</param>
        public static void WriteXMLValue(XmlNode node, string mc, Point2D val)
        {
            Primary.WriteXMLValue(node, mc, val);
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point2D val)
        {
            Primary.ReadXMLValue(node, mc, ref val);
        }

        public static void WriteXMLValue(XmlNode node, string mc, Point2D[] val)
        {
            Primary.WriteXMLValue(node, mc, val);
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point2D[] val)
        {
            Primary.ReadXMLValue(node, mc, ref val);
        }

        public static void WriteXMLValue(XmlNode node, string mc, Point3D val)
        {
            Primary.WriteXMLValue(node, mc, val);
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point3D val)
        {
            Primary.ReadXMLValue(node, mc, ref val);
        }

        /// <summary>
        /// 根据高度表达式计算出高度数值
        /// </summary>
        /// <param name="expr"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public double CalcHeight(String expr, FloorInfo info)
        {
            // The expression value is multiplied by 1000, e.g. "3.2" gives 3200; floor variables
            // are substituted in metres, so they come back in mm along with the rest.
            return CalcValue(expr, info, 1000);  //高度转成mm
        }

        /// <summary>
        /// 计算层高，mm
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        protected double GetFloorHeight(FloorInfo info)
        {
            // Used directly as the floor height. GetVarValue divides it by 1000 before putting it
            // into an expression. The caller must pass a non-null info, as GetVarValue checks
            // before calling.
            double ret = info.CenterGap;
            return ret;
        }

        /// <summary>
        /// 计算层底标高，mm
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        protected double GetFloorBottomHeight(FloorInfo info)
        {
            // Used directly as the floor bottom height. Like GetFloorHeight it is not virtual, so
            // subclasses change floor variables by overriding GetVarValue.
            double ret = info.BaseGap;
            return ret;
        }

        /// <summary>
        /// 获取一个表达式的数值
        /// </summary>
        /// <param name="expr">表达式,可以包含已定义的变量名</param>
        /// <param name="info">楼层信息</param>
        /// <param name="factor">将内部单位计算值转换到表达式期望单位的的等效换算系数,默认为1.0</param>
        /// <returns></returns>
        private double CalcValue(String expr, FloorInfo info, double factor = 1.0)
        {
            // An empty translated expression yields 0 without calling the evaluator. Example:
            // "层顶标高-层底标高", with CenterGap 3000, BaseGap 6000 and '-' read as an operator, becomes
            // "9- 6". That evaluates to 3, and with factor 1000 the result is 3000.
            double ret = 0;
            String exp = TransExpr(expr, info);
            if (!String.IsNullOrEmpty(exp))
            {
                ret = CalcExp(exp);
                ret = ret * factor;
            }
            return ret;
        }

        /// <summary>
        /// 获取变量的字符串数值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        protected virtual string GetVarValue(string name, FloorInfo info)
        {
            // Virtual, so subclasses can supply extra variables. Floor values are formatted with
            // Convert.ToString, which uses the current culture's number format, and the text is
            // put straight into the expression.
            string ret = String.Empty;
            if (info != null)   // 如果有层信息，先取用层信息
            {
                if (name == GrpElement.FloorTopHeightStr)
                {
                    // Floor top is floor height plus floor bottom, in metres, e.g. a floor height
                    // of 3000 over a bottom of 6000 gives 9.
                    ret = Convert.ToString((GetFloorHeight(info) + GetFloorBottomHeight(info)) / 1000);
                }
                else if (name == GrpElement.FloorBottomHeightStr)
                {
                    ret = Convert.ToString(GetFloorBottomHeight(info) / 1000);
                }
                else if (name == GrpElement.FloorHeightStr)
                {
                    ret = Convert.ToString(GetFloorHeight(info) / 1000); ;
                }
            }
            double v;
            string s;
            // Runs only when the floor lookup gave nothing: no info, a name that is not a floor
            // variable, or a floor value formatted as empty. If Values does not know the name
            // either, the result stays empty.
            if (String.IsNullOrEmpty(ret) && Values.GetValue(name, out v, out s))
            {
                // A parameter whose numeric value equals zero is returned as empty, which
                // TransExpr then writes as "0"; otherwise its Value as text (s is its Expr).
                if (MathEx.IsEqual(v, 0))
                    ret = "";
                else
                    ret = Convert.ToString(v);

            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the expression word by word from the Parser. Strings are requoted, identifiers
        /// are replaced by their values, operators get a trailing space, and any other word kind is
        /// copied as is. End, Nothing, Error and Exp all stop the loop, so the remaining input is
        /// dropped and only the text built so far is returned.
        /// </summary>
        private string TransExpr(String expr, FloorInfo info)
        {
            String ret = String.Empty;
            Parser p = new Parser();
            StringBuilder eb = new StringBuilder();
            p.Buf = expr;
            bool bStop;
            do
            {
                bStop = false;
                WordType t = p.GetWord();
                switch (t)
                {
                    case WordType.End:
                    case WordType.Nothing:
                        bStop = true;
                        break;
                    case WordType.Error: //错误了，以这个为准了
                        bStop = true;
                        break;
                    case WordType.String:
                        // AsString gives the string word's content, which is wrapped again in
                        // double quotes for the evaluator.
                        String strc = p.AsString;
                        eb.Append('"');
                        eb.Append(strc);
                        eb.Append('"');
                        break;
                    case WordType.Identifer:
                        // An identifier whose value is missing or empty, including a parameter
                        // whose value is zero, is written as 0. This keeps the expression
                        // syntactically complete.
                        String sv = GetVarValue(p.AsString, info);
                        if (String.IsNullOrEmpty(sv))
                            eb.Append("0");   // 没有赋值的变量当成0处理
                        else
                            eb.Append(sv);
                        break;
                    case WordType.Operator:
                        String fc = p.AsString;
                        eb.Append(fc);
                        eb.Append(" ");
                        break;
                    case WordType.Exp: //解析表达式
                        bStop = true;
                        break;
                    default:  //其他类型的，直接接上
                        String xc = p.AsString;
                        eb.Append(xc);
                        break;
                }
            } while (!bStop);
            ret = eb.ToString();
            return ret;
        }

        private double CalcExp(String expr)
        {
            object r=null;
            Express.CalExpress(expr, ref r);
            return Convert.ToDouble(r);
        }
        #endregion

    }

    /// <summary>
    /// Adds a rotation angle and a transform matrix to GrpElement. Each override calls the base
    /// first, so these two fields always come after all GrpElement fields in the stream and are
    /// applied after them in AssignFrom. Assigning from a plain GrpElement copies only the base
    /// fields and leaves Angle and TransMat unchanged.
    /// </summary>
    public class GoujDotBase : GrpElement
    {
        private Double _Angle=0;
        /// <summary>
        /// 节点转角
        /// </summary>
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        /// <summary>
        /// Filled in place by XMLDecode, AssignFrom and LoadFromStream, in the same way as the base
        /// class's nested objects. Only the setter replaces it.
        /// </summary>
        private Mat33 _TransMat = new Mat33();
        /// <summary>
        /// 变换矩阵
        /// </summary>
        public Mat33 TransMat
        {
            get { return _TransMat; }
            set { _TransMat = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _Angle = 0;
            _TransMat.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Angle has no XmlAttrib marker and is written through WriteXMLValue, unlike the base
            // scalars, which are written as attributes. XMLDecode reads it back through the
            // matching ReadXMLValue.
            WriteXMLValue(node, "Angle", _Angle);
            WriteXMLValue(node, "TransMat", _TransMat);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Angle", ref _Angle);
            ReadXMLValue(node, "TransMat", _TransMat);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujDotBase a = sou as GoujDotBase;
            if (a != null)
            {
                _Angle = a._Angle;
                _TransMat.AssignFrom(a._TransMat);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // Positional like the base layout: Angle, then the matrix, directly after the last
            // base field. LoadFromStream must read them in the same order.
            BinSerial.WriteToStream(stream, _Angle);
            BinSerial.WriteToStream(stream, _TransMat);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Angle);
            BinSerial.ReadFromStream(stream, _TransMat);
        }
    }
}
