/*
 * Keeps six strings, _Lae1, _M1, _M1_2, _M2, _L1 and _L2, beyond the GoujianPara state, and every
 * override handles them in that same order after the base call. XML uses one key per field, so its
 * entries are found by name. The binary stream is purely positional, which makes the field order
 * in SaveToStream and LoadFromStream the contract between them. AssignFrom copies all six only
 * from another instance of this class or a subclass.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_dcbjzwczjNode : GoujianPara
    {
        private string _Lae1;
        private string _M1;
        /// <summary>
        /// _M1_2 sits between _M1 and _M2 in every method. A new field added here must therefore be
        /// placed consistently in Clear, both XML methods, AssignFrom and both stream methods.
        /// </summary>
        private string _M1_2;
        private string _M2;
        private string _L1;
        private string _L2;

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
        public string MomentOneSecond
        {
            get { return _M1_2; }
            set { _M1_2 = value; }
        }
        public string MomentTwo
        {
            get { return _M2; }
            set { _M2 = value; }
        }
        public string LengthOne
        {
            get { return _L1; }
            set { _L1 = value; }
        }
        public string LengthTwo
        {
            get { return _L2; }
            set { _L2 = value; }
        }
        public override void Clear()
        {
            base.Clear();

            _Lae1 = null;
            _M1 = null;
            _M1_2 = null;
            _M2 = null;
            _L1 = null;
            _L2 = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
            DataPacket.WriteXMLValue(node, "M1", _M1);
            // The key is M1_2 with an underscore, matching the read in XMLDecode.
            DataPacket.WriteXMLValue(node, "M1_2", _M1_2);
            DataPacket.WriteXMLValue(node, "M2", _M2);
            DataPacket.WriteXMLValue(node, "L1", _L1);
            DataPacket.WriteXMLValue(node, "L2", _L2);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
            DataPacket.ReadXMLValue(node, "M1", ref _M1);
            DataPacket.ReadXMLValue(node, "M1_2", ref _M1_2);
            DataPacket.ReadXMLValue(node, "M2", ref _M2);
            DataPacket.ReadXMLValue(node, "L1", ref _L1);
            DataPacket.ReadXMLValue(node, "L2", ref _L2);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // A source of another packet type leaves all six fields unchanged, and only the base
            // copy applies.
            pillar_dcbjzwczjNode son = (sou as pillar_dcbjzwczjNode);
            if (son != null)
            {
                _Lae1 = son._Lae1;
                _M1 = son._M1;
                _M1_2 = son._M1_2;
                _M2 = son._M2;
                _L1 = son._L1;
                _L2 = son._L2;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _Lae1);
            BinSerial.WriteToStream(stream, _M1);
            BinSerial.WriteToStream(stream, _M1_2);
            BinSerial.WriteToStream(stream, _M2);
            BinSerial.WriteToStream(stream, _L1);
            BinSerial.WriteToStream(stream, _L2);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // The six reads mirror the six writes. Dropping the _M1_2 read, for instance, would
            // load the stored _M1_2 text into _M2 and shift _L1 and _L2 one slot as well.
            BinSerial.ReadFromStream(stream, ref _Lae1);
            BinSerial.ReadFromStream(stream, ref _M1);
            BinSerial.ReadFromStream(stream, ref _M1_2);
            BinSerial.ReadFromStream(stream, ref _M2);
            BinSerial.ReadFromStream(stream, ref _L1);
            BinSerial.ReadFromStream(stream, ref _L2);
        }
    }
}
