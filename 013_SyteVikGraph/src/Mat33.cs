/*
 * Stores a 3×3 transform as a public double array and copies it between matrices, a binary stream
 * and XML. Every supported format walks the nine entries row by row, m[0,0] through m[2,2], so
 * saving and loading must keep that order. JSON and the XmlText property are refused with
 * NotSupportedException.
 */
using System;
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// 3*3矩阵，用于坐标变换，最后一行为固定 [0,0,1]
    /// [a b c]
    /// [d e f]
    /// [0 0 1]
    /// 向量*矩阵， X'=a*x+d*y, Y'=b*x+e*y
    /// </summary>
    public class Mat33 : IJsonSerializer, IXmlSerial, IBinSerial
    {
        // 内部元素，按矩阵下标
        public double[,] m;
        public Mat33()
        {
            // A new matrix is all zeros, not identity, so even the fixed bottom row has to be
            // filled in by the caller.
            m = new double[3, 3];
        }
        #region 文件读写

        public void LoadFromStream(System.IO.Stream stream)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    double c;
                    BinSerial.ReadFromStream(stream, out c);
                    m[i, j] = c;
                }
            }
        }

        public void SaveToStream(System.IO.Stream stream)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    double c = m[i, j];
                    BinSerial.WriteToStream(stream, c);
                }
            }
        }
        public void AssignFrom(Mat33 sou)
        {
            // A null source leaves this matrix unchanged. Otherwise the values are copied into the
            // existing array, so the two matrices share no storage afterwards.
            if (sou != null)
            {
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        m[i, j] = sou.m[i, j];
                    }
                }
            }
        }
        

        #endregion
        #region IPrimary
        public void Clear()
        {
            // This zeroes all nine entries, bottom row included, so the result is not a usable
            // transform until refilled.
            Array.Clear(m, 0, m.Length);
        }

        #endregion
        #region IXMLSerial
        // The nine entries row by row, one Item element each.
        public void XmlDecode(XmlNode node)
        {
            // At least nine Item children are needed, or the indexer fails. Entry i goes to row
            // i/3 and column i%3, so item 5 fills m[1,2].
            XmlNodeList items = node.SelectNodes("Item");
            for (int i = 0; i < 9; i++)
                m[i / 3, i % 3] = XmlConvert.ToDouble(items[i].InnerText);
        }

        public void XmlEncode(XmlNode node)
        {
            // foreach over a two-dimensional array visits the last index fastest, which matches
            // the row-major order XmlDecode reads back.
            foreach (double c in m)
                node.AppendChild(node.OwnerDocument.CreateElement("Item")).InnerText = XmlConvert.ToString(c);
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
        #region IJsonSerializer

        public object JsonDecode(Newtonsoft.Json.JsonReader reader)
        {
            throw new NotSupportedException();
        }

        public void JsonEncode(Newtonsoft.Json.JsonWriter writer)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

}
