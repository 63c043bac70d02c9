/*
 * Carries a group of scalar values on top of GrpElement. These are a string top elevation, doubles
 * for height, length, width, ZTM thickness and offset, a remark, a string ZTM height and a
 * polygon-direction flag. Each override calls the GrpElement version first and then handles these
 * nine fields in the same sequence, so reset, XML, copy and binary streams stay in step. No nested
 * objects are held, so every field is reset and copied by plain assignment.
 */
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    public class Goujbasis_DC :GrpElement
    {
        /// <summary>
        /// Stored as a string, while Height, Length and Width are doubles. Nothing in this class
        /// reads it as a number, and null is its cleared state.
        /// </summary>
        private string _TopHeight = null;
        /// <summary>
        /// (+-)顶高程
        /// </summary>
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        private double _Height = 0;
        /// <summary>
        /// 高
        /// </summary>
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        private double _Length = 0;
        /// <summary>
        /// 长
        /// </summary>
        public double Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        private double _Width = 0;
        /// <summary>
        /// 宽
        /// </summary>
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        private string _Remark=null;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// Defaults to false and is reset to false by Clear. It is written and read like the other
        /// fields but is not interpreted here.
        /// </summary>
        private bool _IsPolyByP = false;
        /// <summary>
        /// 多边形定义时逆时针生成
        /// </summary>
        public bool IsPolyByP 
        {
          get { return _IsPolyByP; }
          set { _IsPolyByP = value; }
        }

        /// <summary>
        /// 增添面厚度
        /// </summary>
        private double _ZTMThickness = 0;
        /// <summary>
        /// 增添面厚度
        /// </summary>
        public double ZTMThickness
        {
            get { return _ZTMThickness; }
            set { _ZTMThickness = value; }
        }

        /// <summary>
        /// 增添面高
        /// </summary>
        private string _ZTMHeight = null;
        /// <summary>
        /// 增添面高
        /// </summary>
        public string ZTMHeight
        {
            get { return _ZTMHeight; }
            set { _ZTMHeight = value; }
        }

        private double _Offset = 0;
        /// <summary>
        /// 中心轴线相对于当前的偏移
        /// </summary>
        public double Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        /// <summary>
        /// Resets each field to its initializer value, so a cleared object matches a freshly
        /// constructed one in this class's fields.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _TopHeight = null;
            _Height = 0;
            _Length = 0;
            _Width = 0;
            _Remark = null;
            _IsPolyByP = false;
            _ZTMThickness = 0;
            _ZTMHeight = null;
            _Offset = 0;
        }

        /// <summary>
        /// XML keys here equal the property names. Each must match the key passed in XMLDecode,
        /// because reading looks values up by key rather than by position.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "Length", _Length);
            DataPacket.WriteXMLValue(node, "Width", _Width);
            DataPacket.WriteXMLValue(node, "Remark", _Remark);
            DataPacket.WriteXMLValue(node, "IsPolyByP", _IsPolyByP);
            DataPacket.WriteXMLValue(node, "ZTMThickness", _ZTMThickness);
            DataPacket.WriteXMLValue(node, "ZTMHeight", _ZTMHeight);
            DataPacket.WriteXMLValue(node, "Offset", _Offset);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "Length", ref _Length);
            DataPacket.ReadXMLValue(node, "Width", ref _Width);
            DataPacket.ReadXMLValue(node, "Remark", ref _Remark);
            DataPacket.ReadXMLValue(node, "IsPolyByP", ref _IsPolyByP);
            DataPacket.ReadXMLValue(node, "ZTMThickness", ref _ZTMThickness);
            DataPacket.ReadXMLValue(node, "ZTMHeight", ref _ZTMHeight);
            DataPacket.ReadXMLValue(node, "Offset", ref _Offset);
        }

        /// <summary>
        /// Copies this class's fields only when the source is a Goujbasis_DC or derives from it.
        /// Otherwise only the base part changes; for example, a Width of 1200 stays 1200. All nine
        /// fields are values or strings, so plain assignment copies them completely.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Goujbasis_DC s = sou as Goujbasis_DC;
            if (s != null)
            {
                _TopHeight = s._TopHeight;
                _Height = s._Height;
                _Length = s._Length;
                _Width = s._Width;
                _Remark = s._Remark;
                _IsPolyByP = s._IsPolyByP;
                _ZTMThickness = s._ZTMThickness;
                _ZTMHeight = s._ZTMHeight;
                _Offset = s._Offset;
            }
        }

        /// <summary>
        /// Appends the nine fields after the base data by position only, in the same order that
        /// LoadFromStream reads them.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _Length);
            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _Remark);
            BinSerial.WriteToStream(stream, _IsPolyByP);
            BinSerial.WriteToStream(stream, _ZTMThickness);
            BinSerial.WriteToStream(stream, _ZTMHeight);
            BinSerial.WriteToStream(stream, _Offset);
        }

        /// <summary>
        /// Reads in SaveToStream's order after the base data. If Height and Length were swapped
        /// here, a saved Height of 300 and Length of 600 would load as Height 600 and Length 300.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _Length);
            BinSerial.ReadFromStream(stream, ref _Width);
            BinSerial.ReadFromStream(stream, ref _Remark);
            BinSerial.ReadFromStream(stream, ref _IsPolyByP);
            BinSerial.ReadFromStream(stream, ref _ZTMThickness);
            BinSerial.ReadFromStream(stream, ref _ZTMHeight);
            BinSerial.ReadFromStream(stream, ref _Offset);
        }
    }
}
