/*
 * Adds four heights, a position string and two material strings to GoujQMBasis, and carries them
 * through reset, copy, XML and binary streams. Each override runs the base version first. It then
 * handles its own fields in the same order: TJHeight, QQHeight, QMHeight, Position2, Material_QM,
 * Material_QQ, FSHeight. The heights are doubles reset to 0 and the strings are reset to null, so
 * a cleared object cannot tell an unset height from a zero height.
 */
using System;
using SyteVik.Graph;
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 挡墙墙面
    /// </summary>
    public class MaterialLayerData : GoujQMBasis
    {
        private double _TJHeight;
        public double TJHeight
        {
            get { return _TJHeight; }
            set { _TJHeight = value; }
        }

        private double _QQHeight;
        public double QQHeight
        {
            get { return _QQHeight; }
            set { _QQHeight = value; }
        }

        private double _QMHeight;
        public double QMHeight
        {
            get { return _QMHeight; }
            set { _QMHeight = value; }
        }

        private String _Position2;
        public String Position2
        {
            get { return _Position2; }
            set { _Position2 = value; }
        }

        private String _Material_QM;
        public String Material_QM
        {
            get { return _Material_QM; }
            set { _Material_QM = value; }
        }

        private String _Material_QQ;
        public String Material_QQ
        {
            get { return _Material_QQ; }
            set { _Material_QQ = value; }
        }

        private double _FSHeight;
        public double FSHeight
        {
            get { return _FSHeight; }
            set { _FSHeight = value; }
        }

        /// <summary>
        /// Nothing is allocated here because every field is a double or a string, so the defaults
        /// already match what Clear sets.
        /// </summary>
        public MaterialLayerData()
        {
        }

        public override void Clear()
        {
            base.Clear();
            _TJHeight = 0;
            _QQHeight = 0;
            _QMHeight = 0;
            _Position2 = null;
            _Material_QM = null;
            _Material_QQ = null;
            _FSHeight = 0;
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "TJHeight", _TJHeight);
            DataPacket.WriteXMLValue(node, "QQHeight", _QQHeight);
            DataPacket.WriteXMLValue(node, "QMHeight", _QMHeight);
            // Position2 is stored under the element name WZ. XMLDecode must use the same key, and
            // renaming the property leaves stored files readable.
            DataPacket.WriteXMLValue(node, "WZ", _Position2);
            DataPacket.WriteXMLValue(node, "Material_QM", _Material_QM);
            DataPacket.WriteXMLValue(node, "Material_QQ", _Material_QQ);
            DataPacket.WriteXMLValue(node, "FSHeight", _FSHeight);
        }

        /// <summary>
        /// This reads the keys XMLEncode writes, in the same order. The fields are passed by ref so
        /// the helper can replace each value.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "TJHeight", ref _TJHeight);
            DataPacket.ReadXMLValue(node, "QQHeight", ref _QQHeight);
            DataPacket.ReadXMLValue(node, "QMHeight", ref _QMHeight);
            DataPacket.ReadXMLValue(node, "WZ", ref _Position2);
            DataPacket.ReadXMLValue(node, "Material_QM", ref _Material_QM);
            DataPacket.ReadXMLValue(node, "Material_QQ", ref _Material_QQ);
            DataPacket.ReadXMLValue(node, "FSHeight", ref _FSHeight);
        }

        /// <summary>
        /// Base data is copied from any DataPacket, but the seven fields only when the source is a
        /// MaterialLayerData. For example, assigning from a packet of another type leaves all seven
        /// unchanged.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            MaterialLayerData gjpsou = sou as MaterialLayerData;
            if (gjpsou != null)
            {
                this._TJHeight = gjpsou._TJHeight;
                this._QQHeight = gjpsou._QQHeight;
                this._QMHeight = gjpsou._QMHeight;
                this._Position2 = gjpsou._Position2;
                this._Material_QM = gjpsou._Material_QM;
                this._Material_QQ = gjpsou._Material_QQ;
                this._FSHeight = gjpsou._FSHeight;
            }
        }

        /// <summary>
        /// The write order here is the read order in LoadFromStream. A double or string written at
        /// one position is read back from that position, so both methods must change together.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TJHeight);
            BinSerial.WriteToStream(stream, _QQHeight);
            BinSerial.WriteToStream(stream, _QMHeight);
            BinSerial.WriteToStream(stream, _Position2);
            BinSerial.WriteToStream(stream, _Material_QM);
            BinSerial.WriteToStream(stream, _Material_QQ);
            BinSerial.WriteToStream(stream, _FSHeight);
        }

        /// <summary>
        /// Base data is read first because SaveToStream writes it first.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TJHeight);
            BinSerial.ReadFromStream(stream, ref _QQHeight);
            BinSerial.ReadFromStream(stream, ref _QMHeight);
            BinSerial.ReadFromStream(stream, ref _Position2);
            BinSerial.ReadFromStream(stream, ref _Material_QM);
            BinSerial.ReadFromStream(stream, ref _Material_QQ);
            BinSerial.ReadFromStream(stream, ref _FSHeight);
        }
    }
}
