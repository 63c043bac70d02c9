/*
 * Describes a duct whose section is read from its BlockName text. The text is either a
 * width*height pair or a diameter with a leading D or the character with code 934. The 3D ends
 * combine the inner entity's plan points with the inherited StartHi and EndHi. IsCircle decides
 * whether GetWidth reads a diameter or the number before '*'. Unlike the bridge, this class does
 * not normalize the text, so the separator must be a literal '*'.
 */
using System;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 方管体
    /// </summary>
    public class ElmFg:ElmPipeBase
    {
        /// <summary>
        /// 是否圆形
        /// </summary>
        public bool IsCircle
        {
            // Kept as the FlagIsCircle bit of the base status set, so this class has no field,
            // Clear or serialization code of its own for it.
            get { return GetDataStatusSet(ElmDataStatus.FlagIsCircle); }
            set { SetDataStatusSet(ElmDataStatus.FlagIsCircle, value); }

        }
        /// <summary>
        /// 取得宽度
        /// </summary>
        /// <returns></returns>
        public double GetWidth()
        {
            if (this.IsCircle)
            {
                double CD;
                // The success result is ignored. D150 gives 150, and a name without the D or
                // code-934 prefix gives a width of 0.
                GetDimsByText(this.BlockName, out CD);
                return CD;
            }
            return GetWidthByText(this.BlockName);
        }
        /// <summary>
        /// 取得高度
        /// </summary>
        /// <returns></returns>
        public double GetHeight()
        {
            // This method does not check IsCircle, so a diameter text such as D150 has no '*' and
            // gives a height of 0.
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
            return new Point3D(SP.X, SP.Y, this.StartHi);
        }
        /// <summary>
        /// 取得终点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point3D GetEndPoint3D()
        {
            Point2D SP = this.GetEndPoint();
            return new Point3D(SP.X, SP.Y, this.EndHi);
        }
        /// <summary>
        /// 根据标准文本取得直径
        /// </summary>
        /// <param name="bz"></param>
        /// <returns></returns>
        public static bool GetDimsByText(string bz, out double dim)
        {
            bool bl = false;
            dim = 0.0;
            if (string.IsNullOrEmpty(bz))
                return false;
            if (bz[0] == 'D'||bz[0]==(char)934)
            {
                dim = Convert.ToDouble(bz.Substring(1, bz.Length - 1));
                bl = true;
            }
            return bl;
        }
        /// <summary>
        /// 根据标准文本取得宽度
        /// </summary>
        /// <param name="bz"></param>
        /// <returns></returns>
        public static double GetWidthByText(string bz)
        {
            double W = 0.0;
            // bz must not be null. 400*200 gives 400, D150 takes the diameter branch and gives
            // 150, and a plain 300 gives 0.
            int N = bz.IndexOf('*');
            if (N > -1)
            {
                W = Convert.ToDouble(bz.Substring(0, N));
            }
            else
            {
                GetDimsByText(bz, out W);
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
            int N = bz.IndexOf('*');
            if (N > -1 && N + 1 < bz.Length)
            {
                // 400*200 gives 200; text without a '*', or text that ends in one, gives 0.
                H = Convert.ToDouble(bz.Substring(N + 1, bz.Length - N - 1));
            }
            return H;
        }
    }
}
