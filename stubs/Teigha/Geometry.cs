// Stand-in for the Teigha (DWG library) geometry types that 013 uses: Point2d and Vector2d with
// the members its code calls. The library itself is not available here.
namespace Teigha.Geometry
{
    public struct Point2d
    {
        public double X;
        public double Y;
    }

    public struct Vector2d
    {
        public double X;
        public double Y;

        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>The vector turned counter-clockwise by angle radians.</summary>
        public Vector2d RotateBy(double angle)
        {
            double c = System.Math.Cos(angle), s = System.Math.Sin(angle);
            return new Vector2d(X * c - Y * s, X * s + Y * c);
        }
    }
}
