/*
 * Degree-based angle helpers built on an absolute-difference compare. GetDirAngle gives a vector's
 * direction in [0, 360), and GetAngleByTwoDir the counterclockwise turn from one direction to
 * another. GetAngleIn0_180 folds that turn to the smaller side, and IsVertDir accepts anything
 * within 2 degrees of 90.
 */
using System;
using Teigha.Geometry;


namespace SyteVik.Graph
{
   internal class StaticFunction
    {
   
       public static bool IsEqual(double A, double B, double Ps)
       {
           Double sub = Math.Abs(A - B);
           // Strict comparison, so a difference exactly equal to Ps counts as not equal.
           return sub < Ps;
       }

       public static bool IsEqual(double A, double B)
       {
           return IsEqual(A, B, 0.00001);
       }
       public static double GetDirAngle(Point2D Vec)
       {
           double x = Vec.X;
           double y = Vec.Y;
           double val = 0;

           // Components within 1e-5 of zero snap the result to an exact axis angle; the zero
           // vector yields 0.
           if (IsEqual(x, 0))
           {
               if (y > 0)
                   val = 90;
               else if (y < 0)
                   val = 270;
               else
                   val = 0;
           }
           else
           {
               if (IsEqual(y, 0))
               {
                   if (x > 0)
                       val = 0;
                   else if (x < 0)
                       val = 180;
                   else
                       val = 0;
               }
               else
               {
                   val = Math.Atan2(y, x) / Math.PI * 180;
               }
           }

           // Atan2 gives angles in (-180, 180]; negatives are moved up by 360, so (1,-1) gives -45
           // and then 315.
           if (val < 0)
               val += 360;
           return val;
       }

       /// <summary>
       /// 绕第一个矢量逆时针旋转到第二个矢量时所经过的角度
       /// </summary>
       /// <param name="VecA"></param>
       /// <param name="VecB"></param>
       /// <returns></returns>
       public static double GetAngleByTwoDir(Point2D VecA, Point2D VecB)
       {
           double angleA = GetDirAngle(VecA);
           double angleB = GetDirAngle(VecB);

           // When B is behind A, a full turn is added so the result is the counterclockwise sweep:
           // A = 300, B = 30 becomes 390 - 300 = 90. Directions equal within tolerance give about
           // 0 rather than 360.
           if (!IsEqual(angleA, angleB) && angleB < angleA)
               angleB = angleB + 360;

           return angleB - angleA;
       }

       /// <summary> 
       ///  计算二个矢量夹角，并且得到值为0－180之间的数据。
       /// </summary>
       /// <param name="VecA"></param>
       /// <param name="VecB"></param>
       /// <returns></returns>
       public static double GetAngleIn0_180(Point2D VecA, Point2D VecB)
       {
           double angle = GetAngleByTwoDir(VecA, VecB);

           // Turns past 180 are folded to the other side: 270 becomes 90. A value within 0.001 of
           // 180 is also folded, which leaves it near 180.
           if (angle > 180 || IsEqual(angle, 180, 0.001))
               angle = 360 - angle;

           return angle;
       }

       /// <summary>
        /// 二条矢量是不是垂直
        /// </summary>
        /// <param name="VecA"></param>
        /// <param name="VecB"></param>
        /// <returns></returns>
       public static bool IsVertDir(Point2D VecA, Point2D VecB)
       {
           double angle = GetAngleIn0_180(VecA, VecB);
           // A 2-degree tolerance is used, so an angle of 88.5 counts as perpendicular.
           return IsEqual(angle, 90, 2);
       }


    }
}
