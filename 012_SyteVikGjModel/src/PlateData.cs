/*
 * Extends MjBase with a thickness, a top height held as a string, and a Bnormal point, and carries
 * them through reset, copy, XML and binary streams. The point is written and read through
 * GrpElement helpers, while the other two fields use DataPacket and BinSerial.
 */
using System;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;
using System.IO;

namespace SyteVik.GjModel
{
    public class PlateData : MjBase
    {
        private double _TPThickness;
        public double TPThickness
        {
            get { return _TPThickness; }
            set { _TPThickness = value; }
        }

        private String _TopHeight;
        public String TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        private Point3D _Bnormal;
        public Point3D Bnormal
        {
            get { return _Bnormal; }
            set { _Bnormal = value; }
        }
        /// <summary>
        /// Bnormal is created here because Clear calls its Clear method, which needs an instance.
        /// </summary>
        public PlateData()
        {
            _Bnormal = new Point3D();
        }

        public override void Clear()
        {
            base.Clear();
            _TPThickness = 0;
            _TopHeight = null;
            _Bnormal.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "TPThickness", _TPThickness);
            DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
            GrpElement.WriteXMLValue(node, "Bnormal", _Bnormal);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "TPThickness", ref _TPThickness);
            DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
            // The field is passed by ref, so the helper may put a new Point3D into it.
            GrpElement.ReadXMLValue(node, "Bnormal", ref _Bnormal);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            PlateData gjpsou = sou as PlateData;
            if (gjpsou != null)
            {
                this._TPThickness = gjpsou._TPThickness;
                this._TopHeight = gjpsou._TopHeight;
                // Bnormal is taken from the source by plain assignment, not through AssignFrom.
                // Whether the two plates then share one point depends on whether Point3D is a
                // class or a struct.
                this._Bnormal = gjpsou._Bnormal;
            }

        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TPThickness);
            BinSerial.WriteToStream(stream, _TopHeight);
            GrpElement.WriteToStream(stream, _Bnormal);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TPThickness);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            // With out, the reader must assign the field, so reading always reassigns Bnormal.
            GrpElement.ReadFromStream(stream, out _Bnormal);
        }
    }
}
