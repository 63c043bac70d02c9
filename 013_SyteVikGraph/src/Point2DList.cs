/*
 * Keeps a list of points and converts it to three forms: a JSON array, text such as (x,y),(x,y)
 * stored as XML inner text, and a binary stream holding a count followed by the points. JSON
 * decoding hands each element to Point2D.JsonDecode, which leaves the reader on the next element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{

    public class Point2DList : List<Point2D>,IJsonSerializer,IXmlSerial,IBinSerial
    {

        #region IJosnSerializer

        public object JsonDecode(Newtonsoft.Json.JsonReader reader)
        {
            // Unlike Point2D.JsonDecode, this advances first, so the reader must sit just before
            // the array, for example on its property name. Decoded points are appended to whatever
            // the list already holds.
            reader.Read();

            if (reader.TokenType == Newtonsoft.Json.JsonToken.Null)
            {
                // A JSON null returns null and leaves the list untouched.
                return null;
            }
            if (reader.TokenType != Newtonsoft.Json.JsonToken.StartArray)
                throw new Exception("Josn读出错，未找到数组开头!");

            // 读到第一个元素
            reader.Read();
            
            // The loop stops at the end of the array or the end of input, and the reader is left
            // on EndArray, not past it.
            while (reader.TokenType != Newtonsoft.Json.JsonToken.EndArray &&
                    reader.TokenType != Newtonsoft.Json.JsonToken.None)
            {
                Point2D p = new Point2D();
                p.JsonDecode(reader);
                this.Add(p);
            }

            return this;
        }

        public void JsonEncode(Newtonsoft.Json.JsonWriter writer)
        {
            writer.WriteStartArray();
            for (int i = 0; i < this.Count; i++)
            {
                this[i].JsonEncode(writer);
            }
            writer.WriteEndArray();
        }

        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Count; i++)
            {
                Point2D p = this[i];
                sb.Append('(');
                sb.Append(p.ToString());
                sb.Append("),");
            }
            // This drops the trailing comma, and an empty list gives an empty string.
            if (sb.Length > 0) sb.Length -= 1;
            return sb.ToString();
        }

        public void FromStr(string s)
        {
            Clear();
            int leftfound = 0;
            int start = 0;
            // This scans for '(' and then the next ')'. Text between pairs is ignored, and an
            // unclosed final '(' drops that point. For example, "(1,2),(3,4)" yields two points.
            for (int i = 0; i < s.Length; i++)
            {
                if (leftfound == 0)
                {
                    if (s[i] == '(')
                    {
                        leftfound = 1;
                        start = i + 1;
                    }
                }
                else if (leftfound == 1)
                {
                    if (s[i] == ')')
                    {
                        Point2D p = Point2D.FromStr(s.Substring(start, i - start));
                        this.Add(p);
                        leftfound = 0;

                    }
                }
            }
        }
        #region IXmlSerial

        public void XmlDecode(XmlNode node)
        {
            string s = node.InnerText;
            if (!string.IsNullOrEmpty(s))
            {
                this.FromStr(s);
            }
            else
            {
                this.Clear();
            }
        }

        public void XmlEncode(XmlNode node)
        {
            node.InnerText = this.ToString();
        }

        public string XmlText
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        public void LoadFromStream(Stream stream)
        {
            int n;
            // The count is read before the list is cleared, and the points follow in the order
            // SaveToStream wrote them.
            BinSerial.ReadFromStream(stream, out n);
            this.Clear();
            for (int i = 0; i < n; i++)
            {
                Point2D p;
                Primary.ReadFromStream(stream, out p);
                this.Add(p);
            }
        }

        public void SaveToStream(Stream stream)
        {
            int n = this.Count;
            BinSerial.WriteToStream(stream, n);
            for (int i = 0; i < n; i++)
            {
                Point2D p = this[i];
                Primary.WriteToStream(stream, p);
            }
        }

        public void AssignFrom(Point2DList sou)
        {
            Clear();
            // Points are structs, so AddRange copies values and the two lists share nothing
            // afterwards.
            this.AddRange(sou);
        }
    }
}
