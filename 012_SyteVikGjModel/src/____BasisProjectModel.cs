/*
 * Holds plain data records that each extend a base data class and keep their own fields in step
 * with it through five overrides. Clear resets the fields, XMLEncode and XMLDecode map them to
 * named values on an XmlNode, and AssignFrom copies them from another instance. SaveToStream and
 * LoadFromStream write and read them in sequence. Every override calls the base version first, so
 * base fields always come before a subclass's own fields in the binary layout. basis_Tiaoji also
 * owns nested list and settings objects that it creates once in its constructor and then clears,
 * copies and fills in place, while Annotation adds a direction point and an integer to MText, and
 * the many empty classes after it inherit that behaviour unchanged.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;
using SyteVik.Graph;
using SyteVik.GjModel;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Eight string fields, all null until they are set or loaded; each property is a plain wrapper
    /// with no validation, so any string, including null or empty, is stored exactly as given.
    /// </summary>
    public class basis_LiangNodeset_WsgzNode:GoujianPara
    {
        private string _M2_1;
        /// <summary>
        /// The property name differs from the XML key "M2_1", which follows the field name;
        /// renaming the property leaves stored data readable, but changing a key string breaks
        /// reading data written with the old key.
        /// </summary>
        public string FirstM2Value
        {
            get { return _M2_1; }
            set { _M2_1 = value; }
        }
        private string _M2_2;
        public string SecondM2Value
        {
            get { return _M2_2; }
            set { _M2_2 = value; }
        }
        private string _M2_3;
        public string ThirdM2Value
        {
            get { return _M2_3; }
            set { _M2_3 = value; }
        }
        private string _Lae;
        public string LateralAxis
        {
            get { return _Lae; }
            set { _Lae = value; }
        }
        private string _U_FBGJ;
        public string UpperFaceCode
        {
            get { return _U_FBGJ; }
            set { _U_FBGJ = value; }
        }
        private string _Wzcd;
        public string PositionCode
        {
            get { return _Wzcd; }
            set { _Wzcd = value; }
        }
        /// <summary>
        /// Held as a string like every other field here, so no numeric parsing or range check
        /// happens in this class.
        /// </summary>
        private string _MaxValue;
        public string MaxValue
        {
            get { return _MaxValue; }
            set { _MaxValue = value; }
        }
        private string _JC_DJCD;
        public string JcGradeCode
        {
            get { return _JC_DJCD; }
            set { _JC_DJCD = value; }
        }
        /// <summary>
        /// Base fields are reset first, then every own field returns to null, which is also its
        /// value in a freshly constructed instance.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _M2_1 = null;
            _M2_2 = null;
            _M2_3 = null;
            _Lae = null;
            _U_FBGJ = null;
            _Wzcd = null;
            _MaxValue = null;
            _JC_DJCD=null;
        }
        #region "XML节点操作"
        /// <summary>
        /// Each value is stored under its field name without the leading underscore; XMLDecode must
        /// use the same eight names for a round trip to restore them.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "M2_1", _M2_1);
            WriteXMLValue(node, "M2_2", _M2_2);
            WriteXMLValue(node, "M2_3", _M2_3);
            WriteXMLValue(node, "Lae", _Lae);
            WriteXMLValue(node, "U_FBGJ", _U_FBGJ);
            WriteXMLValue(node, "Wzcd", _Wzcd);
            WriteXMLValue(node, "MaxValue", _MaxValue);
            WriteXMLValue(node, "JC_DJCD", _JC_DJCD);
        }
        /// <summary>
        /// Reads the same eight keys that XMLEncode writes, after the base part has been decoded
        /// from the same node.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "M2_1", ref _M2_1);
            ReadXMLValue(node, "M2_2", ref _M2_2);
            ReadXMLValue(node, "M2_3", ref _M2_3);
            ReadXMLValue(node, "Lae", ref _Lae);
            ReadXMLValue(node, "U_FBGJ", ref _U_FBGJ);
            ReadXMLValue(node, "Wzcd", ref _Wzcd);
            ReadXMLValue(node, "MaxValue", ref _MaxValue);
            ReadXMLValue(node , "JC_DJCD",ref _JC_DJCD  );
        }
        #endregion
        #region "对象赋值"
        /// <summary>
        /// The base part is copied from any DataPacket, but the eight strings are copied only when
        /// sou is this type or a subclass of it; for any other type they keep their current values.
        /// Assigning a new string to a field later does not affect the other object.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_LiangNodeset_WsgzNode aa = sou as basis_LiangNodeset_WsgzNode;
            if (aa != null)
            {
                _M2_1 = aa._M2_1;
                _M2_2 = aa._M2_2;
                _M2_3 = aa._M2_3;
                _Lae = aa._Lae;
                _U_FBGJ = aa._U_FBGJ;
                _Wzcd = aa._Wzcd;
                _MaxValue = aa._MaxValue;
                _JC_DJCD = aa._JC_DJCD;
            }
        }
        #endregion
        #region "二进制操作"
        /// <summary>
        /// The binary layout is positional: base data, then these eight strings in exactly this
        /// order. LoadFromStream reads them in the same order, so adding, removing or reordering a
        /// write without the matching read shifts every later value, and data saved before such a
        /// change no longer loads correctly.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, _M2_1);
            WriteToStream(stream, _M2_2);
            WriteToStream(stream, _M2_3);
            WriteToStream(stream, _Lae);
            WriteToStream(stream, _U_FBGJ);
            WriteToStream(stream, _Wzcd);
            WriteToStream(stream, _MaxValue);
            WriteToStream(stream, _JC_DJCD);
        }
        /// <summary>
        /// Must mirror SaveToStream field for field; each ref call overwrites the field with the
        /// next value taken from the stream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, ref _M2_1);
            ReadFromStream(stream, ref _M2_2);
            ReadFromStream(stream, ref _M2_3);
            ReadFromStream(stream, ref _Lae);
            ReadFromStream(stream, ref _U_FBGJ);
            ReadFromStream(stream, ref _Wzcd);
            ReadFromStream(stream, ref _MaxValue);
            ReadFromStream(stream, ref _JC_DJCD);
        }
        #endregion
    }
    /// <summary>
    /// Follows the same pattern as the previous class with four string fields, and the same rule
    /// ties the order of writes in SaveToStream to the reads in LoadFromStream.
    /// </summary>
    public class basis_LiangNodeset_WwsgzNode:GoujianPara
    {
        private string _M2_1stT;
        public string FirstEndTop
        {
            get { return _M2_1stT; }
            set { _M2_1stT = value; }
        }
        private string _M2_1stB;
        public string FirstEndBottom
        {
            get { return _M2_1stB; }
            set { _M2_1stB = value; }
        }
        private string _M2_2edT;
        public string SecondEndTop
        {
            get { return _M2_2edT; }
            set { _M2_2edT = value; }
        }
        private string _M2_2edB;
        public string SecondEndBottom
        {
            get { return _M2_2edB; }
            set { _M2_2edB = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _M2_1stT = null;
            _M2_1stB = null;
            _M2_2edT = null;
            _M2_2edB = null;
        }
        #region "XML节点操作"
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "M2_1stT", _M2_1stT);
            WriteXMLValue(node, "M2_1stB", _M2_1stB);
            WriteXMLValue(node, "M2_2edT", _M2_2edT);
            WriteXMLValue(node, "M2_2edB", _M2_2edB);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "M2_1stT", ref _M2_1stT);
            ReadXMLValue(node, "M2_1stB", ref _M2_1stB);
            ReadXMLValue(node, "M2_2edT", ref _M2_2edT);
            ReadXMLValue(node, "M2_2edB", ref _M2_2edB);
        }
        #endregion
        #region "对象赋值"
        /// <summary>
        /// If sou is not of this type, only the base part is copied and the four strings keep their
        /// current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_LiangNodeset_WwsgzNode aa = sou as basis_LiangNodeset_WwsgzNode;
            if (aa != null)
            {
                _M2_1stT = aa._M2_1stT;
                _M2_1stB = aa._M2_1stB;
                _M2_2edT = aa._M2_2edT;
                _M2_2edB = aa._M2_2edB;
            }
        }
        #endregion
        #region "二进制操作"
        /// <summary>
        /// After the base data the stream holds M2_1stT, M2_1stB, M2_2edT and M2_2edB in that
        /// sequence, and LoadFromStream reads them back in the same sequence.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, _M2_1stT);
            WriteToStream(stream, _M2_1stB);
            WriteToStream(stream, _M2_2edT);
            WriteToStream(stream, _M2_2edB);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, ref _M2_1stT);
            ReadFromStream(stream, ref _M2_1stB);
            ReadFromStream(stream, ref _M2_2edT);
            ReadFromStream(stream, ref _M2_2edB);
        }
        #endregion
    }
    /// <summary>
    /// Mixes plain values (strings, a bool, a double) with four owned objects: the JM list, the two
    /// settings objects and the QtGj list. None of Clear, AssignFrom, XMLDecode or LoadFromStream
    /// replaces an owned object; they clear it, copy into it or fill the existing instance.
    /// </summary>
    public class basis_Tiaoji : GoujLineBase
    {
        /// <summary>
        /// Heights and references in this class are strings; nothing here parses or validates them.
        /// </summary>
        private string _BottomHeight;
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        private string _BottomGj;
        public string BottomGj
        {
            get { return _BottomGj; }
            set { _BottomGj = value; }
        }

        private string _TopGj;
        public string TopGj
        {
            get { return _TopGj; }
            set { _TopGj = value; }
        }

        /// <summary>
        /// The public setter replaces the list instance that the persistence methods work on; Clear
        /// and AssignFrom call methods on it directly, so it must stay non-null.
        /// </summary>
        private JMTjdataList _JM ;
        public JMTjdataList Items
        {
            get { return _JM; }
            set { _JM = value; }
        }
        private string _Memo;

        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }


        /// <summary>
        /// Creating the four owned objects here lets Clear, AssignFrom and the decode and load
        /// methods use them without null checks. The strings start as null, the bool as false and
        /// the double as 0.
        /// </summary>
        public basis_Tiaoji()
        {
            _JM= new JMTjdataList();
            _clacSettings= new basis_HntTJCalcSet();
            _nodeSettings = new basis_HntTJNodeSet();
            _QtGj= new QtGujinList();
        }

        private string _BottomGjY;
        public string BottomGjY
        {
            get { return _BottomGjY; }
            set { _BottomGjY = value; }
        }


        /// <summary>
        /// The property name TopComponentY differs from the key "TopGjY" used in XML and stream
        /// data.
        /// </summary>
        private string _TopGjY;
        public string TopComponentY
        {
            get { return _TopGjY; }
            set { _TopGjY = value; }
        }

        private string _Mdj;
        public string DesignCode
        {
            get { return _Mdj; }
            set { _Mdj = value; }
        }
        private bool _IsJs_09;
        /// <summary>
        /// 是否根据2009计算
        /// </summary>
        public bool IsCalculated
        {
            get { return _IsJs_09; }
            set { _IsJs_09 = value; }
        }
        /// <summary>
        /// 构件计算设置
        /// </summary>
        private basis_HntTJCalcSet _clacSettings;
        public basis_HntTJCalcSet clacSettings
        {
            get { return _clacSettings; }
            set { _clacSettings = value; }
        }
        private basis_HntTJNodeSet _nodeSettings;
        /// <summary>
        ///构件拓扑设置 
        /// </summary>
        public basis_HntTJNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }

        /// <summary>
        /// Unlike the string-typed heights this is a double, so Clear resets it to 0 rather than
        /// null.
        /// </summary>
        private double _ZTMThickness;
        public double ZTMThickness
        {
            get { return _ZTMThickness; }
            set { _ZTMThickness = value; }
        }
        private string _ZTMHeight;
        public string ZtmHeight
        {
            get { return _ZTMHeight; }
            set { _ZTMHeight = value; }
        }
        private QtGujinList _QtGj;
        public QtGujinList OtherComponents
        {
            get { return _QtGj; }
            set { _QtGj = value; }
        }
        /// <summary>
        /// Owned objects are emptied through their own Clear instead of being set to null, so the
        /// references stay usable afterwards; the bool and the double return to false and 0.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _BottomHeight = null;
            _BottomGj = null;
            _TopGj = null;
            _JM.Clear();
            _Memo = null;
            _BottomGjY = null;
            _TopGjY = null;
            _Mdj = null;
            _IsJs_09 = false;
            _clacSettings.Clear();
            _nodeSettings.Clear();
            _ZTMThickness = 0;
            _ZTMHeight = null;
            _QtGj.Clear();
        }
        #region "XML节点操作"
        /// <summary>
        /// Plain values and the four owned objects share one naming scheme, with each key equal to
        /// its field name without the underscore.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "BottomHeight", _BottomHeight);
            WriteXMLValue(node, "BottomGj", _BottomGj);
            WriteXMLValue(node, "TopGj", _TopGj);
            WriteXMLValue(node, "JM", _JM);
            WriteXMLValue(node, "Memo", _Memo);
            WriteXMLValue(node, "BottomGjY", _BottomGjY);
            WriteXMLValue(node, "TopGjY", _TopGjY);
            WriteXMLValue(node, "Mdj", _Mdj);
            WriteXMLValue(node, "IsJs_09", _IsJs_09);
            WriteXMLValue(node, "clacSettings", _clacSettings);
            WriteXMLValue(node, "nodeSettings", _nodeSettings);
            WriteXMLValue(node, "ZTMThickness", _ZTMThickness);
            WriteXMLValue(node, "ZTMHeight", _ZTMHeight);
            WriteXMLValue(node, "QtGj", _QtGj);
        }
        /// <summary>
        /// The owned objects are passed without ref, so the fields keep pointing at the same
        /// instances after decoding, while the plain values are replaced through ref.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            ReadXMLValue(node, "BottomGj", ref _BottomGj);
            ReadXMLValue(node, "TopGj", ref _TopGj);
            ReadXMLValue(node, "JM", _JM);
            ReadXMLValue(node,  "Memo",ref _Memo  );
            ReadXMLValue(node, "BottomGjY", ref _BottomGjY);
            ReadXMLValue(node, "TopGjY", ref _TopGjY);
            ReadXMLValue(node, "Mdj", ref _Mdj);
            ReadXMLValue(node, "IsJs_09", ref _IsJs_09);
            ReadXMLValue(node, "clacSettings", _clacSettings);
            ReadXMLValue(node, "nodeSettings", _nodeSettings);
            ReadXMLValue(node,  "ZTMThickness",ref _ZTMThickness);
            ReadXMLValue(node, "ZTMHeight", ref _ZTMHeight);
            ReadXMLValue(node, "QtGj", _QtGj);
        }
        #endregion
        #region "对象赋值"
        /// <summary>
        /// Plain fields take the source's values, but the owned objects are copied through their
        /// own AssignFrom, so this instance keeps its own list and settings objects instead of
        /// sharing the source's. If sou is not a basis_Tiaoji, only the base part changes.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_Tiaoji aa = sou as basis_Tiaoji;
            if (aa != null)
            {
                _BottomHeight = aa._BottomHeight;
                _BottomGj = aa._BottomGj;
                _TopGj = aa._TopGj;
                _JM.AssignFrom(aa._JM);
                _Memo=aa._Memo  ;
                _BottomGjY = aa._BottomGjY;
                _TopGjY = aa._TopGjY;
                _Mdj = aa._Mdj;
                _IsJs_09 = aa._IsJs_09;
                _clacSettings.AssignFrom(aa._clacSettings);
                _nodeSettings.AssignFrom(aa._nodeSettings);
                _ZTMThickness = aa._ZTMThickness;
                _ZTMHeight=aa._ZTMHeight  ;
                _QtGj.AssignFrom(aa._QtGj);
            }
        }
        #endregion

        #region "二进制操作"
        /// <summary>
        /// Fourteen items follow the base data in this order, which differs from the declaration
        /// order, with the nested objects written at their positions. LoadFromStream must read the
        /// same fourteen items in the same order, so any change here needs the matching change
        /// there.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, _BottomHeight);
            WriteToStream(stream, _BottomGj);
            WriteToStream(stream, _TopGj);
            WriteToStream(stream, _JM);
            WriteToStream(stream, _Memo);
            WriteToStream(stream, _BottomGjY);
            WriteToStream(stream, _TopGjY);
            WriteToStream(stream, _Mdj);
            WriteToStream(stream, _IsJs_09);
            WriteToStream(stream, _clacSettings);
            WriteToStream(stream, _nodeSettings);
            WriteToStream(stream, _ZTMThickness);
            WriteToStream(stream, _ZTMHeight);
            WriteToStream(stream, _QtGj);
        }
        /// <summary>
        /// Reads into the existing owned objects without ref, as XMLDecode does, while plain fields
        /// are overwritten through ref.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, ref _BottomHeight);
            ReadFromStream(stream, ref _BottomGj);
            ReadFromStream(stream, ref _TopGj);
            ReadFromStream(stream, _JM);
            ReadFromStream(stream, ref _Memo);
            ReadFromStream(stream, ref _BottomGjY);
            ReadFromStream(stream, ref _TopGjY);
            ReadFromStream(stream, ref _Mdj);
            ReadFromStream(stream, ref _IsJs_09);
            ReadFromStream(stream, _clacSettings);
            ReadFromStream(stream, _nodeSettings);
            ReadFromStream(stream, ref _ZTMThickness);
            ReadFromStream(stream, ref _ZTMHeight);
            ReadFromStream(stream, _QtGj);
        }
        #endregion
    }
    #region "基础标注对象"
    /// <summary>
    /// 标注基类
    /// </summary>
    public class Annotation : MText
    {
        /// <summary>
        /// Starts as a new Point2D so Clear can call Clear on it directly.
        /// </summary>
        private Point2D _Vect= new Point2D();
        /// <summary>
        /// 方向向量
        /// </summary>
        public Point2D Vect
        {
            get { return _Vect; }
            set { _Vect = value; }
        }

        private int _BzPos;
        /// <summary>
        /// 标注的位置
        /// </summary>
        public int BzPos
        {
            get { return _BzPos; }
            set { _BzPos = value; }
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Vect.Clear();
            _BzPos = 0;
        }
        #region "XML节点操作"
        /// <summary>
        /// Vect goes through the Primary helpers, while BzPos is handed to the inherited writer
        /// cast to ByteColor; XMLDecode reads the same two keys, putting BzPos back into the int
        /// field.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            Primary.WriteXMLValue(node, "Vect", _Vect);
            Primary.WriteXMLValue(node , "BzPos",(ByteColor)_BzPos);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            Primary.ReadXMLValue(node, "Vect", ref _Vect);
            ReadXMLValue(node, "BzPos", ref _BzPos);
        }
        #endregion
        #region "对象赋值"
        /// <summary>
        /// The cast is to Annotation, so copying between two different subclasses below, for
        /// example from a ZhuAnnotation into a GlAnnotation, still copies Vect and BzPos. _Vect
        /// takes the source's value by plain assignment.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Annotation hc = sou as Annotation;
            if (hc != null)
            {
                _Vect = hc._Vect;
                _BzPos = hc._BzPos;
            }
        }
        #endregion
        #region "二进制操作"
        /// <summary>
        /// The stream holds the base data, then Vect written through the Primary helper, then
        /// BzPos, and LoadFromStream reads them in that order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            Primary.WriteToStream(stream, _Vect);
            WriteToStream(stream, _BzPos);
        }
        /// <summary>
        /// Because _Vect is passed with out, the helper must assign it, so after loading _Vect
        /// holds whatever value the helper produced instead of the one created at construction.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            Primary.ReadFromStream(stream, out _Vect);
            ReadFromStream(stream, ref _BzPos);
        }
        #endregion
    }
    /// <summary>
    /// Adds no members: like every empty annotation class that follows, it inherits all state,
    /// clearing, copying and persistence from Annotation and differs from its siblings only by
    /// type.
    /// </summary>
    public class JzAnnotation : Annotation 
    {
    }
    public class YwAnnotation : Annotation
    {
    }

    /// <summary>
    /// 构件标注对象
    /// </summary>
    public class GjAnnotation : Annotation
    {
    }

    /// <summary>
    /// 柱构件标注对象
    /// </summary>
    public class ZhuAnnotation : Annotation
    {
    }
    /// <summary>
    /// 剪力墙标注对象
    /// </summary>
    public class JlWallAnnotation : Annotation
    {
    }
    /// <summary>
    /// 砌体墙标注对象
    /// </summary>
    public class QtWallAnnotation : Annotation
    { }
    public class BwWallAnnotation : Annotation
    {
    }
    public class TiaojiAnnotation : Annotation
    {
    }
    public class ZtjAnnotation : Annotation
    {
    }
    /// <summary>
    /// 独基对象
    /// </summary>
    public class DujiAnnotation : Annotation
    {
    }
    public class LiangBiaoZhu : Annotation
    {
    }
    /// <summary>
    /// 砖垛
    /// </summary>
    public class ZdAnnotation : Annotation
    {
    }
    /// <summary>
    /// 柱帽
    /// </summary>
    public class ZmAnnotation : Annotation
    {
    }
    public class CuShionCupBiaoZhu : Annotation
    {
    }
    public class ZjcAnnotation : Annotation
    {
    }
    public class LxAnnotation : Annotation
    {
    }
    public class McAnnotation : Annotation
    {
    }
    /// <summary>
    /// 洞口
    /// </summary>
    public class HoleBiaoZhu : Annotation
    {
    }
    /// <summary>
    /// 过梁
    /// </summary>
    public class GlAnnotation : Annotation
    {
    }
    public class FlgjAnnotation : Annotation
    {
    }
    public class JskAnnotation : Annotation
    {
    }
    public class JkAnnotation : Annotation
    {
    }
    public class MqAnnotation : Annotation
    {
    }
    public class JcAnnotation : Annotation
    {
    }
    public class BwcAnnotation : Annotation
    {
    }
    public class Stair_FSBiaoZhu : Annotation
    {
    }
    /// <summary>
    /// 梯段
    /// </summary>
    public class HxtdAnnotation : Annotation
    {
    }
    /// <summary>
    /// 梯段
    /// </summary>
    public class ZxtdAnnotation : Annotation
    {
    }
    public class YdAnnotation : Annotation
    {
    }
    public class LgAnnotation : Annotation
    {
    }
    public class LbAnnotation : Annotation
    {
    }
    public class HjdAnnotation : Annotation
    {
    }

    public class FaXAnnotation : Annotation
    {
    }
    public class DcAnnotation : Annotation
    {
    }
    public class WmAnnotation : Annotation
    {
    }
    public class TpAnnotation : Annotation
    {
    }
    public class DdAnnotation : Annotation
    {
    }
    public class QMBaisiBiaoZhu : Annotation
    {
    }
    public class FloorBiaoZhu : Annotation
    {
    }
    public class DllmAnnotation : Annotation
    {
    }
    public class DlzmAnnotation : Annotation
    {
    }
    public class BoardXjAnnotation : Annotation
    {
    }
    public class DkwAnnotation : Annotation
    {
    }
    public class HtAnnotation : Annotation
    {
    }
    public class TyAnnotation : Annotation
    {
    }
    public class PzcdAnnotation : Annotation
    {
    }
    public class AreaBiaoZhu : Annotation
    {
    }
    /// <summary>
    /// 散水
    /// </summary>
    public class SsAnnotation : Annotation
    {
    }
    public class YpAnnotation : Annotation
    {
    }
    public class YtAnnotation : Annotation
    {
    }

    public class TaiJieAnnotation : Annotation
    {
    }
    public class Stair_PTBiaoZhu : Annotation
    {
    }
    public class StairBiaoZhu : Annotation
    {
    }
    public class JcNodeAnnotation : Annotation
    {
    }
    public class FbbpAnnotation : Annotation
    {
    }
    public class FbbjmAnnotation : Annotation
    {
    }
    public class McTcAnnotation : Annotation
    {
    }
    /// <summary>
    /// A new annotation kind that carries no extra data needs only an empty declaration like this
    /// one; one that adds fields must override all five methods and call the base versions first,
    /// as Annotation does, so that its data follows the inherited data.
    /// </summary>
    public class YdyPcAnnotation : Annotation
    {
    }
    #endregion
}
