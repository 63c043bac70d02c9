/*
 * Adds one nested AZpillarCalcSet settings object to what GoujZhuBase already carries. Each reset,
 * XML, copy and binary stream override calls the base version first and then handles that object.
 * In the stream methods the settings therefore come after all base data, so save and load must
 * keep that order.
 */
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    public class ConstructionColumnPart : GoujZhuBase
    {
        /// <summary>
        /// Created with the instance. Every override calls into it directly, so they rely on it
        /// being non-null even though the setter accepts any value.
        /// </summary>
        private AZpillarCalcSet _AzcalcSettings = new AZpillarCalcSet();
        public AZpillarCalcSet AzcalcSettings
        {
            get { return _AzcalcSettings; }
            set { _AzcalcSettings = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _AzcalcSettings.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "AzcalcSettings", _AzcalcSettings);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "AzcalcSettings", _AzcalcSettings);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ConstructionColumnPart s = sou as ConstructionColumnPart;
            if (s != null)
            {
                _AzcalcSettings.AssignFrom(s._AzcalcSettings);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _AzcalcSettings);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _AzcalcSettings);
        }
    }
}
