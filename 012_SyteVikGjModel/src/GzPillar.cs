/*
 * Adds a pillar's two MYC dimensions, its node settings and its calculation settings to
 * GoujZhuBase. It carries them through clearing, copying, XML and binary streams. Each override
 * calls the base version first. It then handles its own fields in one fixed order, and the two
 * nested settings objects handle their own contents through their own overrides.
 */
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
    public class GzPillar : GoujZhuBase
    {
        private double _MYCWidth;
        public double MYCWidth
        {
            get { return _MYCWidth; }
            set { _MYCWidth = value; }
        }

        private double _MYCThickness;
        public double MYCThickness
        {
            get { return _MYCThickness; }
            set { _MYCThickness = value; }
        }
        private GzPillarNodeSet _GzNodeSettings;
        public GzPillarNodeSet GzNodeSettings
        {
            get { return _GzNodeSettings; }
            set { _GzNodeSettings = value; }
        }

        private GzPillarCalcSet _calcSetting;
        public GzPillarCalcSet calcSetting
        {
            get { return _calcSetting; }
            set { _calcSetting = value; }
        }
        /// <summary>
        /// Both settings objects are created here, and the class's own methods never replace them.
        /// Clear, AssignFrom and the readers work on them in place, so setting either property to
        /// null would make those calls fail.
        /// </summary>
        public GzPillar()
        {
            _GzNodeSettings = new GzPillarNodeSet();
            _calcSetting = new GzPillarCalcSet();
        }

        public override void Clear()
        {
            base.Clear();
            _MYCWidth = 0;
            _MYCThickness = 0;
            _GzNodeSettings.Clear();
            _calcSetting.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "MYCWidth", _MYCWidth);
            DataPacket.WriteXMLValue(node, "MYCThickness", _MYCThickness);
            DataPacket.WriteXMLValue(node, "GzNodeSettings", _GzNodeSettings);
            DataPacket.WriteXMLValue(node, "calcSetting", _calcSetting);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "MYCWidth", ref _MYCWidth);
            DataPacket.ReadXMLValue(node, "MYCThickness", ref _MYCThickness);
            // The nested packets are passed without ref, so decoding can only fill the existing
            // instances, not replace them.
            DataPacket.ReadXMLValue(node, "GzNodeSettings", _GzNodeSettings);
            DataPacket.ReadXMLValue(node, "calcSetting", _calcSetting);
        }
        /// <summary>
        /// The base part is copied from any DataPacket. The pillar fields are copied only when the
        /// source is a GzPillar, and the settings are copied into this object's own instances.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GzPillar gjpsou = sou as GzPillar;
            if (gjpsou != null)
            {
                _MYCWidth = gjpsou._MYCWidth;
                _MYCThickness = gjpsou._MYCThickness;
                _GzNodeSettings.AssignFrom(gjpsou._GzNodeSettings);
                _calcSetting.AssignFrom(gjpsou._calcSetting);
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _MYCWidth);
            BinSerial.WriteToStream(stream, _MYCThickness);
            BinSerial.WriteToStream(stream, _GzNodeSettings);
            BinSerial.WriteToStream(stream, _calcSetting);
        }

        /// <summary>
        /// This must read the same sequence SaveToStream writes: base data, then width, thickness,
        /// node settings and calculation settings. A new field must be added at the same position
        /// in both methods.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _MYCWidth);
            BinSerial.ReadFromStream(stream, ref _MYCThickness);
            BinSerial.ReadFromStream(stream, _GzNodeSettings);
            BinSerial.ReadFromStream(stream, _calcSetting);
        }
    }
}
