/*
 * Wraps the single boolean setting CanAddGujin in a DataPacket so that it can be reset, copied and
 * persisted as XML or as a binary stream alongside the inherited base data; each override handles
 * the base part first and then this one field.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GjCalcSet_AL : DataPacket
    {
        private bool _CanAddGujin;
        public bool CanAddGujin
        {
            get { return _CanAddGujin; }
            set { _CanAddGujin = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _CanAddGujin = false;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "CanAddGujin", _CanAddGujin);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "CanAddGujin", ref _CanAddGujin);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket type, the cast gives null, so only the base part is
            // copied and CanAddGujin keeps its value.
            GjCalcSet_AL data = sou as GjCalcSet_AL;
            if (data != null)
            {
                _CanAddGujin = data._CanAddGujin;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _CanAddGujin);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _CanAddGujin);
        }
    }
}
