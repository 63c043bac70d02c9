/*
 * A mutable 3D point with public X, Y and Z and a spare W component. The constructor and Clear
 * both set W to zero.
 */
namespace SyteVik.Graph
{
    /// <summary>
    /// 三维空间中的点
    /// </summary>
    public struct Point3D
    {
        public double X;
        public double Y;
        public double Z;
        public double W; //浮点预留

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
            W = 0;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Clear()
        {
            X = 0;
            Y = 0;
            Z = 0;
            W = 0;
        }
    }
}
