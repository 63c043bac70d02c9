/*
 * Carries three string values, _Lae1, _M1 and _M2, alongside the GoujianPara state, and moves them
 * through clearing, XML encoding and decoding, copying from another packet, and binary save and
 * load. Each override calls its base version first, so base data comes before these values in
 * every stream and is copied before them.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class PillarSpanNode : GoujianPara
    {
        /// <summary>
        /// Stored as raw strings with no parsing or checks, and the properties below read and write
        /// them directly.
        /// </summary>
        private string _Lae1;
        private string _M1;
        private string _M2;

        public string EdgeLength
        {
            get { return _Lae1; }
            set { _Lae1 = value; }
        }
        public string MomentOne
        {
            get { return _M1; }
            set { _M1 = value; }
        }
        public string MomentTwo
        {
            get { return _M2; }
            set { _M2 = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // All three go back to null, the same as in a freshly constructed instance.
            _Lae1 = null;
            _M1 = null;
            _M2 = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
            DataPacket.WriteXMLValue(node, "M1", _M1);
            DataPacket.WriteXMLValue(node, "M2", _M2);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
            DataPacket.ReadXMLValue(node, "M1", ref _M1);
            DataPacket.ReadXMLValue(node, "M2", ref _M2);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // The as cast gives null unless sou is a PillarSpanNode or derives from it. In that
            // case only the base part is copied and these three fields keep their values.
            PillarSpanNode son = (sou as PillarSpanNode);
            if (son != null)
            {
                _Lae1 = son._Lae1;
                _M1 = son._M1;
                _M2 = son._M2;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // The binary form has no keys, so LoadFromStream must read the same fields in this
            // same order.
            BinSerial.WriteToStream(stream, _Lae1);
            BinSerial.WriteToStream(stream, _M1);
            BinSerial.WriteToStream(stream, _M2);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _Lae1);
            BinSerial.ReadFromStream(stream, ref _M1);
            BinSerial.ReadFromStream(stream, ref _M2);
        }
    }
}
