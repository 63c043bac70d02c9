/*
 * Describes one joint detail as a graph element. It holds a wall thickness, eleven string fields
 * for seismic-joint, deformation-joint, foundation ring-beam, lintel and opening positions and
 * other members, and five nested settings packets. The constructor builds the nested packets.
 * Clear, AssignFrom, both XML methods and both stream methods each handle the GrpElement part
 * first, then the scalar fields, then the packets. Scalars are replaced by value, whereas packets
 * are cleared, copied into or read into in place. The instances made in the constructor therefore
 * stay attached unless a setter swaps them.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
   public class JointDetail : GrpElement
    {
       /// <summary>
       /// Stored as a double, unlike the other detail values, which are strings; Clear sets it to
       /// 0.
       /// </summary>
       private double _Width;

        /// <summary>
        /// 墙厚
        /// </summary>
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
       private string _afbBottomjq;
       /// <summary>
       /// 防震缝下基墙
       /// </summary>
       public string afbBottomjq
       {
           get { return _afbBottomjq; }
           set { _afbBottomjq = value; }
       }
       private string _afbTopjq;
       /// <summary>
       /// 防震缝上基墙
       /// </summary>
       public string afbTopjq
       {
           get { return _afbTopjq; }
           set { _afbTopjq = value; }
       }
       /// <summary>
       /// Held as text, and nothing in this class converts it to a number, so any parsing into a
       /// length happens in the callers.
       /// </summary>
       private string _afbExtL;
       /// <summary>
       /// 防震缝部位外延长度
       /// </summary>
       public string afbExtL
       {
           get { return _afbExtL; }
           set { _afbExtL = value; }
       }
       private string _bSpjq;
       /// <summary>
       /// 变形缝上基墙（变形缝基础圈梁非配筋砖砌体过梁平法）
       /// </summary>
       public string bSpjq
       {
           get { return _bSpjq; }
           set { _bSpjq = value; }
       }
       private string _bExtL;
       /// <summary>
       /// 变形缝部位外延长度
       /// </summary>
       public string bExtL
       {
           get { return _bExtL; }
           set { _bExtL = value; }
       }
       private string _jlqSpjq;
       /// <summary>
       /// 基础圈梁上非配筋砖砌体
       /// </summary>
       public string jlqSpjq
       {
           get { return _jlqSpjq; }
           set { _jlqSpjq = value; }
       }
       private string _jlqExtL;
       /// <summary>
       /// 基础圈梁部位外延长度
       /// </summary>
       public string jlqExtL
       {
           get { return _jlqExtL; }
           set { _jlqExtL = value; }
       }
       private string _lGj;
       /// <summary>
       /// 过梁
       /// </summary>
       public string lGj
       {
           get { return _lGj; }
           set { _lGj = value; }
       }
       private string _lCmj;
       /// <summary>
       /// 窗门洞
       /// </summary>
       public string lCmj
       {
           get { return _lCmj; }
           set { _lCmj = value; }
       }
       private string _lExtL;
       /// <summary>
       /// 门窗洞口部位外延长度
       /// </summary>
       public string lExtL
       {
           get { return _lExtL; }
           set { _lExtL = value; }
       }
       /// <summary>
       /// Others is treated like every other string field in each method, sitting last before the
       /// packets.
       /// </summary>
       private string _Others;
       /// <summary>
       /// 其他构件
       /// </summary>
       public string Others
       {
           get { return _Others; }
           set { _Others = value; }
       }

       /// <summary>
       /// The settings packets below are assigned in the constructor and used directly by Clear,
       /// AssignFrom and both serializers. A value set through any of these properties must
       /// therefore be a non-null instance.
       /// </summary>
       private HjdCalcSet _CalcSettings;
       /// <summary>
       /// 计算参数设置
       /// </summary>
       public HjdCalcSet CalcSettings
       {
           set { _CalcSettings = value; }
           get { return _CalcSettings; }
       }

       private Hjd_FaXing _FaXingSettings;
       /// <summary>
       /// 砖砌体法向拉结筋
       /// </summary>
       public Hjd_FaXing FaXingSettings
       {
           set { _FaXingSettings = value; }
           get { return _FaXingSettings; }
       }

       private BracketPacket _XjbSettings;
       /// <summary>
       /// 斜交墙拉结筋
       /// </summary>
       public BracketPacket XjbSettings
       {
           set { _XjbSettings = value; }
           get { return _XjbSettings; }
       }

       private Hjd_WallBody _WallBodySettings;
       /// <summary>
       /// 非配筋砌体墙
       /// </summary>
       public Hjd_WallBody WallBodySettings
       {
           set { _WallBodySettings = value; }
           get { return _WallBodySettings; }
       }

       private Hjd_Liang _LiangSettings;
       /// <summary>
       /// 冲切或剪切配筋加强法
       /// </summary>
       public Hjd_Liang LiangSettings
       {
           set { _LiangSettings = value; }
           get { return _LiangSettings; }

       }


       /// <summary>
       /// Only the packet fields are created here; Width starts at 0 and the strings at null, the
       /// same state Clear leaves them in.
       /// </summary>
       public JointDetail()
       {  
           _CalcSettings = new HjdCalcSet();
           _FaXingSettings = new Hjd_FaXing();
           _XjbSettings = new BracketPacket();
           _WallBodySettings = new Hjd_WallBody();
           _LiangSettings = new Hjd_Liang();
       }

       public override void Clear()
       {
           // The base part is reset first, then the scalars, then the nested packets, each of
           // which resets its own content in place.
           base.Clear();
           _Width = 0;
           _afbBottomjq = null;
           _afbTopjq = null;
           _afbExtL = null;
           _bSpjq = null;
           _bExtL = null;
           _jlqSpjq = null;
           _jlqExtL = null;
           _lGj = null;
           _lCmj = null;
           _lExtL = null;
           _Others = null;
           // Cleared rather than replaced, so packet references handed out through the properties
           // stay attached to this object.
           _CalcSettings.Clear();
           _FaXingSettings.Clear();
           _XjbSettings.Clear();
           _WallBodySettings.Clear();
           _LiangSettings.Clear();
       }

        public override void XMLEncode(XmlNode node)
        {
            // Each value is written under its field name. XMLDecode reads the same keys, so a key
            // renamed in one method must be renamed in the other.
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "Width", this._Width);
            DataPacket.WriteXMLValue(node, "afbBottomjq", this._afbBottomjq);
            DataPacket.WriteXMLValue(node, "afbTopjq", this._afbTopjq);
            DataPacket.WriteXMLValue(node, "afbExtL", this._afbExtL);
            DataPacket.WriteXMLValue(node, "bSpjq", this._bSpjq);
            DataPacket.WriteXMLValue(node, "bExtL", this._bExtL);
            DataPacket.WriteXMLValue(node, "jlqSpjq", this._jlqSpjq);
            DataPacket.WriteXMLValue(node, "jlqExtL", this._jlqExtL);
            DataPacket.WriteXMLValue(node, "lGj", this._lGj);
            DataPacket.WriteXMLValue(node, "lCmj", this._lCmj);
            DataPacket.WriteXMLValue(node, "lExtL", this._lExtL);
            DataPacket.WriteXMLValue(node, "Others", this._Others);
            DataPacket.WriteXMLValue(node, "CalcSettings", this._CalcSettings);
            DataPacket.WriteXMLValue(node, "FaXingSettings", this._FaXingSettings);
            DataPacket.WriteXMLValue(node, "XjbSettings", this._XjbSettings);
            DataPacket.WriteXMLValue(node, "WallBodySettings", this._WallBodySettings);
            DataPacket.WriteXMLValue(node, "LiangSettings", this._LiangSettings);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // Scalars are passed by ref so the call can overwrite the field; the nested packets
            // below are passed without ref and filled in place.
            DataPacket.ReadXMLValue(node, "Width", ref this._Width);
            DataPacket.ReadXMLValue(node, "afbBottomjq", ref this._afbBottomjq);
            DataPacket.ReadXMLValue(node, "afbTopjq", ref this._afbTopjq);
            DataPacket.ReadXMLValue(node, "afbExtL", ref this._afbExtL);
            DataPacket.ReadXMLValue(node, "bSpjq", ref this._bSpjq);
            DataPacket.ReadXMLValue(node, "bExtL", ref this._bExtL);
            DataPacket.ReadXMLValue(node, "jlqSpjq", ref this._jlqSpjq);
            DataPacket.ReadXMLValue(node, "jlqExtL", ref this._jlqExtL);
            DataPacket.ReadXMLValue(node, "lGj", ref this._lGj);
            DataPacket.ReadXMLValue(node, "lCmj", ref this._lCmj);
            DataPacket.ReadXMLValue(node, "lExtL", ref this._lExtL);
            DataPacket.ReadXMLValue(node, "Others", ref this._Others);
            DataPacket.ReadXMLValue(node, "CalcSettings", this._CalcSettings);
            DataPacket.ReadXMLValue(node, "FaXingSettings", this._FaXingSettings);
            DataPacket.ReadXMLValue(node, "XjbSettings", this._XjbSettings);
            DataPacket.ReadXMLValue(node, "WallBodySettings", this._WallBodySettings);
            DataPacket.ReadXMLValue(node, "LiangSettings", this._LiangSettings);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // When the source is not a JointDetail, only the GrpElement part is copied and every
            // field declared here keeps its current value.
            JointDetail src = sou as JointDetail;
            if (src != null)
            {
                this._Width = src._Width;
                // String references are copied directly; strings are immutable, so later edits to
                // the source never show up here.
                this._afbBottomjq = src._afbBottomjq;
                this._afbTopjq = src._afbTopjq;
                this._afbExtL = src._afbExtL;
                this._bSpjq = src._bSpjq;
                this._bExtL = src._bExtL;
                this._jlqSpjq = src._jlqSpjq;
                this._jlqExtL = src._jlqExtL;
                this._lGj = src._lGj;
                this._lCmj = src._lCmj;
                this._lExtL = src._lExtL;
                this._Others = src._Others;
                // Nested packets are copied into this object's own instances, so it keeps its
                // packet objects rather than pointing at the source's.
                this._CalcSettings.AssignFrom(src._CalcSettings);
                this._FaXingSettings.AssignFrom(src._FaXingSettings);
                this._XjbSettings.AssignFrom(src._XjbSettings);
                this._WallBodySettings.AssignFrom(src._WallBodySettings);
                this._LiangSettings.AssignFrom(src._LiangSettings);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            // The base part goes first, so LoadFromStream, which also calls the base first,
            // consumes it before reading these fields.
            base.SaveToStream(stream);

            // Binary layout: Width, then the eleven strings in declaration order, then the five
            // packets. LoadFromStream reads the identical sequence.
            BinSerial.WriteToStream(stream, this._Width);
            
            BinSerial.WriteToStream(stream, this._afbBottomjq);
            BinSerial.WriteToStream(stream, this._afbTopjq);
            BinSerial.WriteToStream(stream, this._afbExtL);
            BinSerial.WriteToStream(stream, this._bSpjq);
            BinSerial.WriteToStream(stream, this._bExtL);
            BinSerial.WriteToStream(stream, this._jlqSpjq);
            BinSerial.WriteToStream(stream, this._jlqExtL);
            BinSerial.WriteToStream(stream, this._lGj);
            BinSerial.WriteToStream(stream, this._lCmj);
            BinSerial.WriteToStream(stream, this._lExtL);
            BinSerial.WriteToStream(stream, this._Others);
            BinSerial.WriteToStream(stream, this._CalcSettings);
            BinSerial.WriteToStream(stream, this._FaXingSettings);
            BinSerial.WriteToStream(stream, this._XjbSettings);
            BinSerial.WriteToStream(stream, this._WallBodySettings);
            BinSerial.WriteToStream(stream, this._LiangSettings);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            // Must mirror SaveToStream line for line; a missing or swapped read makes each later
            // value come from the wrong bytes.
            BinSerial.ReadFromStream(stream, ref this._Width);
            BinSerial.ReadFromStream(stream, ref this._afbBottomjq);
            BinSerial.ReadFromStream(stream, ref this._afbTopjq);
            BinSerial.ReadFromStream(stream, ref this._afbExtL);
            BinSerial.ReadFromStream(stream, ref this._bSpjq);
            BinSerial.ReadFromStream(stream, ref this._bExtL);
            BinSerial.ReadFromStream(stream, ref this._jlqSpjq);
            BinSerial.ReadFromStream(stream, ref this._jlqExtL);
            BinSerial.ReadFromStream(stream, ref this._lGj);
            BinSerial.ReadFromStream(stream, ref this._lCmj);
            BinSerial.ReadFromStream(stream, ref this._lExtL);
            BinSerial.ReadFromStream(stream, ref this._Others);
            // Packets are read into the existing instances, so they must be non-null before
            // loading.
            BinSerial.ReadFromStream(stream, this._CalcSettings);
            BinSerial.ReadFromStream(stream, this._FaXingSettings);
            BinSerial.ReadFromStream(stream, this._XjbSettings);
            BinSerial.ReadFromStream(stream, this._WallBodySettings);
            BinSerial.ReadFromStream(stream, this._LiangSettings);
        }
    }
}
