/*
 * Models a multi-line text entity: its content, insertion point, height, width, rotation, style
 * name, attachment mode, measured size and a block insertion point, plus a TextStyle object
 * reference. Clear resets these fields. The XML, binary and AssignFrom paths each handle the base
 * Entity first and then the fields in one fixed order. TextStyleName is written to XML and
 * streams, but the TextStyle object is not. After a load into a fresh instance the object is
 * therefore null until something assigns it, while the name survives.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    public class MText : Entity
    {
        private string _Text;  //文字内容
        private Point2D _Location;  //文字插入点
        private double _TextHeight;  //文字高度
        private double _Width;  //文字宽度
        private double _Rotation; //文字旋转角度
        private string _TextStyleName;  //文字风格名称
        private int _Attachment;  //附着方式
        private double _ActualHeight; //实际文本高度
        private double _ActualWidth; //实际文本宽度
        private Point2D _InsertPoint; //块的插入点
        /// <summary>
        /// Held only in memory. Clear drops it and AssignFrom takes it from the source, but no XML
        /// or stream method writes or reads it.
        /// </summary>
        private TextStyle _TextStyleObj = null;


        /// <summary>
        /// Both points are given values here; Clear later resets them in place through their own
        /// Clear.
        /// </summary>
        public MText()
        {
            _Location = new Point2D();
            _InsertPoint = new Point2D();
            _TextStyleObj = null;
        }

        public override int TypeId
        {
            // Returns EntityType.MTextTypeID (16008), the multi-line text ID, rather than the
            // inherited value.
            get { return (int)EntityType.MTextTypeID; }
        }

        /// <summary>
        /// 文字内容
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// 文字插入点
        /// </summary>
        public Point2D Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        /// 文字高度
        /// </summary>
        public double TextHeight
        {
            get { return _TextHeight; }
            set { _TextHeight = value; }
        }

        /// <summary>
        /// 文字宽度
        /// </summary>
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// 文字旋转角度
        /// </summary>
        public double Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }

        /// <summary>
        /// 文字风格名称
        /// </summary>
        public string TextStyleName
        {
            get { return _TextStyleName; }
            set { _TextStyleName = value; }
        }

        /// <summary>
        /// 附着方式
        /// </summary>
        public int Attachment
        {
            get { return _Attachment; }
            set { _Attachment = value; }
        }
        /// <summary>
        /// 实际文本高度
        /// </summary>
        public double ActualHeight
        {
            get { return _ActualHeight; }
            set { _ActualHeight = value; }
        }
        /// <summary>
        /// 实际文本宽度
        /// </summary>
        public double ActualWidth
        {
            get { return _ActualWidth; }
            set { _ActualWidth = value; }
        }
        /// <summary>
        /// 块的基点
        /// </summary>
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        /// <summary>
        /// 文字风格对象
        /// </summary>
        public TextStyle TextStyleObj
        {
            get { return _TextStyleObj; }
            set { _TextStyleObj = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Strings go back to null rather than empty, and the style object reference is dropped
            // along with the numbers.
            _Text = null;
            _Location.Clear();
            _TextHeight = 0;
            _Width = 0;
            _Rotation = 0;
            _TextStyleName = null;
            _Attachment = 0;
            _ActualHeight = 0;
            _ActualWidth = 0;
            _InsertPoint.Clear();
            _TextStyleObj = null;
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Text", _Text); //文字内容
            // The tag names written here are the keys XMLDecode looks up, so renaming one side
            // alone breaks the round trip.
            WriteXMLValue(node, "Location", _Location);  //文字插入点
            DataPacket.WriteXMLValue(node, "TextHeight", _TextHeight);  //文字高度
            DataPacket.WriteXMLValue(node, "Width", _Width);  //文字宽度
            DataPacket.WriteXMLValue(node, "Rotation", _Rotation); //文字旋转角度
            DataPacket.WriteXMLValue(node, "TextStyleName", _TextStyleName);  //文字风格名称
            WriteXMLValue(node, "Attachment", _Attachment);  //附着方式
            DataPacket.WriteXMLValue(node, "ActualHeight", _ActualHeight);  //实际文本高度
            DataPacket.WriteXMLValue(node, "ActualWidth", _ActualWidth);  //实际文本宽度
            WriteXMLValue(node, "InsertPoint", _InsertPoint);  //块的插入点
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Text", ref _Text); //文字内容
            // Each field is read by ref under the same tag it was written with. The style object
            // is not restored here.
            ReadXMLValue(node, "Location", ref _Location);  //文字插入点
            DataPacket.ReadXMLValue(node, "TextHeight", ref _TextHeight);  //文字高度
            DataPacket.ReadXMLValue(node, "Width", ref _Width);  //文字宽度
            DataPacket.ReadXMLValue(node, "Rotation", ref _Rotation); //文字旋转角度
            DataPacket.ReadXMLValue(node, "TextStyleName", ref _TextStyleName);  //文字风格名称
            DataPacket.ReadXMLValue(node, "Attachment", ref _Attachment);  //附着方式
            DataPacket.ReadXMLValue(node, "ActualHeight", ref _ActualHeight);  //实际文本高度
            DataPacket.ReadXMLValue(node, "ActualWidth", ref _ActualWidth);  //实际文本宽度
            ReadXMLValue(node, "InsertPoint", ref _InsertPoint);  //块的插入点
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            MText s = sou as MText;
            if (s != null)
            {
                _Text = s._Text; //文字内容
                // The style object is taken over together with its name, so both stay consistent
                // after the copy. A source of another type changes only the base fields.
                _Location = s._Location;  //文字插入点
                _TextHeight = s._TextHeight;  //文字高度
                _Width = s._Width;  //文字宽度
                _Rotation = s._Rotation; //文字旋转角度
                _TextStyleName = s._TextStyleName;  //文字风格名称
                _Attachment = s._Attachment;  //附着方式
                _ActualHeight = s._ActualHeight;  //实际文本高度
                _ActualWidth = s._ActualWidth;  //实际文本宽度
                _InsertPoint = s._InsertPoint;  //块的插入点
                _TextStyleObj = s._TextStyleObj;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // Fields are read back by position, so this sequence must match LoadFromStream one for
            // one. The style object is not written.
            BinSerial.WriteToStream(stream, _Text); //文字内容
            WriteToStream(stream, _Location);  //文字插入点
            BinSerial.WriteToStream(stream, _TextHeight);  //文字高度
            BinSerial.WriteToStream(stream, _Width);  //文字宽度
            BinSerial.WriteToStream(stream, _Rotation); //文字旋转角度
            BinSerial.WriteToStream(stream, _TextStyleName);  //文字风格名称
            BinSerial.WriteToStream(stream, _Attachment);  //附着方式
            BinSerial.WriteToStream(stream, _ActualHeight);  //实际文本高度
            BinSerial.WriteToStream(stream, _ActualWidth);  //实际文本宽度
            WriteToStream(stream, _InsertPoint);  //块的插入点
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Reads in the exact order SaveToStream wrote. _TextStyleObj keeps whatever value it
            // already had.
            BinSerial.ReadFromStream(stream, out _Text); //文字内容
            ReadFromStream(stream, out _Location);  //文字插入点
            BinSerial.ReadFromStream(stream, out _TextHeight);  //文字高度
            BinSerial.ReadFromStream(stream, out _Width);  //文字宽度
            BinSerial.ReadFromStream(stream, out _Rotation); //文字旋转角度
            BinSerial.ReadFromStream(stream, out _TextStyleName);  //文字风格名称
            BinSerial.ReadFromStream(stream, out _Attachment);  //附着方式
            BinSerial.ReadFromStream(stream, out _ActualHeight);  //实际文本高度
            BinSerial.ReadFromStream(stream, out _ActualWidth);  //实际文本宽度
            ReadFromStream(stream, out _InsertPoint);  //块的插入点
        }
    }
}
