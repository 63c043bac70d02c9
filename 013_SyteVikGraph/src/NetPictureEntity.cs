/*
 * Represents a picture placed by its four corner points, with a type string, width, height and a
 * URL string for its data. The corners are created in the constructor and reset in place by Clear.
 * Every serialization path handles the base Entity data first. It then handles ImgType, width,
 * height, PicUrl and the corners in top-left, bottom-left, bottom-right, top-right order. TypeId
 * is not overridden here, so the value from Entity applies.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// 互联网图片.Brush将找到并复制该实体，以合适的格式向客户端发送Json数据。图片数据以Url/Code形式发送。
    /// </summary>
    public class NetPictureEntity : Entity
    {
        /// <summary>
        /// Only the corner points are created here. ImgType and PicUrl start as null and the sizes
        /// as zero until a setter or Clear changes them.
        /// </summary>
        public NetPictureEntity()
        {            
            _TopLeft = new Point2D();
            _BottomLeft = new Point2D();
            _BottomRight = new Point2D();
            _TopRight = new Point2D();
        }

        private string _ImgType;
        /// <summary>
        /// 图片类型
        /// </summary>
        public string ImgType
        {
            get { return _ImgType; }
            set { _ImgType = value; }
        }

        private double _width;
        /// <summary>
        /// 图像宽度
        /// </summary>
        public double width
        {
            // The lower-case property names width and height are also used as the XML tag names
            // below.
            get { return _width; }
            set { _width = value; }
        }

        private double _height;
        /// <summary>
        /// 图像高度
        /// </summary>
        public double height
        {
            get { return _height; }
            set { _height = value; }
        }

        private string _PicUrl;
        /// <summary>
        /// 图像的数据Url.由Graph获取转换成BigCode字符串
        /// </summary>
        public string PicUrl
        {
            // Stored and serialized as a plain string; no code here checks or fetches it.
            get { return _PicUrl; }
            set { _PicUrl = value; }
        }

        private Point2D _TopLeft;
        /// <summary>
        /// 图片左上角
        /// </summary>
        public Point2D TopLeft
        {
            get { return _TopLeft; }
            set { _TopLeft = value; }
        }

        private Point2D _BottomLeft;
        /// <summary>
        /// 图片左下角
        /// </summary>
        public Point2D BottomLeft
        {
            get { return _BottomLeft; }
            set { _BottomLeft = value; }
        }

        private Point2D _BottomRight;
        /// <summary>
        /// 图片右下角
        /// </summary>
        public Point2D BottomRight
        {
            get { return _BottomRight; }
            set { _BottomRight = value; }
        }

        private Point2D _TopRight;
        /// <summary>
        /// 图片右上角
        /// </summary>
        public Point2D TopRight
        {
            get { return _TopRight; }
            set { _TopRight = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Clear sets ImgType to an empty string but PicUrl to null. Code testing these fields
            // after Clear must allow for both forms.
            _ImgType = "";
            _width = 0;
            _height = 0;
            _PicUrl = null;
            _TopLeft.Clear();
            _BottomLeft.Clear();
            _BottomRight.Clear();
            _TopRight.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // Tag names match the property names exactly, including lower-case width and height,
            // and must stay identical to those in XMLDecode.
            DataPacket.WriteXMLValue(node, "ImgType", _ImgType);
            DataPacket.WriteXMLValue(node, "width", _width);
            DataPacket.WriteXMLValue(node, "height", _height);
            DataPacket.WriteXMLValue(node, "PicUrl", _PicUrl);
            WriteXMLValue(node, "TopLeft", _TopLeft);  //图片左上角
            WriteXMLValue(node, "BottomLeft", _BottomLeft);  //图片左下角
            WriteXMLValue(node, "BottomRight", _BottomRight);  //图片右下角
            WriteXMLValue(node, "TopRight", _TopRight);  //图片右上角
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "ImgType", ref _ImgType);
            DataPacket.ReadXMLValue(node, "width", ref _width);
            DataPacket.ReadXMLValue(node, "height", ref _height);
            DataPacket.ReadXMLValue(node, "PicUrl", ref _PicUrl);
            // The corners are read in the same order they were written, each by ref under its own
            // tag.
            ReadXMLValue(node, "TopLeft", ref _TopLeft);  //图片左上角
            ReadXMLValue(node, "BottomLeft", ref _BottomLeft);  //图片左下角
            ReadXMLValue(node, "BottomRight", ref _BottomRight);  //图片右下角
            ReadXMLValue(node, "TopRight", ref _TopRight);  //图片右上角
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            NetPictureEntity s = sou as NetPictureEntity;
            if (s != null)
            {
                // Copies every field when the source is also a NetPictureEntity. A source of
                // another type leaves these fields as they were after the base copy.
                _ImgType = s._ImgType;
                _width = s._width;
                _height = s._height;
                _PicUrl = s._PicUrl;
                _TopLeft = s._TopLeft;  //图片左上角
                _BottomLeft = s._BottomLeft;  //图片左下角
                _BottomRight = s._BottomRight;  //图片右下角
                _TopRight = s._TopRight;  //图片右上角
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // LoadFromStream reads back in exactly this order. Adding a field to one method but
            // not the other shifts every later value.
            BinSerial.WriteToStream(stream, _ImgType);
            BinSerial.WriteToStream(stream, _width);
            BinSerial.WriteToStream(stream, _height);
            BinSerial.WriteToStream(stream, _PicUrl);
            WriteToStream(stream, _TopLeft);  //图片左上角
            WriteToStream(stream, _BottomLeft);  //图片左下角
            WriteToStream(stream, _BottomRight);  //图片右下角
            WriteToStream(stream, _TopRight);  //图片右上角
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Mirrors SaveToStream: four header fields, then the four corners in the same
            // sequence.
            BinSerial.ReadFromStream(stream, out _ImgType);
            BinSerial.ReadFromStream(stream, out _width);
            BinSerial.ReadFromStream(stream, out _height);
            BinSerial.ReadFromStream(stream, out _PicUrl);
            ReadFromStream(stream, out _TopLeft);  //图片左上角
            ReadFromStream(stream, out _BottomLeft);  //图片左下角
            ReadFromStream(stream, out _BottomRight);  //图片右下角
            ReadFromStream(stream, out _TopRight);  //图片右上角
        }
    }
}
