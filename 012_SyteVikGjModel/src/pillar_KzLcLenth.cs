/*
 * Extends GoujianPara with two strings, _QgWz and _NQgWz, and carries them through clearing, XML
 * under the keys QgWz and NQgWz, copying, and binary streams. The base part is processed before
 * these two in each override, and _QgWz comes before _NQgWz in each.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;


namespace SyteVik.GjModel
{
    public class pillar_KzLcLenth : GoujianPara
    {
        private string _QgWz;
        private string _NQgWz;

        public string UpperPosition
        {
            get { return _QgWz; }
            set { _QgWz = value; }
        }
        public string LowerPosition
        {
            get { return _NQgWz; }
            set { _NQgWz = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // Both fields return to null, as in a new instance.
            _QgWz = null;
            _NQgWz = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "QgWz", _QgWz);
            DataPacket.WriteXMLValue(node, "NQgWz", _NQgWz);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "QgWz", ref _QgWz);
            DataPacket.ReadXMLValue(node, "NQgWz", ref _NQgWz);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // If sou is not a pillar_KzLcLenth, the cast is null and the two fields are left
            // untouched, while the base copy still happens.
            pillar_KzLcLenth son = (sou as pillar_KzLcLenth);
            if (son != null)
            {
                _QgWz = son._QgWz;
                _NQgWz = son._NQgWz;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // The stream layout is base data, then _QgWz, then _NQgWz, and LoadFromStream depends
            // on exactly this sequence.
            BinSerial.WriteToStream(stream, _QgWz);
            BinSerial.WriteToStream(stream, _NQgWz);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _QgWz);
            BinSerial.ReadFromStream(stream, ref _NQgWz);
        }
    }
}
