/*
 * Extends a block reference with table layout data: column and row counts, overall height and
 * width, horizontal and vertical cell margins, and two suppression flags. XML write, XML read,
 * binary save and binary load each handle the base BlockReference data first and then these eight
 * fields in one fixed order. Adding a field therefore means adding it to all four at the same
 * position, plus Clear and AssignFrom.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// 表格对象。一般情况下不单独使用，它是从表格对象中导入的
    /// </summary>
    public class Table : BlockReference
    {
        #region field
        /// <summary>
        /// 列数
        /// </summary>
        private int _NumColumns;
        /// <summary>
        /// 行数
        /// </summary>
        private int _NumRows;
        /// <summary>
        /// 高度
        /// </summary>
        private double _Height;
        /// <summary>
        /// 宽度
        /// </summary>
        private double _Width;
        /// <summary>
        /// 边距
        /// </summary>
        private double _HorizontalCellMargin;

        /// <summary>
        /// Like the fields above it, this is written and read right after _HorizontalCellMargin in
        /// every format below.
        /// </summary>
        private double _VerticalCellMargin;
        private bool _IsHeaderSuppressed;
        private bool _IsTitleSuppressed;
        #endregion
        #region property
        /// <summary>
        /// This returns the constant 16017 for every Table, overriding the value BlockReference
        /// reports.
        /// </summary>
        public override int TypeId
        {
            get
            {
                return 16017;
            }
        }
        /// <summary>
        /// The properties store values as given; none rejects negative counts, sizes or margins.
        /// </summary>
        public int NumColumns {
            get
            {
                return _NumColumns;
            }
            set
            {
                _NumColumns = value;
            }
        }
        public int NumRows {
            get
            {
                return _NumRows;
            }
            set
            {
                _NumRows = value;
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
        public double HorizontalCellMargin {
            get
            {
                return _HorizontalCellMargin;
            }
            set
            {
                _HorizontalCellMargin = value;
            }
        }
        public double VerticalCellMargin {
            get
            {
                return _VerticalCellMargin;
            }
            set
            {
                _VerticalCellMargin = value;
            }
        }
        public bool IsHeaderSuppressed {
            get
            {
                return _IsHeaderSuppressed;
            }
            set
            {
                _IsHeaderSuppressed = value;
            }
        }
        public bool IsTitleSuppressed {
            get
            {
                return _IsTitleSuppressed;
            }
            set
            {
                _IsTitleSuppressed = value;
            }
        }
        #endregion
        public override void Clear()
        {
            base.Clear();
            // Every table field returns to zero or false after the base fields are cleared.
            _NumColumns = 0;
            _NumRows = 0;
            _Height = 0;
            _Width = 0 ;
            _HorizontalCellMargin = 0 ;
            _VerticalCellMargin = 0 ;
            _IsHeaderSuppressed = false ;
            _IsTitleSuppressed = false;
        }

        #region 文件读写
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // The counts go through a ByteColor cast on write but are read back as plain ints by
            // XMLDecode.
            Primary.WriteXMLValue(node, "NumColumns",(ByteColor) _NumColumns);
            Primary.WriteXMLValue(node, "NumRows", (ByteColor)_NumRows);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "Width", _Width);
            DataPacket.WriteXMLValue(node, "HorizontalCellMargin", _HorizontalCellMargin);
            DataPacket.WriteXMLValue(node, "VerticalCellMargin", _VerticalCellMargin);
            DataPacket.WriteXMLValue(node, "IsHeaderSuppressed", _IsHeaderSuppressed);
            DataPacket.WriteXMLValue(node, "IsTitleSuppressed", _IsTitleSuppressed);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            // The base content is read first, mirroring XMLEncode, and then each table value is
            // read by the element name XMLEncode gave it.
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "NumColumns", ref _NumColumns);
            DataPacket.ReadXMLValue(node, "NumRows", ref _NumRows);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "Width", ref _Width);
            DataPacket.ReadXMLValue(node, "HorizontalCellMargin", ref _HorizontalCellMargin);
            DataPacket.ReadXMLValue(node, "VerticalCellMargin", ref _VerticalCellMargin);
            DataPacket.ReadXMLValue(node, "IsHeaderSuppressed", ref _IsHeaderSuppressed);
            DataPacket.ReadXMLValue(node, "IsTitleSuppressed", ref _IsTitleSuppressed);
         }
        public override void AssignFrom(DataPacket sou)
        {
            // The base fields are always copied. The table fields are copied only when the source
            // is a Table; otherwise they keep their current values.
            base.AssignFrom(sou);
            Table m = sou as Table;
            if (m != null)
            {
                // All eight values are plain value types, so this field-by-field copy leaves the
                // two tables independent.
                _NumColumns = m._NumColumns;
                _NumRows = m._NumRows;
                _Height = m._Height;
                _Width = m._Width;
                _HorizontalCellMargin = m._HorizontalCellMargin;
                _VerticalCellMargin = m._VerticalCellMargin;
                _IsHeaderSuppressed = m._IsHeaderSuppressed;
                _IsTitleSuppressed = m._IsTitleSuppressed;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            // The base data comes first, then two ints, four doubles and two bools, exactly the
            // sequence LoadFromStream reads back after base.LoadFromStream.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _NumColumns);
            BinSerial.WriteToStream(stream, _NumRows);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _HorizontalCellMargin);
            BinSerial.WriteToStream(stream, _VerticalCellMargin);
            BinSerial.WriteToStream(stream, _IsHeaderSuppressed);
            BinSerial.WriteToStream(stream, _IsTitleSuppressed);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Any change to this sequence must mirror SaveToStream, or every following value is
            // read from the wrong position.
            BinSerial.ReadFromStream(stream, out _NumColumns);
            BinSerial.ReadFromStream(stream, out _NumRows);
            BinSerial.ReadFromStream(stream, out _Height);
            BinSerial.ReadFromStream(stream, out _Width);
            BinSerial.ReadFromStream(stream, out _HorizontalCellMargin);
            BinSerial.ReadFromStream(stream, out _VerticalCellMargin);
            BinSerial.ReadFromStream(stream, out _IsHeaderSuppressed);
            BinSerial.ReadFromStream(stream, out _IsTitleSuppressed);
        }
        #endregion
    }
}
