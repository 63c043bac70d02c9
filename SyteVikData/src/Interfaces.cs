using System;
using System.IO;
using System.Xml;

namespace SyteVik.Data
{
    /// <summary>
    /// An object that writes itself to a binary stream and reads itself back in the same order.
    /// </summary>
    public interface IBinSerial
    {
        void SaveToStream(Stream stream);
        void LoadFromStream(Stream stream);
    }

    /// <summary>
    /// A value (not a DataPacket) that encodes itself into the XML element it is given.
    /// </summary>
    public interface IXmlSerial
    {
        void XmlEncode(XmlNode node);
        void XmlDecode(XmlNode node);
        string XmlText { get; set; }
    }

    /// <summary>
    /// A value that writes itself as JSON; JsonDecode returns the decoded value (boxed for structs).
    /// </summary>
    public interface IJsonSerializer
    {
        void JsonEncode(Newtonsoft.Json.JsonWriter writer);
        object JsonDecode(Newtonsoft.Json.JsonReader reader);
    }

    /// <summary>
    /// Marks a property that the class's own XMLEncode stores as an XML attribute rather than as a
    /// child element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class XmlAttribAttribute : Attribute
    {
    }
}
