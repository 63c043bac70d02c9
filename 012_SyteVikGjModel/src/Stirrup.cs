/*
 * Describes one stirrup shape by a type code, a list of 2D points, a definition string, a center
 * and a radius, and carries these through reset, copy, XML and binary streams. GuJinList holds
 * items of this type. Clear, AssignFrom and the list readers update the points list in place. The
 * center can be replaced by its XML reader and by AssignFrom.
 */
using System;
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;
using System.IO;

namespace SyteVik.GjModel
{
    public class Stirrup : DataPacket
    {
        private int _Type;
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private Point2DList _Points;
        public Point2DList Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        private String _Definition;
        public String Definition
        {
            get { return _Definition; }
            set { _Definition = value; }
        }

        private Point2D _Center;
        public Point2D Center
        {
            get { return _Center; }
            set { _Center = value; }
        }

        private double _Radius;
        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        /// <summary>
        /// Both objects are created up front because Clear, AssignFrom and the stream readers call
        /// into them rather than creating them.
        /// </summary>
        public Stirrup()
        {
            _Points = new Point2DList();
            _Center = new Point2D();
        }

        public override void Clear()
        {
            base.Clear();
            _Type = 0;
            _Points.Clear();
            _Definition = null;
            _Center.Clear();
            _Radius = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Typ", _Type);
            DataPacket.WriteXMLValue(node, "Points", _Points);
            DataPacket.WriteXMLValue(node, "Def", _Definition);
            // The center point goes through Primary, which its reader uses too.
            Primary.WriteXMLValue(node, "Center", _Center);
            DataPacket.WriteXMLValue(node, "R", _Radius);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Typ", ref _Type);
            DataPacket.ReadXMLValue(node, "Points", _Points);
            DataPacket.ReadXMLValue(node, "Def", ref _Definition);
            Primary.ReadXMLValue(node, "Center", ref _Center);
            DataPacket.ReadXMLValue(node, "R", ref _Radius);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Stirrup gjpsou = sou as Stirrup;
            if (gjpsou != null)
            {
                _Type = gjpsou._Type;
                // The points are copied into this object's own list, while the center is taken by
                // plain assignment from the source.
                _Points.AssignFrom(gjpsou._Points);
                _Definition = gjpsou._Definition;
                _Center = gjpsou._Center;
                _Radius = gjpsou._Radius;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Type);
            BinSerial.WriteToStream(stream, _Points);
            BinSerial.WriteToStream(stream, _Definition);
            // The cast gives the center the static type IBinSerial, matching how LoadFromStream
            // reads it back.
            BinSerial.WriteToStream(stream, (IBinSerial)_Center);
            BinSerial.WriteToStream(stream, _Radius);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Type);
            BinSerial.ReadFromStream(stream, _Points);
            BinSerial.ReadFromStream(stream, ref _Definition);
            // Reading goes through an IBinSerial local that is then cast back, so the result lands
            // in _Center whether Point2D is a class or a struct. A struct would be boxed into the
            // local and updated there, and only the cast back copies the change out.
            IBinSerial center = _Center;
            BinSerial.ReadFromStream(stream, center);
            _Center = (Point2D)center;
            BinSerial.ReadFromStream(stream, ref _Radius);
        }
    }
}
