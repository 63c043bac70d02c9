/*
 * Represents a 2D point or vector as a mutable struct with arithmetic operators, rotation, length
 * and angle helpers, plus text, JSON and binary storage that all use X-then-Y order. The operators
 * and the other helpers return new values. Only Clear, JsonDecode and LoadFromStream change the
 * variable they are called on.
 */
using System;
using SyteVik.Data;
using System.IO;

namespace SyteVik.Graph
{
    /// <summary>
    /// 二维点
    /// </summary>
    public struct Point2D : IJsonSerializer, IBinSerial
    {
        /// <summary>
        /// 向量零长度判断精度
        /// </summary>
        public const double VEC_ZERO_EPS = 1e-05;
        /// <summary>
        /// 矩阵零值判断精度
        /// </summary>
        public const double MATRIX_ZERO_EPS = 1e-05;

        public double X;
        public double Y;

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// 清零
        /// </summary>
        public void Clear()
        {
            X = 0;
            Y = 0;
        }
        /// <summary>
        /// 0点
        /// </summary>
        public static Point2D Zero { get { return new Point2D(0, 0); } }

        /// <summary>
        /// 两个点的矢量和
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Point2D operator +(Point2D a, Point2D b)
        {
            return new Point2D(a.X + b.X, a.Y + b.Y);
        }

        /// <summary>
        /// 两个向量的差
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Point2D operator -(Point2D a, Point2D b) { return new Point2D(a.X - b.X, a.Y - b.Y); }

        /// <summary>
        /// 反向量
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Point2D operator -(Point2D a) { return new Point2D(-a.X, -a.Y); }
        /// <summary>
        /// 数乘
        /// </summary>
        /// <param name="a"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static Point2D operator *(Point2D a, double k) { return new Point2D(a.X * k, a.Y * k); }
        /// <summary>
        /// This lets the scalar come first, as in 2 * p, with the same result as p * 2.
        /// </summary>
        public static Point2D operator *(double k, Point2D a) { return new Point2D(a.X * k, a.Y * k); }
        /// <summary>
        /// 数除
        /// </summary>
        /// <param name="a"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public static Point2D operator /(Point2D a, double k) { return new Point2D(a.X / k, a.Y / k); }

        /// <summary>
        /// 叉积两个向量的叉积
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static double Cross(Point2D a, Point2D b)
        {
            // This is the z part of the 3D cross product. It is positive when b lies
            // counterclockwise of a, for example Cross((1,0),(0,1)) = 1, and zero for parallel
            // vectors.
            return a.X * b.Y - a.Y * b.X;
        }

        /// <summary>
        /// 长度
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y); }
        }
        /// <summary>
        /// 归一化
        /// </summary>
        public Point2D Normalize
        {
            get
            {
                double len = Length;
                // This throws instead of dividing by a near-zero length; MathEx.IsZero judges the
                // length with the VEC_ZERO_EPS tolerance.
                if (MathEx.IsZero(len, VEC_ZERO_EPS))
                    throw new Exception("0长度向量.");
                return new Point2D(X / len, Y / len);
            }
        }

        /// <summary>
        /// 垂直向量
        /// </summary>
        /// <returns></returns>
        public Point2D Perp()
        {
            // This turns the vector 90 degrees counterclockwise: (1,0) becomes (0,1), and (0,1)
            // becomes (-1,0).
            return new Point2D(-Y, X);
        }
        /// <summary>
        /// 旋转度数，绕原点
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public Point2D Roate(double angle)
        {
            // The angle is in degrees, and positive angles turn counterclockwise. Rotating (1,0)
            // by 90 gives approximately (0,1), with a tiny floating-point residue left in X.
            angle = angle * Math.PI / 180.0;
            Point2D ret;
            ret.X = this.X * Math.Cos(angle) - this.Y * Math.Sin(angle);
            ret.Y = this.Y * Math.Cos(angle) + this.X * Math.Sin(angle);
            return ret;
        }

        /// <summary>
        /// 矢量乘积
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public Point2D RoateVect(Point2D a)
        {
            Point2D ret;
            // This multiplies the two vectors as complex numbers, so lengths multiply and angles
            // add. A unit a = (cos t, sin t) therefore rotates this by t without trigonometry. For
            // example, (1,1) times (0,1) gives (-1,1).
            ret.X = this.X * a.X - this.Y * a.Y;
            ret.Y = this.Y * a.X + this.X * a.Y;
            return ret;
        }

        /// <summary>
        /// 平方长度
        /// </summary>
        public double SquareLength
        {
            get
            {
                return X * X + Y * Y;
            }
        }
        /// <summary>
        /// 向量相对与X轴的正角度
        /// </summary>
        public double Angle
        {
            get
            {
                // Atan2 gives -180 to 180 degrees, and negative results are shifted up by 360. So
                // (0,-1) yields 270, and the zero vector yields 0.
                double a = Math.Atan2(Y, X) * 180 / Math.PI;
                if (a < 0) a += 360;
                return a;
            }
        }
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", X, Y);
        }
        public static Point2D FromStr(string s)
        {
            // The text must have exactly two comma-separated parts, the format ToString writes;
            // any other count throws before parsing.
            string[] items = s.Split(',');
            if (items.Length != 2) throw new Exception("Point2D格式错误");
            double x = Convert.ToDouble(items[0], System.Globalization.CultureInfo.InvariantCulture);
            double y = Convert.ToDouble(items[1], System.Globalization.CultureInfo.InvariantCulture);
            return new Point2D(x, y);
        }
#region 序列化

        public void JsonEncode(Newtonsoft.Json.JsonWriter writer)
        {
            writer.WriteStartObject();

            writer.WritePropertyName("X");
            writer.WriteValue(X);
            writer.WritePropertyName("Y");
            writer.WriteValue(Y);
            writer.WriteEndObject();
        }

        public object JsonDecode(Newtonsoft.Json.JsonReader reader)
        {
            if (reader.TokenType != Newtonsoft.Json.JsonToken.StartObject)
                throw new Exception("Josn读出错，未找到数数据开头!");
            // The first Read reaches the property name and the second reaches its value. Names are
            // not checked, so X must come before Y. The cast unboxes, so each value must have been
            // read as a double.
            reader.Read();
            reader.Read();
            this.X = (double)reader.Value;

            reader.Read(); reader.Read();
            this.Y = (double)reader.Value;
            reader.Read();

            if (reader.TokenType != Newtonsoft.Json.JsonToken.EndObject)
                throw new Exception("数据错误!");

            // 读取}
            reader.Read();
            // The reader now sits past the closing brace, which the loop in Point2DList.JsonDecode
            // relies on to reach the next element. The return value is a boxed copy.
            return this;
        }

        public void LoadFromStream(Stream stream)
        {
            // This must read in the order SaveToStream writes, X then Y.
            BinSerial.ReadFromStream(stream, out X);
            BinSerial.ReadFromStream(stream, out Y);
        }

        public void SaveToStream(Stream stream)
        {
            BinSerial.WriteToStream(stream, X);
            BinSerial.WriteToStream(stream, Y);
        }
        #endregion
    }
}
