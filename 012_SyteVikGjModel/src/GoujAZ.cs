/*
 * Adds one AZpillarCalcSet object to GoujZhuBase and carries it through clearing, copying and both
 * persistence forms. Each override runs the base version first and then handles the settings. In
 * XML and in the binary stream the settings therefore follow the base data, and loading must read
 * them in that same order.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// AZ煤柱
    /// </summary>
    public class GoujAZ : GoujZhuBase
    {
        private AZpillarCalcSet _AzcalcSettings;
        public GoujAZ()
        {
            // Created here so the methods below find a settings object unless a caller later
            // passes null to the setter.
            _AzcalcSettings = new AZpillarCalcSet(); 
        }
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
            GoujAZ sou1 = sou as GoujAZ;
            // A source of another type gets only its base fields copied, and this element keeps
            // its own settings.
            if (sou1 != null)
            {
                this._AzcalcSettings.AssignFrom(sou1._AzcalcSettings);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _AzcalcSettings);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _AzcalcSettings);
        }
    }
}
