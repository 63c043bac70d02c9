/*
 * Describes a bridge element whose size is read from the text in BlockName and whose 3D ends are
 * the inner entity's plan start and end points raised to StartHi and EndHi. TrnasBzTextGg first
 * reduces the size text to digits, an optional '*' and more digits. GetWidthByText then reads the
 * number before that '*' and GetHeightByText the number after it. Clear, XMLEncode/XMLDecode,
 * AssignFrom and SaveToStream/LoadFromStream each call the base version first and then handle the
 * two elevations, so base data always comes before them.
 */
using System;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 桥模型
    /// </summary>
    public class ElmBridge:ModelElement
    {
        #region 私有数据
        /// <summary>
        /// Elevation used as the Z of the start point in GetStartPoint3D; it is 0 after Clear.
        /// </summary>
        private double _StartHi;
        #endregion
        #region 公共属性
        /// <summary>
        /// 起点标高
        /// </summary>
        public double StartHi
        {
            get { return _StartHi; }
            set { _StartHi = value; }
        }
        /// <summary>
        /// Elevation used as the Z of the end point in GetEndPoint3D; it is 0 after Clear.
        /// </summary>
        private double _EndHi;
        /// <summary>
        /// 终点标高
        /// </summary> 
        public double EndHi
        {
            get { return _EndHi; }
            set { _EndHi = value; }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._StartHi = 0;
            this._EndHi = 0;
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // These tag names must stay identical to the ones XMLDecode reads, or the value is not
            // restored on load.
            DataPacket.WriteXMLValue(node, "StartHi", _StartHi);
            DataPacket.WriteXMLValue(node,"EndHi", _EndHi);
        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "StartHi", ref _StartHi);
            DataPacket.ReadXMLValue(node, "EndHi", ref _EndHi);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // When the source is any other DataPacket type, only the base data is copied and both
            // elevations keep their current values.
            ElmBridge cop = sou as ElmBridge;
            if (cop != null)
            {
                this._StartHi = cop._StartHi;
                this._EndHi = cop._EndHi;
            }
        }
        /// <summary>
        /// 存入流中
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // The two elevations follow the base data in this order. LoadFromStream must read them
            // in the same order, or every value read after them is misaligned.
            BinSerial.WriteToStream(stream, this._StartHi);
            BinSerial.WriteToStream(stream, this._EndHi);
        }
        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref this._StartHi);
            BinSerial.ReadFromStream(stream, ref this._EndHi);
        }
        /// <summary>
        /// 取得宽度
        /// </summary>
        /// <returns></returns>
        public double GetWidth()
        {
            // The width comes from BlockName, so a block name of 500X300mm gives 500; the parsing
            // is in GetWidthByText.
            return GetWidthByText(this.BlockName);
        }
        /// <summary>
        /// 取得高度
        /// </summary>
        /// <returns></returns>
        public double GetHeight()
        {
            // The height is the second number in BlockName, for example 300 for 500X300mm.
            return GetHeightByText(this.BlockName);
        }
        /// <summary>
        /// 取得起点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point2D GetStartPoint()
        {
            return this.InnerEntity.GetEntityStartPoint();
        }
        /// <summary>
        /// 取得终点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point2D GetEndPoint()
        {
            return this.InnerEntity.GetEntityEndPoint();
        }
        /// <summary>
        /// 取得起点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point3D GetStartPoint3D()
        {
            Point2D SP = this.GetStartPoint();
            // Keeps X and Y of the entity start and takes Z from StartHi. A start at (10, 20) with
            // StartHi 3.5 gives (10, 20, 3.5).
            return new Point3D(SP.X, SP.Y,this.StartHi);
        }
        /// <summary>
        /// 取得终点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point3D GetEndPoint3D()
        {
            Point2D SP = this.GetEndPoint();
            // Works like GetStartPoint3D, but uses the entity end point and EndHi.
            return new Point3D(SP.X, SP.Y, this.EndHi);
        }
        /// <summary>
        /// 根据标准文本取得宽度
        /// </summary>
        /// <param name="bz"></param>
        /// <returns></returns>
        public static double GetWidthByText(string bz)
        {
            double W = 0.0;
            // After normalization the text is digits, an optional '*' and possibly more digits.
            // For example, 500X300mm becomes 500*300 and DN100 becomes 100.
            bz = TrnasBzTextGg(bz);
            int N = bz.IndexOf('*');
            // A '*' is only written after at least one digit, so N is never 0 here and the left
            // part is never empty.
            if (N > -1)
            {
                W = Convert.ToDouble(bz.Substring(0, N));
            }
            else
            {
                W = Convert.ToDouble(bz);
            }
            return W;
        }
        /// <summary>
        /// 根据标准文本取得高度
        /// </summary>
        /// <param name="bz"></param>
        /// <returns></returns>
        public static double GetHeightByText(string bz)
        {
            double H = 0.0;
            // The text is normalized the same way as for the width, so both methods read from the
            // same digits-star-digits form.
            bz = TrnasBzTextGg(bz);
            int N = bz.IndexOf('*');
            if (N > -1 && N + 1 < bz.Length)
            {
                // This is the part after the separator, so "400*200" gives a height of 200. Text
                // without a separator, or with nothing after it, gives a height of 0.
                H = Convert.ToDouble(bz.Substring(N+1, bz.Length - N - 1));
            }
            return H;
        }
        public static string TrnasBzTextGg(string BzText)
        {
            // The buffer is one longer than the input because the state-3 branch can add two
            // characters for one input character. That branch runs at most once, since states 1
            // and 2 never go back to 0 or 3, so N never exceeds Length + 1. A null BzText fails
            // here on Length.
            char[] C = new char[BzText.Length + 1];
            // States: 0 is reading the first number, 3 means the first number has reached a 0, 1
            // means the separator is written and the second number is awaited, and 2 is reading
            // the second number.
            int status = 0;
            int N = 0;
            foreach (char Cr in BzText)
            {
                //判断当前状态
                if (status == 0)//只有数字
                {
                    if (Cr >= '0' && Cr <= '9') //是数字继续
                    {
                        N++;
                        C[N - 1] = Cr;
                        // Any 0 in the first number moves to state 3, where the following
                        // characters are handled by that state's own branches.
                        if (Cr == '0') status = 3;
                    }
                    else if (N > 0)//找到分割符添加* 状态为1
                    {
                        // The first non-digit after the first number becomes '*'. Non-digits
                        // before any digit are skipped because N is still 0, so the DN prefix of
                        // DN100 is dropped.
                        N++;
                        C[N - 1] = '*';
                        status = 1;
                    }
                }
                else if (status == 1) //找到一个乘号
                {
                    // Non-digits between the separator and the second number are skipped, so 500 x
                    // 300 still gives a single '*' and becomes 500*300.
                    if (Cr >= '0' && Cr <= '9') //是数字
                    {
                        N++;
                        C[N - 1] = Cr;
                        status = 2;
                    }
                }
                else if (status == 3) //找到一个0
                {
                    if (Cr == '0') //是0
                    {
                        // Further zeros extend the first number, so 400 stays 400 while the scan
                        // remains in state 3.
                        N++;
                        C[N - 1] = Cr;
                    }
                    else if ('1' <= Cr && Cr <= '9')
                    {
                        // A digit from 1 to 9 after a 0 writes '*' before the digit and moves to
                        // state 1.
                        N++;
                        C[N - 1] = '*';
                        N++;
                        C[N - 1] = Cr;
                        status = 1;
                    }
                    else if (N > 0)
                    {
                        // Any other character after a 0 ends the first number with '*'; for
                        // example, the X in 500X300 is written as '*'.
                        N++;
                        C[N - 1] = '*';
                        status = 1;
                    }
                }
                else if (2 == status)
                {
                    // In the second number the first non-digit ends the scan, so trailing text
                    // such as mm is dropped and 500X300mm gives 500*300.
                    if (Cr >= '0' && Cr <= '9') //是数字
                    {
                        N++;
                        C[N - 1] = Cr;
                    }
                    else
                        break;
                }
            }
            // Only the first N characters of the buffer form the result; text that ends in '*' is
            // kept as is.
            return new String(C, 0, N);
        }
        #endregion
    }
}
