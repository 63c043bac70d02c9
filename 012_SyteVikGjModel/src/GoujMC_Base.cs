/*
 * Describes a grouped element built around one JointPart, with width, height, a height to the
 * bottom, a segment count, radius, thickness and two 2D points (an insertion point and a line
 * direction). The constructor creates the JointPart and both points once. Later methods fill or
 * reset those objects instead of replacing them. Each override calls the base version first and
 * then walks the fields in one fixed order, handling the points through GrpElement helpers and
 * Point2D's own Clear and LoadFromStream.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GoujMC_Base : GrpElement
    {
        /// <summary>
        /// The constructor creates this JointPart, and Clear, AssignFrom, XMLDecode and
        /// LoadFromStream call straight into it. It therefore has to stay non-null, even though the
        /// Jm setter accepts any value.
        /// </summary>
        private JointPart _Jm;
        private double _Width;
        private double _Height;
        private double _ToBottomHeight;
        private int _SegCount;
        private double _Radius;
        private double _Thickness;
        private Point2D _InsertPoint;
        private Point2D _LineDir;

        /// <summary>
        /// Creates the nested objects that every other method assumes already exist.
        /// </summary>
        public GoujMC_Base()
        {
            this._Jm = new JointPart();
            this._InsertPoint = new Point2D();
            this._LineDir = new Point2D();
        }
        public JointPart Jm
        {
            get { return _Jm; }
            set { _Jm = value; }
        }
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public double ToBottomHeight
        {
            get { return _ToBottomHeight; }
            set { _ToBottomHeight = value; }
        }
        public int SegCount
        {
            get { return _SegCount; }
            set { _SegCount = value; }
        }
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }
        public Point2D LineDir
        {
            get { return _LineDir; }
            set { _LineDir = value; }
        }
        public override void Clear()
        {
            base.Clear();
            this._Jm.Clear();
            this._Width = 0;
            this._Height = 0;
            this._ToBottomHeight = 0;
            this._SegCount = 0;
            this._Radius = 0;
            this._Thickness = 0;
            this._InsertPoint.Clear();
            this._LineDir.Clear();
        }
        /// <summary>
        /// Jm goes through DataPacket's writer and the two points through GrpElement's point
        /// writer. XMLDecode looks up the same element names, so renaming one string on either side
        /// breaks reading that value back.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jm", this._Jm);
            DataPacket.WriteXMLValue(node, "Width", this._Width);
            DataPacket.WriteXMLValue(node, "Height", this._Height);
            DataPacket.WriteXMLValue(node, "ToBottomHeight", this._ToBottomHeight);
            DataPacket.WriteXMLValue(node, "SegCount", this._SegCount);
            DataPacket.WriteXMLValue(node, "Radius", this._Radius);
            DataPacket.WriteXMLValue(node, "Thickness", this._Thickness);
            GrpElement.WriteXMLValue(node, "InsertPoint", this._InsertPoint);
            GrpElement.WriteXMLValue(node, "LineDir", this._LineDir);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // Jm is filled in place, so it is passed without ref, while the numbers and points are
            // passed by ref so the call can overwrite them.
            DataPacket.ReadXMLValue(node, "Jm", this._Jm);
            DataPacket.ReadXMLValue(node, "Width", ref this._Width);
            DataPacket.ReadXMLValue(node, "Height", ref this._Height);
            DataPacket.ReadXMLValue(node, "ToBottomHeight", ref this._ToBottomHeight);
            DataPacket.ReadXMLValue(node, "SegCount", ref this._SegCount);
            DataPacket.ReadXMLValue(node, "Radius", ref this._Radius);
            DataPacket.ReadXMLValue(node, "Thickness", ref this._Thickness);
            GrpElement.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            GrpElement.ReadXMLValue(node, "LineDir", ref _LineDir);
        }
        /// <summary>
        /// Jm is copied into the existing object; InsertPoint and LineDir are Point2D structs, so
        /// assigning them copies their values and the two elements share no point.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujMC_Base gou = sou as GoujMC_Base;
            if (gou == null) return;
            this._Jm.AssignFrom(gou._Jm);
            this._Width = gou._Width;
            this._Height = gou._Height;
            this._ToBottomHeight = gou._ToBottomHeight;
            this._SegCount = gou._SegCount;
            this._Radius = gou._Radius;
            this._Thickness = gou._Thickness;
            // Point2D is a struct: assignment copies the value.
            this._InsertPoint = gou._InsertPoint;
            this._LineDir = gou._LineDir;
        }
        /// <summary>
        /// Binary layout after the base data is Jm, Width, Height, ToBottomHeight, SegCount,
        /// Radius, Thickness, InsertPoint, LineDir. LoadFromStream must consume exactly this
        /// sequence, or every value after the first mismatch is read from the wrong place.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._Jm);
            BinSerial.WriteToStream(stream, this._Width);
            BinSerial.WriteToStream(stream, this._Height);
            BinSerial.WriteToStream(stream, this._ToBottomHeight);
            BinSerial.WriteToStream(stream, this._SegCount);
            BinSerial.WriteToStream(stream, this._Radius);
            BinSerial.WriteToStream(stream, this._Thickness);
            GrpElement.WriteToStream(stream, this._InsertPoint);
            GrpElement.WriteToStream(stream, this._LineDir);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, this._Jm);
            BinSerial.ReadFromStream(stream, ref this._Width);
            BinSerial.ReadFromStream(stream, ref this._Height);
            BinSerial.ReadFromStream(stream, ref this._ToBottomHeight);
            BinSerial.ReadFromStream(stream, ref this._SegCount);
            BinSerial.ReadFromStream(stream, ref this._Radius);
            BinSerial.ReadFromStream(stream, ref this._Thickness);
            // Points are read back through Point2D.LoadFromStream, but SaveToStream writes them
            // with GrpElement.WriteToStream. The two must agree on how a point is laid out, or
            // LineDir and anything read after it will not line up.
            this._InsertPoint.LoadFromStream(stream);
            this._LineDir.LoadFromStream(stream);
        }
    }
}
