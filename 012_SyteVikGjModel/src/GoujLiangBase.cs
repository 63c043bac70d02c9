/*
 * Three data classes for structural members: a beam base class over GoujLineBase, a derived
 * foundation beam, and a separate class on basis_JSKbase. Each one clears, copies, and saves or
 * loads its fields to XML and to a binary stream. Every override calls the base version first,
 * then handles its own fields, so a derived class's data always follows its base data. The beam
 * base class also works out span geometry. A span's start or end point comes from the matching
 * sub-entity of Entity. Its elevation is interpolated by path length between the beam's start and
 * end top heights, and section sizes are parsed from a per-span text field.
 */
using System;
using System.Linq;
using System.Xml;
using SyteVik.Data;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 构件梁基础类
    /// </summary>
    public class GoujLiangBase : GoujLineBase
    {
        #region 成员变量
        string _Jglx;               //结构类型
        /// <summary>
        /// _Jm and the other settings and list objects are created once here. Clear and AssignFrom
        /// reset or fill them in place and never replace them, so a reference taken from a property
        /// stays tied to this beam unless a property setter swaps the instance.
        /// </summary>
        RebarJoint _Jm = new RebarJoint();  //截面类型
        /// <summary>
        /// Also used by GetLiangWidthAndHeight as the fallback height for both ends when a span's
        /// section text can't be parsed.
        /// </summary>
        double _Height;             //梁高或壁厚

        string _TopHeight;        //梁顶绝对标高
        string _Gujin;              //钢筋信息
        string _TcjS;  //梁负筋(上部筋) 一级筋
        string _TcjX;  //梁下部钢筋
        string _Lj;                 //箍筋
        string _Cmj;      //侧面筋
        GjCalcSetL _CalcSettings = new GjCalcSetL();
        GjNodeSetL _NodeSettings = new GjNodeSetL();
        /// <summary>
        /// One record per span. Its Count bounds the span index accepted by GetKuaStartPt3D and
        /// GetKuaEndPt3D. Items are cast to GjcsLiangRec to read HStart, HEnd and Jm.
        /// </summary>
        LiangGjcsList _Gjcsb = new LiangGjcsList();   //各段构件参数表
        string _ManualKs;           //手动分跨数
        QtGujinList _QtGujin = new QtGujinList(); //异型梁其他钢筋
        bool _IsAutoFK = false;       //是否自动分跨
        bool _IsXK = false;              //是否悬空
        Point2D _KhBj = new Point2D();
        double _LJZJ_Min350 = 0.0;
        double _LJZJ_Max350 = 0.0;
        double _LiangWid = 0.0; //混凝土梁类型梁宽度
        #endregion
        #region property
        /// <summary>
        /// Property names don't always match the fields they expose, and the XML keys follow the
        /// fields: StartSupport is stored as "TcjS", EndSupport as "TcjX", RouteLength as "Lj",
        /// CoverMaterial as "Cmj", StartPoint as "KhBj", and MaxAnchorLength350 as "LJZJ_Max350".
        /// </summary>
        public string StructureKind
        {
            get { return _Jglx; }
            set { _Jglx = value; }
        }
        public RebarJoint JmData
        {
            get { return _Jm; }
            set { _Jm = value; }
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }
        public string Gujin
        {
            get { return _Gujin; }
            set { _Gujin = value; }
        }
        public string StartSupport  //梁负筋(上部筋) 一级筋
        {
            get { return _TcjS; }
            set { _TcjS = value; }
        }
        public string EndSupport   //梁下部钢筋
        {
            get { return _TcjX; }
            set { _TcjX = value; }
        }
        public string RouteLength
        {
            get { return _Lj; }
            set { _Lj = value; }
        }
        public string CoverMaterial
        {
            get { return _Cmj; }
            set { _Cmj = value; }
        }
        public GjCalcSetL CalcSettings
        {
            get { return _CalcSettings; }
            set { _CalcSettings = value; }
        }
        public GjNodeSetL NodeSettings
        {
            get { return _NodeSettings; }
            set { _NodeSettings = value; }
        }
        public LiangGjcsList SegmentRecords   //各段构件参数表
        {
            get { return _Gjcsb; }
            set { _Gjcsb = value; }
        }
        public string ManualKs   //手动分跨数
        {
            get { return _ManualKs; }
            set { _ManualKs = value; }
        }
        public QtGujinList OtherStirrups  //异型梁其他钢筋
        {
            get { return _QtGujin; }
            set { _QtGujin = value; }
        }
        public bool IsAutoFK   //是否自动分跨
        {
            get { return _IsAutoFK; }
            set { _IsAutoFK = value; }
        }
        public bool IsXk   //是否悬空
        {
            get { return _IsXK; }
            set { _IsXK = value; }
        }
        public Point2D StartPoint
        {
            get { return _KhBj; }
            set { _KhBj = value; }
        }
        public double LJZJ_Min350
        {
            get { return _LJZJ_Min350; }
            set { _LJZJ_Min350 = value; }
        }
        public double MaxAnchorLength350
        {
            get { return _LJZJ_Max350; }
            set { _LJZJ_Max350 = value; }
        }
        public double LiangWid
        {
            get { return _LiangWid; }
            set { _LiangWid = value; }
        }
        #endregion
        /// <summary>
        /// Resets to the empty state: strings become null, numbers 0.0, flags false, and each owned
        /// object is cleared in place rather than recreated.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Jglx = null;
            _Jm.Clear();
            _Height = 0.0;

            _TopHeight = null;
            _Gujin = null;
            _TcjS = null;
            _TcjX = null;
            _Lj = null;
            _Cmj = null;
            _CalcSettings.Clear();
            _NodeSettings.Clear();
            _Gjcsb.Clear();
            _ManualKs = null;
            _QtGujin.Clear();

            _IsAutoFK = false;
            _IsXK = false;
            _KhBj.Clear();
            _LJZJ_Min350 = 0.0;
            _LJZJ_Max350 = 0.0;
            _LiangWid = 0.0;
        }
        /// <summary>
        /// XMLDecode reads back the same key strings, so a key renamed in one method has to be
        /// renamed in the other, or that field stops round-tripping.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jglx", _Jglx);
            DataPacket.WriteXMLValue(node, "Jm", _Jm);
            DataPacket.WriteXMLValue(node, "Height", _Height);

            DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
            DataPacket.WriteXMLValue(node, "Gujin", _Gujin);
            DataPacket.WriteXMLValue(node, "TcjS", _TcjS);
            DataPacket.WriteXMLValue(node, "TcjX", _TcjX);
            DataPacket.WriteXMLValue(node, "Lj", _Lj);
            DataPacket.WriteXMLValue(node, "Cmj", _Cmj);
            DataPacket.WriteXMLValue(node, "CalcSettings", _CalcSettings);
            DataPacket.WriteXMLValue(node, "NodeSettings", _NodeSettings);
            DataPacket.WriteXMLValue(node, "Gjcsb", _Gjcsb);
            DataPacket.WriteXMLValue(node, "ManualKs", _ManualKs);
            DataPacket.WriteXMLValue(node, "QtGujin", _QtGujin);
            DataPacket.WriteXMLValue(node, "IsAutoFK", _IsAutoFK);
            DataPacket.WriteXMLValue(node, "IsXK", _IsXK);
            // The point goes through GrpElement's XML helpers rather than DataPacket's, and
            // XMLDecode reads it with the matching GrpElement reader.
            GrpElement.WriteXMLValue(node, "KhBj", _KhBj);
            DataPacket.WriteXMLValue(node, "LJZJ_Min350", _LJZJ_Min350);
            DataPacket.WriteXMLValue(node, "LJZJ_Max350", _LJZJ_Max350);
            DataPacket.WriteXMLValue(node, "LiangWid", _LiangWid);
        }
        /// <summary>
        /// Object fields are passed without ref and filled in place. Value and string fields are
        /// passed by ref so the reader can overwrite them.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Jglx", ref _Jglx);
            DataPacket.ReadXMLValue(node, "Jm", _Jm);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
            DataPacket.ReadXMLValue(node, "Gujin", ref _Gujin);
            DataPacket.ReadXMLValue(node, "TcjS", ref _TcjS);
            DataPacket.ReadXMLValue(node, "TcjX", ref _TcjX);
            DataPacket.ReadXMLValue(node, "Lj", ref _Lj);
            DataPacket.ReadXMLValue(node, "Cmj", ref _Cmj);
            DataPacket.ReadXMLValue(node, "CalcSettings", _CalcSettings);
            DataPacket.ReadXMLValue(node, "NodeSettings", _NodeSettings);
            DataPacket.ReadXMLValue(node, "Gjcsb", _Gjcsb);
            DataPacket.ReadXMLValue(node, "ManualKs", ref _ManualKs);
            DataPacket.ReadXMLValue(node, "QtGujin", _QtGujin);

            DataPacket.ReadXMLValue(node, "IsAutoFK", ref _IsAutoFK);
            DataPacket.ReadXMLValue(node, "IsXK", ref _IsXK);
            GrpElement.ReadXMLValue(node, "KhBj", ref _KhBj);
            DataPacket.ReadXMLValue(node, "LJZJ_Min350", ref _LJZJ_Min350);
            DataPacket.ReadXMLValue(node, "LJZJ_Max350", ref _LJZJ_Max350);
            DataPacket.ReadXMLValue(node, "LiangWid", ref _LiangWid);
        }
        /// <summary>
        /// The base fields are always copied. This class's fields are copied only when sou is a
        /// GoujLiangBase or a subclass; for any other packet they keep their current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujLiangBase s = sou as GoujLiangBase;
            if (s != null)
            {
                _Jglx = s._Jglx;
                _Jm.AssignFrom(s._Jm);
                _Height = s._Height;
                _TopHeight = s._TopHeight;
                _Gujin = s._Gujin;
                _TcjS = s._TcjS;
                _TcjX = s._TcjX;
                _Lj = s._Lj;
                _Cmj = s._Cmj;
                _CalcSettings.AssignFrom(s._CalcSettings);
                _NodeSettings.AssignFrom(s._NodeSettings);
                _Gjcsb.AssignFrom(s._Gjcsb);
                _ManualKs = s._ManualKs;
                _QtGujin.AssignFrom(s._QtGujin);
                _IsAutoFK = s._IsAutoFK;
                _IsXK = s._IsXK;
                // The point is taken by plain assignment, unlike the nested settings objects,
                // which are copied into this instance's own objects with AssignFrom.
                _KhBj = s._KhBj;
                _LJZJ_Min350 = s._LJZJ_Min350;
                _LJZJ_Max350 = s._LJZJ_Max350;
                _LiangWid = s._LiangWid;
            }
        }
        /// <summary>
        /// The binary layout is positional: base data first, then these fields in this exact order.
        /// LoadFromStream must read the same fields, with the same types, in the same sequence. A
        /// new field has to be added at the same position in both methods, and derived classes
        /// write their data after all of this.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Jglx);
            BinSerial.WriteToStream(stream, _Jm);
            BinSerial.WriteToStream(stream, _Height);

            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _Gujin);
            BinSerial.WriteToStream(stream, _TcjS);
            BinSerial.WriteToStream(stream, _TcjX);
            BinSerial.WriteToStream(stream, _Lj);
            BinSerial.WriteToStream(stream, _Cmj);
            BinSerial.WriteToStream(stream, _CalcSettings);
            BinSerial.WriteToStream(stream, _NodeSettings);
            BinSerial.WriteToStream(stream, _Gjcsb);
            BinSerial.WriteToStream(stream, _ManualKs);
            BinSerial.WriteToStream(stream, _QtGujin);

            BinSerial.WriteToStream(stream, _IsAutoFK);
            BinSerial.WriteToStream(stream, _IsXK);
            // Written with GrpElement's stream helper and read back in LoadFromStream by the
            // point's own LoadFromStream.
            GrpElement.WriteToStream(stream, _KhBj);
            BinSerial.WriteToStream(stream, _LJZJ_Min350);
            BinSerial.WriteToStream(stream, _LJZJ_Max350);
            BinSerial.WriteToStream(stream, _LiangWid);
        }
        /// <summary>
        /// Reads in the same order SaveToStream wrote. Object fields are filled in place and the
        /// rest are overwritten by ref.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Jglx);
            BinSerial.ReadFromStream(stream, _Jm);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _Gujin);
            BinSerial.ReadFromStream(stream, ref _TcjS);
            BinSerial.ReadFromStream(stream, ref _TcjX);
            BinSerial.ReadFromStream(stream, ref _Lj);
            BinSerial.ReadFromStream(stream, ref _Cmj);
            BinSerial.ReadFromStream(stream, _CalcSettings);
            BinSerial.ReadFromStream(stream, _NodeSettings);
            BinSerial.ReadFromStream(stream, _Gjcsb);
            BinSerial.ReadFromStream(stream, ref _ManualKs);
            BinSerial.ReadFromStream(stream, _QtGujin);

            BinSerial.ReadFromStream(stream, ref _IsAutoFK);
            BinSerial.ReadFromStream(stream, ref _IsXK);
            _KhBj.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _LJZJ_Min350);
            BinSerial.ReadFromStream(stream, ref _LJZJ_Max350);
            BinSerial.ReadFromStream(stream, ref _LiangWid);
        }

        /// <summary>
        /// 按实际位置 取得某一跨的起始坐标(如果是顶标高的话，z坐标表示的是梁顶的绝对高程)
        /// </summary>
        /// <param name="KuaNum"></param>
        /// <param name="Pt3D"></param>
        /// <returns></returns>
        public bool GetKuaStartPt3D(int KuaNum, FloorInfo info, out Point3D Pt3D)
        {
            // The span index is checked against the segment-record count, not against GetKS. An
            // index outside 0..Count-1 returns false with a default point.
            bool getOk = false;
            Pt3D = new Point3D();
            if (KuaNum >= 0 && KuaNum < _Gjcsb.Count)
            {
                // For a beam whose Entity is not a PolyLine, GetSegs returns the whole entity for
                // any index, so every span starts at the line's start point.
                Entity seg = GetSegs(KuaNum);
                Point2D startPt = seg.GetEntityStartPoint();

                // 得到每跨的标高
                double topHeight = GetKuaTopHeight(KuaNum, true, info);

                Pt3D = new Point3D(startPt.X, startPt.Y, topHeight);
                getOk = true;
            }
            return getOk;
        }
        /// <summary>
        /// 按实际位置 取得某一跨的终止坐标(如果是顶标高的话，z坐标表示的是梁顶的绝对高程)
        /// </summary>
        /// <param name="KuaNum"></param>
        /// <param name="Pt3D"></param>
        /// <returns></returns>
        public bool GetKuaEndPt3D(int KuaNum, FloorInfo info, out Point3D Pt3D)
        {
            bool getOk = false;
            Pt3D = new Point3D();
            if (KuaNum >= 0 && KuaNum < _Gjcsb.Count)
            {
                // Same index rule as the start-point method. The z value comes from the
                // interpolation with isBegin false, which is the elevation where this span ends.
                Entity seg = GetSegs(KuaNum);
                Point2D endPt = seg.GetEntityEndPoint();

                // 得到每跨的标高
                double topHeight = GetKuaTopHeight(KuaNum, false, info);

                Pt3D = new Point3D(endPt.X, endPt.Y, topHeight);
                getOk = true;
            }
            return getOk;
        }


        /// <summary>
        /// 得到每跨梁的标高
        /// </summary>
        /// <param name="kuaNum"></param>
        /// <param name="isBegin"></param>
        /// <returns></returns>
        private double GetLiangTopHeight(int KuaNum, bool isBegin, FloorInfo info)
        {
            double topHeight = 0.0;
            if (isBegin)
            {
                // 起点
                string hn = (SegmentRecords[KuaNum] as GjcsLiangRec).HStart;
                if (!String.IsNullOrEmpty(hn))
                {
                    // The start offset is added to the whole beam's start top height, not to this
                    // span's interpolated elevation.
                    topHeight = ComputeStartTopHeight(info) + Convert.ToDouble(hn);
                }
                else
                {
                    topHeight = GetKuaTopHeight(KuaNum, true, info);
                }
            }
            else
            {
                // 终点
                string hn = (SegmentRecords[KuaNum] as GjcsLiangRec).HEnd;
                if (!String.IsNullOrEmpty(hn))
                {
                    // Likewise, the end offset is added to the whole beam's end top height.
                    topHeight = ComputeEndTopHeight(info) + Convert.ToDouble(hn);
                }
                else
                {
                    topHeight = GetKuaTopHeight(KuaNum, false, info);
                }
            }
            return topHeight;
        }
        /// <summary>
        /// 计算每一跨的顶标高
        /// </summary>
        /// <param name="KuaNum">第几跨</param>
        /// <param name="isBegin">是取每段的首标高还是末标高(true:首标高 false:末标高)</param>
        /// <returns></returns>
        private double GetKuaTopHeight(int KuaNum, bool isBegin, FloorInfo info)
        {
            // Linear interpolation by path length. For example, take a start of 3.0, an end of 3.6
            // and segment lengths 2, 3 and 5. The end of span 0 then gets 3.0 + 2/10 × 0.6 = 3.12.
            // If the start is 3.6 and the end 3.0, s becomes 8 and the result is 3.0 + 8/10 × 0.6
            // = 3.48.
            double topHeight = 0.0;
            //梁的首标高 = 梁顶高 + 标高状态 + 返标高
            double beginTopheight = ComputeStartTopHeight(info);
            //梁的末标高 = 梁顶高 + 标高状态 + 返标高
            double endTopHeight   = ComputeEndTopHeight(info);
            topHeight = beginTopheight;
            // A level beam has the same height everywhere, so the path walk is skipped.
            if (MathEx.IsEqual(beginTopheight, endTopHeight))
            {
                return topHeight;
            }
            double height = Math.Abs(beginTopheight - endTopHeight); //首末标高高度差
            // The start of span k is the end of span k-1, so a start query looks one segment back.
            // Span 0's start gives -1, which selects the beam's start height below.
            int kuaNum = KuaNum - 1;
            if (!isBegin)
            {
                //取后面一跨的首标高,相当于当前跨的末标高
                kuaNum = KuaNum;
            }
            // Both the loop and the branches below use the sub-entity count, not the span-record
            // count.
            int ks = GetKS(); //多段线总段数
            double length = 0.0;  //多段线的总长度
            double s = 0.0;    //多段线当前线段到线首的长度(路程法)
            // length becomes the total path length. s becomes the distance from the path start to
            // the end of segment kuaNum. If kuaNum is not a valid segment index, s stays 0.
            for (int i = 0; i < ks; i++)
            {
                length += GetSegs(i).Len();
                if (i == kuaNum)
                    s = length;
            }
            // The two path ends return the stored heights directly, without computing a ratio.
            if (kuaNum == -1)
            {
                //取梁的首标高
                topHeight = beginTopheight;
            }
            else if (kuaNum == ks - 1)
            {
                //取梁的末标高
                topHeight = endTopHeight;
            }
            else
            {
                // When the beam falls toward its end, the distance is measured from the far end
                // instead, so the value still rises from the lower end toward the higher one.
                if (beginTopheight > endTopHeight)
                {
                    //线的总长度 - 线段的路程--即为此跨的一个点到另一点的路程 
                    s = length - s;
                }
                // (begin + end − height) / 2 equals the lower of the two heights. The result is
                // that lower height plus the fraction s/length of the height difference; with s =
                // 5, length = 10, 3.0 and 3.6 it is 3.0 + 0.3 = 3.3.
                topHeight = s / length * height + (beginTopheight + endTopHeight - height) / 2;
            }
            return topHeight;
        }
        /// <summary>
        /// 取得某一跨的子图元
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private Entity GetSegs(int n)
        {
            // n is not checked here; the public callers guard the span index. An item that is not
            // an Entity comes back as null from the as-cast.
            if (Entity is PolyLine)
            {
                return (((PolyLine)Entity).EntityList[n] as Entity);
            }
            else
            {
                return Entity;
            }
        }
        private int GetKS()
        {
            // A single line counts as one segment, so interpolation on it only ever hits the start
            // or end branch.
            if (Entity is PolyLine)
            {
                return ((PolyLine)Entity).EntityList.Count;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 考虑标高状态和返标高
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private double ComputeStartTopHeight(FloorInfo info)
        {
            // Both ends go through CalcHeight with the same floor info, so the start and end
            // values used in the interpolation are computed the same way.
            return CalcHeight(StartTopHeight, info);
        }
        private double ComputeEndTopHeight(FloorInfo info)
        {
            return CalcHeight(EndTopHeight, info);
        }

        public void GetLiangWidthAndHeight(int kuaNum, out double bWidth, out double bHeight, out double eWidth, out double eHeight)
        {
            // Reads the span's section text. If it is empty, or its start part has no '*', both
            // ends fall back to this beam's Width and Height. The record must be a GjcsLiangRec
            // and kuaNum a valid record index.
            string djm = (this.SegmentRecords[kuaNum] as GjcsLiangRec).Jm;
            if (String.IsNullOrEmpty(djm) || !GetWidthAndHeight(djm, out bWidth, out bHeight, out eWidth, out eHeight))
            {
                bWidth = this.Width;
                bHeight = this.Height;
                eWidth = this.Width;
                eHeight = this.Height;
            }
            else if (kuaNum == 0)
            {
                //首尾尺寸不一样的梁如果修改第一跨的宽度和高度则反向
                MathEx.Swap<double>(ref bWidth, ref eWidth);
                MathEx.Swap<double>(ref bHeight, ref eHeight);
            }
        }
        /// <summary>
        /// 梁混凝土梁剖面尺寸处理
        /// </summary>
        /// <param name="jm"></param>
        /// <param name="bWidth"></param>
        /// <param name="bHeight"></param>
        /// <param name="eWidth"></param>
        /// <param name="eHeight"></param>
        /// <returns></returns>
        private bool GetWidthAndHeight(string jm, out double bWidth, out double bHeight, out double eWidth, out double eHeight)
        {
            // Accepted forms are "W*H" for a constant section, "W*H/W2*H2" for separate end sizes,
            // and "W*H/H2", where the end keeps width W. The result is true only when the start
            // part contains '*'.
            bool ok = false;
            bWidth = 0.0;
            bHeight = 0.0;
            eWidth = 0.0;
            eHeight = 0.0;
            // 判空
            if (string.IsNullOrEmpty(jm))
            {
                return false;
            }
            // Only the first '/' splits the text. Everything after it becomes the end part.
            int ind = jm.IndexOf('/');
            string jm_b = "";
            string jm_e = "";
            if (ind == -1)
            {
                jm_b = jm;
            }
            else
            {
                jm_b = jm.Substring(0, ind);
                jm_e = jm.Substring(ind + 1, jm.Length - ind - 1);
            }
            // Without a '*' in the start part nothing is parsed, and the method returns false with
            // all four outputs at 0.0.
            int st = jm_b.IndexOf('*');
            if (st > -1)
            {
                // 首
                string jm_w = jm_b.Substring(0, st);
                string jm_h = jm_b.Substring(st + 1, jm_b.Length - st - 1);
                bWidth = Convert.ToDouble(jm_w);
                bHeight = Convert.ToDouble(jm_h);
                ok = true;
                if (ind > -1)
                {
                    // 尾
                    st = jm_e.IndexOf('*');
                    if (st > -1)
                    {
                        jm_w = jm_e.Substring(0, st);
                        jm_h = jm_e.Substring(st + 1, jm_e.Length - st - 1);
                        eWidth = Convert.ToDouble(jm_w);
                        eHeight = Convert.ToDouble(jm_h);
                    }
                    else
                    {
                        // An end part without '*' is a height only. For example, "250*500/400"
                        // gives an end of 250 wide and 400 high.
                        jm_h = jm_e;
                        eWidth = bWidth;
                        eHeight = Convert.ToDouble(jm_h);
                    }
                }
                else
                {
                    // With no '/', the section is the same at both ends.
                    eWidth = bWidth;
                    eHeight = bHeight;
                }
            }
            return ok;
        }
    }

    /// <summary>
    /// 基础平法梁类( 3.1.基础之 3.1.1.二次布置梁[Prfb:9102],*3.1.2.承台梁[Prfb:9103])
    /// </summary>
    public class GoujBasisLiang : GoujLiangBase
    {
        /// <summary>
        /// This class's extra settings objects are owned and reset in place, like the base class's.
        /// All overrides below append these four fields after the complete GoujLiangBase data.
        /// </summary>
        basis_LiangNodeset _NodeSettingsJc = new basis_LiangNodeset();  //二级定制
        RebarCalcSettingsCompact _CalcSettingsJc = new RebarCalcSettingsCompact();

        double _ZTMThickness;   //垫层底标高厚度
        string _ZTMHeight;   //垫层

        public GoujBasisLiang()
        {

        }
        #region property 
        public basis_LiangNodeset NodeSettingsJc
        {
            get { return _NodeSettingsJc; }
            set { _NodeSettingsJc = value; }
        }
        public RebarCalcSettingsCompact CalcSettingsJc
        {
            get { return _CalcSettingsJc; }
            set { _CalcSettingsJc = value; }
        }
        public double ZTMThickness
        {
            get { return _ZTMThickness; }
            set { _ZTMThickness = value; }
        }
        /// <summary>
        /// Exposes _ZTMHeight, which is stored under the key "ZTMHeight".
        /// </summary>
        public string TopLayerHeight
        {
            get { return _ZTMHeight; }
            set { _ZTMHeight = value; }
        }
        #endregion
        #region object override 
        /// <summary>
        /// The base fields are cleared first, then these four fields are reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _NodeSettingsJc.Clear();
            _CalcSettingsJc.Clear();

            _ZTMThickness = 0.0;
            _ZTMHeight = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "NodeSettingsJc", _NodeSettingsJc);
            DataPacket.WriteXMLValue(node, "CalcSettingsJc", _CalcSettingsJc);

            DataPacket.WriteXMLValue(node, "ZTMThickness", _ZTMThickness);
            DataPacket.WriteXMLValue(node, "ZTMHeight", _ZTMHeight);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "NodeSettingsJc", _NodeSettingsJc);
            DataPacket.ReadXMLValue(node, "CalcSettingsJc", _CalcSettingsJc);

            DataPacket.ReadXMLValue(node, "ZTMThickness", ref _ZTMThickness);
            DataPacket.ReadXMLValue(node, "ZTMHeight", ref _ZTMHeight);
        }
        /// <summary>
        /// As in the base class, these fields are copied only when sou is a GoujBasisLiang;
        /// otherwise only the base part is copied.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujBasisLiang s = sou as GoujBasisLiang;
            if (s != null)
            {
                _NodeSettingsJc.AssignFrom(s._NodeSettingsJc);
                _CalcSettingsJc.AssignFrom(s._CalcSettingsJc);

                _ZTMThickness = s._ZTMThickness;
                _ZTMHeight = s._ZTMHeight;
            }
        }
        /// <summary>
        /// These fields come after everything GoujLiangBase wrote, so LoadFromStream reads them
        /// only after base.LoadFromStream has consumed the base data.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _NodeSettingsJc);
            BinSerial.WriteToStream(stream, _CalcSettingsJc);

            BinSerial.WriteToStream(stream, _ZTMThickness);
            BinSerial.WriteToStream(stream, _ZTMHeight);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _NodeSettingsJc);
            BinSerial.ReadFromStream(stream, _CalcSettingsJc);

            BinSerial.ReadFromStream(stream, ref _ZTMThickness);
            BinSerial.ReadFromStream(stream, ref _ZTMHeight);
        }
        #endregion
    }

    /// <summary>
    /// 基础平法板类
    /// </summary>
    public class GoujBasis_BXZD : basis_JSKbase
    {
        /// <summary>
        /// This class derives from basis_JSKbase, not from the beam classes. It adds one owned
        /// settings object that is cleared, copied and serialized in place after the base data.
        /// </summary>
        BXZD_NodeSet _BXZDNodeSetting = new BXZD_NodeSet(); //变厚坐垫结点构造类

        public GoujBasis_BXZD()
        {

        }
        public BXZD_NodeSet BXZDNodeSetting
        {
            get { return _BXZDNodeSetting; }
            set { _BXZDNodeSetting = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _BXZDNodeSetting.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The cast to DataPacket picks the DataPacket overload of WriteXMLValue at compile
            // time. XMLDecode uses the same cast for the reader.
            DataPacket.WriteXMLValue(node, "BXZDNodeSetting", (DataPacket)_BXZDNodeSetting);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "BXZDNodeSetting", (DataPacket)_BXZDNodeSetting);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujBasis_BXZD s = sou as GoujBasis_BXZD;
            if (s != null)
            {
                _BXZDNodeSetting.AssignFrom(s._BXZDNodeSetting);
            }
        }
        /// <summary>
        /// This field is written after the base data, and LoadFromStream reads it back in that same
        /// position.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _BXZDNodeSetting);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _BXZDNodeSetting);
        }
    }
}
