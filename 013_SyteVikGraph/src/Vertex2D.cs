using SyteVik.Graph;

namespace SyteVik.Base
{
    /// <summary>
    /// A vertex of a Poly.
    /// </summary>
    public struct Vertex2D
    {
        public Point2D Pos;
    }

    public enum Seg2DStatus
    {
        ssUnknown = 0
    }

    /// <summary>
    /// A segment of a Poly from vertex StartId to vertex EndId; a non-zero SweepAngle (degrees)
    /// makes it an arc about Center.
    /// </summary>
    public struct Seg2D
    {
        public int StartId;
        public int EndId;
        public Point2D Center;
        public double SweepAngle;
        public int Flag;
        public Seg2DStatus Status;
    }
}
