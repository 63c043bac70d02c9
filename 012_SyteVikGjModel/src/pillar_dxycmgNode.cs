/*
 * Adds a single string, _L, to the GoujianPara state. It is written under the key L in XML and
 * after the base data in binary streams, and it is copied only from another pillar_dxycmgNode.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_dxycmgNode : GoujianPara
    {
        private string _L;

        public string Length
        {
            get { return _L; }
            set { _L = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // Back to null after the base reset, as in a new instance.
            _L = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "L", _L);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "L", ref _L);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Any other packet type makes son null, so _L keeps its current value.
            pillar_dxycmgNode son = (sou as pillar_dxycmgNode);
            if (son != null)
            {
                _L = son._L;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _L);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Read right after the base data, matching SaveToStream.
            BinSerial.ReadFromStream(stream, ref _L);
        }
    }
}
