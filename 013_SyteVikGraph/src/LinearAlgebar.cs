/*
 * Small geometry helpers: tolerance-based equality for Teigha Point2d and for Point2D, rotation of
 * a Point2D about the origin by an angle in degrees, the z component of a 2D cross product, and a
 * 3D dot product.
 */
using Teigha.Geometry;


namespace SyteVik.Graph
{
   internal class LinearAlgebar
    {
       /// <summary>
       /// Each coordinate must differ by strictly less than Ps, as tested by
       /// StaticFunction.IsEqual.
       /// </summary>
       public static bool Equal(Point2d PtA, Point2d PtB, double Ps)
        {
            return StaticFunction.IsEqual(PtA.X, PtB.X, Ps) && StaticFunction.IsEqual(PtA.Y, PtB.Y, Ps);
        }

        public static bool Equal(Point2D PtA, Point2D PtB)
        {
            return Equal(PtA, PtB, 0.00001);
        }

        public static bool Equal(Point2D PtA, Point2D PtB, double Ps)
        {
            return StaticFunction.IsEqual(PtA.X, PtB.X, Ps) && StaticFunction.IsEqual(PtA.Y, PtB.Y, Ps);
        }

        public static Point2D Rotate(Point2D point2D, double Rotation)
        {
            // Rotates the point about the origin as a Teigha vector and copies the rotated X and Y
            // into a new Point2D.
            Vector2d val = new Vector2d(point2D.X, point2D.Y);
            //这儿是弧度制 而不是角度制
            val = val.RotateBy(Rotation * System.Math.PI / 180);
            return new Point2D(val.X, val.Y);
        }

        /// <summary>
        /// 仅计算XY两个值的叉积，得到z值
        /// </summary>
        /// <param name="PtA"></param>
        /// <param name="PtB"></param>
        /// <returns></returns>
        public static double Cross(Point2D PtA, Point2D PtB)
        {
            // The sign gives the turn direction: (1,0) crossed with (0,1) is 1, and swapping the
            // arguments gives -1.
            return PtA.X * PtB.Y - PtA.Y * PtB.X;
        }

        public static double Dot(Point3D A, Point3D B)
        {
            // Uses X, Y and Z only; the W component is left out.
            return A.X * B.X + A.Y * B.Y + A.Z * B.Z;
        }


    }
}
