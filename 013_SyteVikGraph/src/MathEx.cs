/*
 * Static helpers for tolerance-based double comparison, degree-angle normalization and arc tests,
 * a generic swap and a 3D dot product. IsAngleBetween uses CheckAngle to fold the offset from the
 * start angle into 0..360 before comparing it with the sweep.
 */
using System;


namespace SyteVik.Graph
{
    public class MathEx
    {
        /// <summary>
        /// Tolerance used by the IsZero and IsEqual overloads that take no eps.
        /// </summary>
        public const double GLOBAL_EPS = 0.00001;

        #region for angle
        public static bool IsZero(double v)
        {
            return System.Math.Abs(v) < GLOBAL_EPS;
        }
        public static bool IsZero(double v, double eps)
        {
            return System.Math.Abs(v) < eps;
        }
        public static bool IsEqual(double a, double b)
        {
            return System.Math.Abs(a - b) < GLOBAL_EPS;
        }
        public static bool IsEqual(double a, double b, double eps)
        {
            return System.Math.Abs(a - b) < eps;
        }

        public static bool IsAngleBetween(double angle, double startAngle, double sweepAngle, double eps)
        {
            double tAngle = angle - startAngle;
            if(IsZero(tAngle, eps))
            {
                return true;
            }
            // Example: angle 10, start 350, sweep 30 gives offset -340, folded to 20, which lies
            // within 0..30, so true.
            tAngle = CheckAngle(tAngle);
            bool ret;
            if(sweepAngle > 0)
            {
                ret = ((tAngle > 0 || IsZero(tAngle, eps)) && (tAngle < sweepAngle || IsEqual(tAngle, sweepAngle, eps)));
            }
            else
            {
                // A negative sweep runs the other way, so the offset moves into -360..0; offset
                // 300 becomes -60, inside sweep -90.
                tAngle = tAngle - 360.0;
                ret = ((tAngle < 0 || IsZero(tAngle, eps)) && (tAngle > sweepAngle || IsEqual(tAngle, sweepAngle, eps)));
            }
            return ret;
        }

        public static double CheckAngle(double angle)
        {
            // Values beyond ten full turns return 0 instead of being folded.
            if (angle > 3600.0 || angle < -3600.0)
            {
                return 0.0;
            }

            double ta = angle;
			for (; ta < 0;)
			{
				ta += 360.0;
			}

			for (; ta > 360;)
			{
				ta -= 360.0;
			}
            return ta;
        }
        #endregion

        public static void Swap<T>(ref T my,ref T other)
        {
            T tmp = my;
            my = other;
            other = tmp;
        }

        #region for vector
        public static double Dot(Point3D A, Point3D B)
        {
            double v = A.X * B.X + A.Y * B.Y + A.Z * B.Z;

            return v;
        }
        #endregion
    }
}
