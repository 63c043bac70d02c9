using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace SyteVik.Data
{
    /// <summary>
    /// Base of every record. It keeps a format Version, the version of the last stream or element
    /// read (LoadVersion) and a 32-bit status word; subclasses call base first in each of the six
    /// virtuals and add their own fields after it.
    /// Binary header: int32 Version, int32 status word. XML: attributes Version and DataStatus on
    /// the record's own element.
    /// </summary>
    public class DataPacket : IBinSerial
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private const string ItemName = "Item";

        private int _DataStatus;

        /// <summary>
        /// Does not call Clear: subclasses create their members in their own constructor bodies,
        /// which run after this one.
        /// </summary>
        public DataPacket()
        {
        }

        /// <summary>Format level written by SaveToStream and XMLEncode.</summary>
        public int Version { get; set; }

        /// <summary>Version of the data read last, valid right after base.LoadFromStream or base.XMLDecode.</summary>
        public int LoadVersion { get; protected set; }

        public bool GetDataStatusSet(int bit)
        {
            return (_DataStatus & (1 << (bit & 31))) != 0;
        }

        public void SetDataStatusSet(int bit, bool value)
        {
            if (value)
                _DataStatus |= 1 << (bit & 31);
            else
                _DataStatus &= ~(1 << (bit & 31));
        }

        /// <summary>Clears the status word; Version and LoadVersion stay.</summary>
        public virtual void Clear()
        {
            _DataStatus = 0;
        }

        /// <summary>Copies the status word; a null source changes nothing.</summary>
        public virtual void AssignFrom(DataPacket sou)
        {
            if (sou != null)
                _DataStatus = sou._DataStatus;
        }

        public virtual void XMLEncode(XmlNode node)
        {
            WriteXmlAttrValue(node, "Version", Version);
            WriteXmlAttrValue(node, "DataStatus", _DataStatus);
        }

        public virtual void XMLDecode(XmlNode node)
        {
            int version = LoadVersion;
            ReadXmlAttrValue(node, "Version", ref version);
            LoadVersion = version;
            ReadXmlAttrValue(node, "DataStatus", ref _DataStatus);
        }

        public virtual void SaveToStream(Stream stream)
        {
            BinSerial.WriteToStream(stream, Version);
            BinSerial.WriteToStream(stream, _DataStatus);
        }

        public virtual void LoadFromStream(Stream stream)
        {
            int version;
            BinSerial.ReadFromStream(stream, out version);
            LoadVersion = version;
            BinSerial.ReadFromStream(stream, out _DataStatus);
        }

        #region XML values

        /// <summary>
        /// Appends a child element named after name (encoded, so any text is a valid name) holding
        /// value: a DataPacket or IXmlSerial encodes itself into it, byte[] is Base64, other arrays
        /// and StringList give one Item element per entry, anything else is its invariant text.
        /// A null value writes nothing.
        /// </summary>
        public static void WriteXMLValue(XmlNode node, string name, object value)
        {
            if (value == null)
                return;
            XmlDocument doc = node as XmlDocument ?? node.OwnerDocument;
            XmlElement child = (XmlElement)node.AppendChild(doc.CreateElement(XmlConvert.EncodeLocalName(name)));
            DataPacket packet = value as DataPacket;
            IXmlSerial xml = value as IXmlSerial;
            if (packet != null)
                packet.XMLEncode(child);
            else if (xml != null)
                xml.XmlEncode(child);
            else if (value is byte[])
                child.InnerText = Convert.ToBase64String((byte[])value);
            else if (value is Array || value is StringList)
            {
                foreach (object item in (IEnumerable)value)
                    child.AppendChild(doc.CreateElement(ItemName)).InnerText = Text(item);
            }
            else
                child.InnerText = Text(value);
        }

        /// <summary>
        /// Reads the first direct child of that name into value; a missing child leaves value as it
        /// was. A StringList is filled (created when null); a DataPacket or IXmlSerial decodes in place.
        /// </summary>
        public static void ReadXMLValue<T>(XmlNode node, string name, ref T value)
        {
            XmlElement child = Child(node, name);
            if (child == null)
                return;
            object target = value;
            if (typeof(T) == typeof(StringList))
            {
                StringList list = (StringList)target ?? new StringList();
                list.Clear();
                list.AddRange((string[])FromElement(child, typeof(string[])));
                value = (T)(object)list;
            }
            else if (target is DataPacket || target is IXmlSerial)
                Decode(child, target);
            else
                value = (T)FromElement(child, typeof(T));
        }

        /// <summary>Decodes an existing DataPacket or IXmlSerial in place; null or a missing child is skipped.</summary>
        public static void ReadXMLValue(XmlNode node, string name, object target)
        {
            XmlElement child = Child(node, name);
            if (target != null && child != null)
                Decode(child, target);
        }

        /// <summary>Sets an attribute of the element; a null value sets none.</summary>
        public static void WriteXmlAttrValue(XmlNode node, string name, object value)
        {
            if (value != null)
                ((XmlElement)node).SetAttribute(XmlConvert.EncodeLocalName(name), Text(value));
        }

        /// <summary>Reads an attribute of the element; a missing one leaves value as it was.</summary>
        public static void ReadXmlAttrValue<T>(XmlNode node, string name, ref T value)
        {
            XmlAttribute attr = node.Attributes == null ? null : node.Attributes[XmlConvert.EncodeLocalName(name)];
            if (attr != null)
                value = (T)FromText(attr.Value, typeof(T));
        }

        private static void Decode(XmlElement child, object target)
        {
            DataPacket packet = target as DataPacket;
            IXmlSerial xml = target as IXmlSerial;
            if (packet != null)
                packet.XMLDecode(child);
            else if (xml != null)
                xml.XmlDecode(child);
            else
                throw new NotSupportedException("Cannot decode XML into " + target.GetType().Name);
        }

        private static XmlElement Child(XmlNode node, string name)
        {
            string encoded = XmlConvert.EncodeLocalName(name);
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement && child.Name == encoded)
                    return (XmlElement)child;
            }
            return null;
        }

        private static string Text(object value)
        {
            if (value is double)
                return ((double)value).ToString("R", Inv);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, Inv) : Convert.ToString(value, Inv);
        }

        private static object FromElement(XmlElement element, Type type)
        {
            if (type == typeof(byte[]))
                return Convert.FromBase64String(element.InnerText);
            if (!type.IsArray)
                return FromText(element.InnerText, type);
            ArrayList items = new ArrayList();
            foreach (XmlNode item in element.ChildNodes)
            {
                if (item is XmlElement && item.Name == ItemName)
                    items.Add(FromText(item.InnerText, type.GetElementType()));
            }
            return items.ToArray(type.GetElementType());
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            if (type == typeof(bool))
                return text == "1" || (text != "0" && bool.Parse(text));
            if (type.IsEnum)
                return Enum.Parse(type, text);
            return Convert.ChangeType(text, type, Inv);
        }

        #endregion

        #region Binary values, callable unqualified from subclasses

        public static void WriteToStream(Stream stream, string val)
        {
            BinSerial.WriteToStream(stream, val);
        }

        public static void WriteToStream(Stream stream, bool val)
        {
            BinSerial.WriteToStream(stream, val);
        }

        public static void WriteToStream(Stream stream, int val)
        {
            BinSerial.WriteToStream(stream, val);
        }

        public static void WriteToStream(Stream stream, double val)
        {
            BinSerial.WriteToStream(stream, val);
        }

        public static void WriteToStream(Stream stream, IBinSerial val)
        {
            BinSerial.WriteToStream(stream, val);
        }

        public static void ReadFromStream(Stream stream, out string val)
        {
            BinSerial.ReadFromStream(stream, out val);
        }

        public static void ReadFromStream(Stream stream, out bool val)
        {
            BinSerial.ReadFromStream(stream, out val);
        }

        public static void ReadFromStream(Stream stream, out int val)
        {
            BinSerial.ReadFromStream(stream, out val);
        }

        public static void ReadFromStream(Stream stream, out double val)
        {
            BinSerial.ReadFromStream(stream, out val);
        }

        public static void ReadFromStream<T>(Stream stream, ref T val)
        {
            BinSerial.ReadFromStream(stream, ref val);
        }

        public static void ReadFromStream(Stream stream, IBinSerial val)
        {
            BinSerial.ReadFromStream(stream, val);
        }

        #endregion

        /// <summary>
        /// Inflates a raw deflate block; length receives the number of bytes of the result.
        /// </summary>
        public static byte[] DeCompressBuffer(byte[] src, ref int length)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(src), CompressionMode.Decompress))
                    inflate.CopyTo(output);
                length = (int)output.Length;
                return output.ToArray();
            }
        }
    }
}
