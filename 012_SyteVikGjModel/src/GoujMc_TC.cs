/*
 * Describes a grouped element holding one JointPart, named FJm, along with radius, height, width,
 * thickness, an angle and an insertion point. The constructor builds the JointPart and the point
 * once, and Clear, AssignFrom and the XML and stream pairs reuse them. Each override calls the
 * base class first and then handles the fields in one fixed order. Compared with GoujMC_Base, it
 * has no segment count, bottom height or line direction, and it adds Angle.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GoujMc_TC : GrpElement
    {
        /// <summary>
        /// The constructor creates this object, and Clear, AssignFrom, XMLDecode and LoadFromStream
        /// fill it in place, so it must not be set to null through FJm.
        /// </summary>
        private JointPart _FJm;
        private double _Radius;
        private double _Height;
        private double _Width;
        private double _Thickness;
        private double _Angle;
        private Point2D _InsertPoint;
        public GoujMc_TC()
        {
            this._FJm = new JointPart();
            this._InsertPoint = new Point2D();
        }
        public JointPart FJm
        {
            get { return _FJm; }
            set { _FJm = value; }
        }
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }
        public override void Clear()
        {
            base.Clear();
            this._FJm.Clear();
            this._Radius = 0;
            this._Height = 0;
            this._Width = 0;
            this._Thickness = 0;
            this._Angle = 0;
            this._InsertPoint.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "FJm", this._FJm);
            // Reads through the Radius property, whose getter returns _Radius unchanged, so the
            // value written is the same as the field.
            DataPacket.WriteXMLValue(node, "Radius", this.Radius);
            DataPacket.WriteXMLValue(node, "Height", this._Height);
            DataPacket.WriteXMLValue(node, "Width", this._Width);
            DataPacket.WriteXMLValue(node, "Thickness", this._Thickness);
            DataPacket.WriteXMLValue(node, "Angle", this._Angle);
            GrpElement.WriteXMLValue(node, "InsertPoint", this._InsertPoint);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "FJm", this._FJm);
            DataPacket.ReadXMLValue(node, "Radius", ref this._Radius);
            DataPacket.ReadXMLValue(node, "Height", ref this._Height);
            DataPacket.ReadXMLValue(node, "Width", ref this._Width);
            DataPacket.ReadXMLValue(node, "Thickness", ref this._Thickness);
            DataPacket.ReadXMLValue(node, "Angle", ref this._Angle);
            GrpElement.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
        }
        /// <summary>
        /// A source that is not a GoujMc_TC updates only the base part. FJm is copied into this
        /// element's existing object rather than taking the source's instance.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GoujMc_TC gou = sou as GoujMc_TC;
            if (gou == null) return;
            this._FJm.AssignFrom(gou._FJm);
            this._Radius = gou._Radius;
            this._Height = gou._Height;
            this._Width = gou._Width;
            this._Thickness = gou._Thickness;
            this._Angle = gou._Angle;
            this._InsertPoint = gou._InsertPoint;
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._FJm);
            BinSerial.WriteToStream(stream, this._Radius);
            BinSerial.WriteToStream(stream, this._Height);
            BinSerial.WriteToStream(stream, this._Width);
            BinSerial.WriteToStream(stream, this._Thickness);
            BinSerial.WriteToStream(stream, this._Angle);
            GrpElement.WriteToStream(stream, this._InsertPoint);
        }
        /// <summary>
        /// Must match SaveToStream field for field: FJm, Radius, Height, Width, Thickness, Angle,
        /// then the insertion point. Any mismatch shifts every later value.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, this._FJm);
            BinSerial.ReadFromStream(stream, ref this._Radius);
            BinSerial.ReadFromStream(stream, ref this._Height);
            BinSerial.ReadFromStream(stream, ref this._Width);
            BinSerial.ReadFromStream(stream, ref this._Thickness);
            BinSerial.ReadFromStream(stream, ref this._Angle);
            this._InsertPoint.LoadFromStream(stream);
        }
    }
}
