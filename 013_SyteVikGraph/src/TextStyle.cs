/*
 * Describes a text style: a name, two font file names, a flag byte, shape-file and vertical
 * switches, height, width, bold and italic. It follows the Primary pattern: Clear resets,
 * AssignFrom copies, and the XML and binary paths handle the base data first and then the ten
 * fields in one fixed order. Save and load must stay in step, and the flag byte takes a detour
 * through an int when read from XML.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.Graph
{
    /// <summary>
    /// 字体定义。对象下。它不是对象
    /// </summary>
    public class TextStyle : Primary
    {
        #region invisible fields
        /// <summary>
        /// The three strings may be null; Clear sets them to null rather than empty.
        /// </summary>
        private string _Name;
        private string _BigFontFile;
        private string _FontFile;
        /// <summary>
        /// The flag is kept as a byte but passes through an int on XML read; see XMLDecode.
        /// </summary>
        private byte _Flag;
        private bool _IsShapeFile;
        private bool _IsVertical;
        private double _Height;
        private double _Width;
        private bool _Bold;
        private bool _Italic;
        #endregion

        #region prperty
        /// <summary>
        /// The setters store values unchanged, with no checks on names, sizes or flags.
        /// </summary>
        public string Name {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        public string BigFontFile {
            get
            {
                return _BigFontFile;
            }
            set
            {
                _BigFontFile = value;
            }
        }
        public string FontFile {
            get
            {
                return _FontFile;
            }
            set
            {
                _FontFile = value;
            }
        }
        public byte Flag {
            get
            {
                return _Flag;
            }
            set
            {
                _Flag = value;
            }
        }
        public bool IsShapeFile {
            get
            {
                return _IsShapeFile;
            }
            set
            {
                _IsShapeFile = value;
            }
        }
        public bool IsVertical {
            get
            {
                return _IsVertical;
            }
            set
            {
                _IsVertical = value;
            }
        }
        public double Height {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }
        public double Width {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        public bool Bold {
            get
            {
                return _Bold;
            }
            set
            {
                _Bold = value;
            }
        }
        public bool Italic {
            get
            {
                return _Italic;
            }
            set
            {
                _Italic = value;
            }
        }
        #endregion

        #region IPrimary
        /// <summary>
        /// This calls the base Clear first so inherited data resets too.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            // The strings become null rather than empty, so code reading Name or the font files
            // must allow null.
            _Name = null;
            _BigFontFile = null;
            _FontFile = null;
            _Flag = 0;
            _IsShapeFile = false;
            _IsVertical = false;
            _Height = 0;
            _Width = 0;
            _Bold = false;
            _Italic = false;
        }
        #endregion

        #region 文件读写
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            // The base content comes first, then one element per field, named after its property.
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Name", _Name);
            DataPacket.WriteXMLValue(node, "BigFontFile", _BigFontFile);
            DataPacket.WriteXMLValue(node, "FontFile", _FontFile);
            // The byte is written through a ByteColor cast, as Solid and Table do for their
            // counts.
            Primary.WriteXMLValue(node, "Flag",(ByteColor) _Flag);
            DataPacket.WriteXMLValue(node, "IsShapeFile", _IsShapeFile);
            DataPacket.WriteXMLValue(node, "IsVertical", _IsVertical);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "Width", _Width);
            DataPacket.WriteXMLValue(node, "Bold", _Bold);
            DataPacket.WriteXMLValue(node, "Italic", _Italic);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            // Each field is read back by the element name XMLEncode used.
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Name", ref _Name);
            DataPacket.ReadXMLValue(node, "BigFontFile", ref _BigFontFile);
            DataPacket.ReadXMLValue(node, "FontFile", ref _FontFile);
            // The value is read into an int and then truncated by the unchecked byte cast, so
            // out-of-range values wrap: 300 becomes 44 and -1 becomes 255.
            int color = 0;
            DataPacket.ReadXMLValue(node, "Flag", ref color);
            _Flag =(byte) color;
            DataPacket.ReadXMLValue(node, "IsShapeFile", ref _IsShapeFile);
            DataPacket.ReadXMLValue(node, "IsVertical", ref _IsVertical);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "Width", ref _Width);
            DataPacket.ReadXMLValue(node, "Bold", ref _Bold);
            DataPacket.ReadXMLValue(node, "Italic", ref _Italic);
         }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            TextStyle m = sou as TextStyle;
            // The style fields are copied only from a TextStyle source; any other source updates
            // only the base data. Strings are copied by reference.
            if (m != null)
            {
                _Name = m._Name;
                _BigFontFile = m._BigFontFile;
                _FontFile = m._FontFile;
                _Flag = m._Flag;
                _IsShapeFile = m._IsShapeFile;
                _IsVertical = m._IsVertical;
                _Height = m._Height;
                _Width = m._Width;
                _Bold = m._Bold;
                _Italic = m._Italic;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            // After the base data, the binary layout is three strings, one byte, two bools, two
            // doubles and two bools, and LoadFromStream must read the same sequence.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Name);
            BinSerial.WriteToStream(stream, _BigFontFile);
            BinSerial.WriteToStream(stream, _FontFile);
            BinSerial.WriteToStream(stream, _Flag);
            BinSerial.WriteToStream(stream, _IsShapeFile);
            BinSerial.WriteToStream(stream, _IsVertical);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _Bold);
            BinSerial.WriteToStream(stream, _Italic);
        }
        public override void LoadFromStream(Stream stream)
        {
            // This mirrors SaveToStream step for step; any mismatch shifts every later value.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out _Name);
            BinSerial.ReadFromStream(stream, out _BigFontFile);
            BinSerial.ReadFromStream(stream, out _FontFile);
            BinSerial.ReadFromStream(stream, out _Flag);
            BinSerial.ReadFromStream(stream, out _IsShapeFile);
            BinSerial.ReadFromStream(stream, out _IsVertical);
            BinSerial.ReadFromStream(stream, out _Height);
            BinSerial.ReadFromStream(stream, out _Width);
            BinSerial.ReadFromStream(stream, out _Bold);
            BinSerial.ReadFromStream(stream, out _Italic);
        }
        #endregion
    }
}
