/*
 * Adds just two strings, _Lae1 and _M2, to GoujianPara and runs them through Clear, XML,
 * AssignFrom and binary streams, handling the base state first every time.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_dczzNode : GoujianPara
    {
        private string _Lae1;
        private string _M2;

        public string EdgeLength
        {
            get { return _Lae1; }
            set { _Lae1 = value; }
        }
        public string MomentTwo
        {
            get { return _M2; }
            set { _M2 = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // Clearing leaves both fields null.
            _Lae1 = null;
            _M2 = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            // The keys Lae1 and M2 are the same as in PillarSpanNode, but there is no M1 entry
            // here.
            DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
            DataPacket.WriteXMLValue(node, "M2", _M2);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
            DataPacket.ReadXMLValue(node, "M2", ref _M2);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Only a pillar_dczzNode or a subclass passes the cast, and other sources update the
            // base part alone.
            pillar_dczzNode son = (sou as pillar_dczzNode);
            if (son != null)
            {
                _Lae1 = son._Lae1;
                _M2 = son._M2;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // The binary order is base data, then _Lae1, then _M2, and the load must follow it
            // exactly.
            BinSerial.WriteToStream(stream, _Lae1);
            BinSerial.WriteToStream(stream, _M2);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _Lae1);
            BinSerial.ReadFromStream(stream, ref _M2);
        }
    }
}
