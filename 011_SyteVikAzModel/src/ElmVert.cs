/*
 * Describes vertical runs in the model: a bridge placed as a block reference and a pipe placed as
 * a circle. Each gives a plan position plus two end heights, from which the 3D end points of a
 * vertical segment are built. The bridge writes its heights to XML, and its heights and two flags
 * to binary streams; it reads each flag back only for streams of a recent enough load version. It
 * gets its cross-section width and height by normalizing its block name into a "width*height"
 * string and parsing the two numbers.
 */
using System;
using System.IO;
using System.Xml;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 垂直方向的桥架
    /// </summary>
    public class ElmVertBridge : ModelElement
    {
        /// <summary>
        /// Heights of the two ends; they become the Z of GetStartPoint3D and GetEndPoint3D.
        /// </summary>
        double _StartHi, _EndHi;
        bool _ConnectPdx, _IsDj;

        public double StartHi
        {
            get { return _StartHi; }
            set { _StartHi = value; }
        }
        public double EndHi
        {
            get { return _EndHi; }
            set { _EndHi = value; }
        }
        
        public bool ConnectPdx
        {
            get { return _ConnectPdx; }
            set { _ConnectPdx = value; }
        }
        public bool IsDj
        {
            get { return _IsDj; }
            set { _IsDj = value; }
        }

        /// <summary>
        /// 清除(清除后保留对象并恢复初始状态)
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _StartHi = 0;
            _EndHi = 0;
        }
        /// <summary>
        /// 编码到XML节点
        /// </summary>
        /// <param name="node">经过数据编码的XML节点</param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "StartHi", _StartHi);
            WriteXMLValue(node, "EndHi", _EndHi);
        }
        /// <summary>
        /// 从XML节点解码
        /// </summary>
        /// <param name="node">包含序列化数据的XML节点</param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node,"StartHi",ref _StartHi);
            ReadXMLValue(node,"EndHi",ref _EndHi);
        }
        /// <summary>
        /// 从sou给本对象传送数据
        /// </summary>
        /// <param name="sou">源对象</param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ElmVertBridge el = sou as ElmVertBridge;
            if(el != null)
            {
                _StartHi=el._StartHi;
                _EndHi=el._EndHi;
                _ConnectPdx = el._ConnectPdx;
                _IsDj = el._IsDj;
            }
        }
        /// <summary>
        /// 保存到流
        /// </summary>
        /// <param name="stream">输出流</param>
        public override void SaveToStream(Stream stream)
        {
            // LoadFromStream reads these four values back in this order, so the order cannot
            // change without breaking saved streams.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _StartHi);
            BinSerial.WriteToStream(stream, _EndHi);
            BinSerial.WriteToStream(stream, _ConnectPdx);
            BinSerial.WriteToStream(stream, _IsDj);
        }
        /// <summary>
        ///    从流加载
        /// </summary>
        /// <param name="stream">数据流</param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _StartHi);
            BinSerial.ReadFromStream(stream, ref _EndHi);
            // Streams with a load version below 1033 hold no ConnectPdx, and those below 1034 hold
            // no IsDj; a flag that is skipped keeps the value it had before loading.
            if (this.LoadVersion >= 1033)
            {
                BinSerial.ReadFromStream(stream, ref _ConnectPdx);
            }
            if (this.LoadVersion >= 1034)
            {
                BinSerial.ReadFromStream(stream, ref _IsDj);
            }
        }
        /// <summary>
        /// Needs InnerEntity to be a BlockReference; otherwise the as cast yields null and both
        /// accessors throw NullReferenceException.
        /// </summary>
        public Point2D Position
        {
            get
            {
                BlockReference br = this.InnerEntity as BlockReference;
                return br.Position;
            }
            set
            {
                BlockReference br = this.InnerEntity as BlockReference;
                br.Position = value;
            }
        }
        /// <summary>
        /// X and Y come from Position and Z from StartHi; e.g. Position (10, 20) and StartHi 3.5
        /// give (10, 20, 3.5).
        /// </summary>
        public Point3D GetStartPoint3D()
        {
            Point3D pt = new Point3D(this.Position.X, this.Position.Y, this.StartHi);
            return pt;
        }
        public Point3D GetEndPoint3D()
        {
            Point3D pt = new Point3D(this.Position.X, this.Position.Y, this.EndHi);
            return pt;
        }
        /// <summary>
        /// Sizes come from BlockName, not from geometry: a block named "200x100" gives width 200
        /// and height 100.
        /// </summary>
        public double GetWidth()
        {
            return GetWidthByText(this.BlockName);
        }
        public double GetHeight()
        {
            return GetHeightByText(this.BlockName);
        }
        public static double GetWidthByText(string bz)
        {
            double R=0;
            bz= TrnasBzTextGg(bz);
            int P = bz.IndexOf('*');
            if (P > -1)
            {
                R = Convert.ToDouble(bz.Substring(0, P));
            }
            else
            {
                R = Convert.ToDouble(bz);
            }
            return R;
        }
        /// <summary>
        /// A missing second number is not an error here: "200" or "200x" (normalized to "200*")
        /// gives 0.
        /// </summary>
        public static double GetHeightByText(string bz)
        {
            double R = 0;
            bz = TrnasBzTextGg(bz);
            int P = bz.IndexOf('*');
            if (P > -1 && P + 1 < bz.Length)
            {
                R = Convert.ToDouble(bz.Substring(P + 1, bz.Length - P - 1));
            }
            return R;
        }
        /// <summary>
        /// 将标注转成宽高的标准
        /// </summary>
        /// <param name="BzText">原始标准字符串</param>
        public static string TrnasBzTextGg(string BzText)
        {
            // One spare slot is needed: a zero followed by a nonzero digit in the first number
            // writes both '*' and the digit for one input character. This happens at most once,
            // and every other character writes at most one.
            char[] CZ = new char[BzText.Length + 1];
            //当前状态
            //0->输入第一个数字中;1->已插入分隔符;2->输入第二个数字中;3->第一个数字中已出现0
            int state = 0;
            //已输入字符长度
            int Pos = 0;
            char K;
            // Leading non-digits are skipped, and the first non-digit after the first number
            // becomes '*'. Further non-digits before the second number are dropped, and a
            // non-digit inside the second number ends the scan; e.g. "200 x 100mm" yields
            // "200*100".
            foreach (char c in BzText)
            {
                K = c;
                if (state == 0)
                {
                    if ('0' <= K && K <= '9')   {
                        Pos++;
                        CZ[Pos - 1] = K;
                        if (K == '0')
                        {
                            state = 3;
                        }
                    }
                    else if (Pos > 0)
                    {
                        Pos++;
                        CZ[Pos - 1] = '*';
                        state = 1;
                    }
                }
                else if (state == 1)
                {
                    if ('0' <= K && K <= '9')   {
                        Pos++;
                        CZ[Pos - 1] = K;
                        state = 2;
                    }
                }
                else if (state == 3)
                {
                    // After a zero in the first number, a digit 1–9 starts the second number
                    // without any separator, so "200100" becomes "200*100" and "105" becomes
                    // "10*5".
                    if (K == '0')   {
                        Pos++;
                        CZ[Pos - 1] = K;
                    }
                    else if ('1' <= K && K <= '9')   {
                        Pos++;
                        CZ[Pos - 1] = '*';
                        Pos++;
                        CZ[Pos - 1] = K;
                        state = 1;
                    }
                    else if (Pos > 0)   {
                        Pos++;
                        CZ[Pos - 1] = '*';
                        state = 1;
                    }
                }
                else
                {
                    if (!('0' <= K && K <= '9'))
                    {
                        break;
                    }
                    Pos++;
                    CZ[Pos - 1] = K;
                    state = 2;
                }
            }
            return new string(CZ, 0, Pos);
        }
    }
    public class ElmVertFg:ElmVertBridge
    {
    }
    /// <summary>
    /// Offers the same segment interface as ElmVertBridge, but the plan position is the center of
    /// the Circle in InnerEntity, which must be a Circle, and StartHi and EndHi are inherited from
    /// ElmPipeBase.
    /// </summary>
    public class ElmVertPipe : ElmPipeBase
    {
        public Point2D Position
        {
            get
            {
                Circle c = this.InnerEntity as Circle;
                return c.Center;
            }
            set
            {
                Circle c = this.InnerEntity as Circle;
                c.Center = value;
            }
        }
        public Point3D GetStartPoint3D()
        {
            Point3D pt = new Point3D(this.Position.X, this.Position.Y, this.StartHi);
            return pt;
        }
        public Point3D GetEndPoint3D()
        {
            Point3D pt = new Point3D(this.Position.X, this.Position.Y, this.EndHi);
            return pt;
        }
    }
}
