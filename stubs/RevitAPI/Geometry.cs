// Stand-in for the geometry classes of Revit's public API that the TranToRevit add-in calls (Revit
// itself cannot be had here). Lengths are in decimal feet and angles in radians, as in Revit.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private readonly double _x;
        private readonly double _y;
        private readonly double _z;

        public XYZ(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public double X
        {
            get { return _x; }
        }

        public double Y
        {
            get { return _y; }
        }

        public double Z
        {
            get { return _z; }
        }

        public static XYZ BasisZ
        {
            get { return new XYZ(0, 0, 1); }
        }

        /// <summary>Each coordinate within 1e-9.</summary>
        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(_x - source._x) <= 1e-9 && Math.Abs(_y - source._y) <= 1e-9 && Math.Abs(_z - source._z) <= 1e-9;
        }

        public double DistanceTo(XYZ source)
        {
            return Subtract(source).GetLength();
        }

        /// <summary>The angle between the two directions, 0 to pi.</summary>
        public double AngleTo(XYZ source)
        {
            double cos = DotProduct(source) / (GetLength() * source.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }

        /// <summary>
        /// The angle from this vector to right, both projected on the plane normal to normal,
        /// counter-clockwise about normal, 0 to 2 pi.
        /// </summary>
        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = Subtract(n.Multiply(DotProduct(n)));
            XYZ b = right.Subtract(n.Multiply(right.DotProduct(n)));
            double angle = Math.Atan2(n.DotProduct(a.CrossProduct(b)), a.DotProduct(b));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", _x, _y, _z);
        }

        internal XYZ Add(XYZ b)
        {
            return new XYZ(_x + b._x, _y + b._y, _z + b._z);
        }

        internal XYZ Subtract(XYZ b)
        {
            return new XYZ(_x - b._x, _y - b._y, _z - b._z);
        }

        internal XYZ Multiply(double f)
        {
            return new XYZ(_x * f, _y * f, _z * f);
        }

        internal double DotProduct(XYZ b)
        {
            return _x * b._x + _y * b._y + _z * b._z;
        }

        internal XYZ CrossProduct(XYZ b)
        {
            return new XYZ(_y * b._z - _z * b._y, _z * b._x - _x * b._z, _x * b._y - _y * b._x);
        }

        internal double GetLength()
        {
            return Math.Sqrt(DotProduct(this));
        }

        internal XYZ Normalize()
        {
            return Multiply(1 / GetLength());
        }
    }

    /// <summary>A connector's frame: BasisZ points out of its element.</summary>
    public class Transform
    {
        internal Transform(XYZ basisY, XYZ basisZ)
        {
            BasisY = basisY;
            BasisZ = basisZ;
        }

        public XYZ BasisY { get; private set; }

        public XYZ BasisZ { get; private set; }
    }

    public abstract class Curve
    {
    }

    public class Line : Curve
    {
        internal XYZ Origin;
        internal XYZ Direction;

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            return new Line { Origin = origin, Direction = direction.Normalize() };
        }

        /// <summary>p turned by angle about this line, counter-clockwise seen against Direction.</summary>
        internal XYZ Rotate(XYZ p, double angle)
        {
            XYZ v = p.Subtract(Origin);
            XYZ k = Direction;
            XYZ turned = v.Multiply(Math.Cos(angle)).Add(k.CrossProduct(v).Multiply(Math.Sin(angle)))
                .Add(k.Multiply(k.DotProduct(v) * (1 - Math.Cos(angle))));
            return Origin.Add(turned);
        }

        /// <summary>A direction turned by angle about this line's direction.</summary>
        internal XYZ RotateVector(XYZ v, double angle)
        {
            return Rotate(Origin.Add(v), angle).Subtract(Origin);
        }
    }

    public class Location
    {
        internal Location()
        {
        }

        public virtual bool Rotate(Line axis, double angle)
        {
            return false;
        }
    }

    public class Outline
    {
        internal readonly XYZ Min;
        internal readonly XYZ Max;

        public Outline(XYZ minimumPoint, XYZ maximumPoint)
        {
            Min = minimumPoint;
            Max = maximumPoint;
        }

        /// <summary>Whether the box spanned by the points meets this outline, edges included.</summary>
        internal bool Meets(params XYZ[] points)
        {
            Func<Func<XYZ, double>, bool> overlaps = c =>
            {
                double lo = double.MaxValue, hi = double.MinValue;
                foreach (XYZ p in points)
                {
                    lo = Math.Min(lo, c(p));
                    hi = Math.Max(hi, c(p));
                }
                return lo <= c(Max) && hi >= c(Min);
            };
            return overlaps(p => p.X) && overlaps(p => p.Y) && overlaps(p => p.Z);
        }
    }
}
