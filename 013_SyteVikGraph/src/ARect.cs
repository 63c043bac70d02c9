/*
 * Holds an axis-aligned rectangle as two corners, with (X1,Y1) as the minimum and (X2,Y2) as the
 * maximum, and grows it point by point or by fixed margins. Emtpy gives an inverted box, so the
 * first ExpandTo collapses it onto that point, and IsEmpty detects the inverted state. Text, JSON
 * and the binary stream all carry the same four doubles in X1, Y1, X2, Y2 order, and each reader
 * depends on that order.
 */
using System;
using System.Linq;
using SyteVik.Data;
using System.IO;
using System.Globalization;

namespace SyteVik.Graph
{
    /// <summary>
    /// 矩形
    /// </summary>
    public struct ARect : IJsonSerializer, IBinSerial
    {
        /// <summary>
        /// No constructor or setter sorts the corners, so a box built with X1 &gt; X2 or Y1 &gt; Y2
        /// counts as empty.
        /// </summary>
        public double X1, Y1, X2, Y2;

        public ARect(double x1, double y1, double x2, double y2)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        // 不在坐标系中的空矩形
        public static ARect Emtpy()
        {
            // The minimum corner starts at +1e100 and the maximum at -1e100, so ExpandTo((3,4))
            // gives (3,4,3,4): every Math.Min and Math.Max picks the point.
            ARect r = new ARect();
            r.X1 = 1e100;
            r.Y1 = 1e100;
            r.X2 = -1e100;
            r.Y2 = -1e100;

            return r;
        }
        public void Zero()
        {
            X1 = 0; Y1 = 0; X2 = 0; Y2 = 0;
        }

        public Point2D BottomLeft() { return new Point2D(X1, Y1); }
        public Point2D TopRight() { return new Point2D(X2, Y2); }
        /// <summary>
        /// 扩充到包含p
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public ARect ExpandTo(Point2D p)
        {
            // This changes the struct it is called on and returns a copy. When called on a copy,
            // such as a property value, the change survives only in the return value.
            X1 = Math.Min(X1, p.X);
            Y1 = Math.Min(Y1, p.Y);
            X2 = Math.Max(X2, p.X);
            Y2 = Math.Max(Y2, p.Y);
            return this;
        }

        // 扩展x,y的长度
        public ARect Expand(double x, double y)
        {
            // A negative x or y shrinks the box, and shrinking past its centre makes IsEmpty true.
            X1 -= x;
            Y1 -= y;
            X2 += x;
            Y2 += y;

            return this;
        }
        // 放大
        public ARect Expand(double size)
        {
            X1 -= size;
            Y1 -= size;
            X2 += size;
            Y2 += size;

            return this;
        }

        public bool IsZero
        {
            get
            {
                return
                    MathEx.IsZero(X1)
                    && MathEx.IsZero(Y1)
                    && MathEx.IsZero(X2)
                    && MathEx.IsZero(Y2);
            }
        }
        public bool IsValid
        {
            get {
                // Only NaN fails, so infinities and the inverted box from Emtpy still count as
                // valid.
                return !double.IsNaN(X1) && !double.IsNaN(X2) 
                    && !double.IsNaN(Y1) && !double.IsNaN(Y2);
            }
        }
        /// <summary>
        /// 为空，没有数据
        /// </summary>
        public bool IsEmpty { 
            get{
                return X1 > X2 || Y1 > Y2;
            }
        }
        public override string ToString()
        {
            // Invariant culture keeps '.' as the decimal mark, so the commas stay the only
            // separators FromStr splits on.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", X1, Y1, X2, Y2);
        }
        public static ARect FromStr(string s)
        {
            string[] items = s.Split(',');
            if (items.Length != 4) throw new Exception("ARect格式错误");
            double x1 = Convert.ToDouble(items[0], CultureInfo.InvariantCulture);
            double y1 = Convert.ToDouble(items[1], CultureInfo.InvariantCulture);
            double x2 = Convert.ToDouble(items[2], CultureInfo.InvariantCulture);
            double y2 = Convert.ToDouble(items[3], CultureInfo.InvariantCulture);
            return new ARect(x1, y1, x2, y2);
        }
        #region 序列化

        public void JsonEncode(Newtonsoft.Json.JsonWriter writer)
        {
            writer.WriteStartObject();

            writer.WritePropertyName("X1");
            writer.WriteValue(X1);
            writer.WritePropertyName("Y1");
            writer.WriteValue(Y1);

            writer.WritePropertyName("X2");
            writer.WriteValue(X2);
            writer.WritePropertyName("Y2");
            writer.WriteValue(Y2);
            writer.WriteEndObject();
        }

        public object JsonDecode(Newtonsoft.Json.JsonReader reader)
        {
            if (reader.TokenType != Newtonsoft.Json.JsonToken.StartObject)
                throw new Exception("Josn读出错，未找到数数据开头!");
            // Property names are stepped over, not checked. Each pair of Read calls passes a name
            // and lands on its value, so the fields must arrive in X1, Y1, X2, Y2 order. The cast
            // unboxes, so each value must have been read as a double.
            reader.Read();
            reader.Read();
            this.X1 = (double)reader.Value;

            reader.Read(); reader.Read();
            this.Y1 = (double)reader.Value;

            reader.Read(); reader.Read();
            this.X2 = (double)reader.Value;

            reader.Read(); reader.Read();
            this.Y2 = (double)reader.Value;
            reader.Read();

            if (reader.TokenType != Newtonsoft.Json.JsonToken.EndObject)
                throw new Exception("数据错误!");

            // 读取}
            reader.Read();
            // The reader is left past the closing brace, ready for the following token, and the
            // returned object is a boxed copy of this struct.
            return this;
        }
        public void LoadFromStream(Stream stream)
        {
            // This reads in the same order SaveToStream writes; changing one without the other
            // misaligns every later value.
            BinSerial.ReadFromStream(stream, out X1);
            BinSerial.ReadFromStream(stream, out Y1);
            BinSerial.ReadFromStream(stream, out X2);
            BinSerial.ReadFromStream(stream, out Y2);
        }

        public void SaveToStream(Stream stream)
        {
            BinSerial.WriteToStream(stream, X1);
            BinSerial.WriteToStream(stream, Y1);
            BinSerial.WriteToStream(stream, X2);
            BinSerial.WriteToStream(stream, Y2);
        }
        #endregion

    }
}
