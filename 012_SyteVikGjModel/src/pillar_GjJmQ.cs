/*
 * Adds three strings, _Bz, _HjOrJx and _Sdjmq, to the GoujianPara state and keeps them in step
 * across Clear, XML, AssignFrom and binary streams. Each override handles the base data first, and
 * then the three fields follow in one fixed order in every method.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_GjJmQ : GoujianPara
    {
        private string _Bz;
        private string _HjOrJx;
        private string _Sdjmq;

        public string Remark
        {
            get { return _Bz; }
            set { _Bz = value; }
        }
        public string ConnectionType
        {
            get { return _HjOrJx; }
            set { _HjOrJx = value; }
        }
        public string SeamMark
        {
            get { return _Sdjmq; }
            set { _Sdjmq = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // Nulls the three fields after the base reset, which matches their state in a fresh
            // instance.
            _Bz = null;
            _HjOrJx = null;
            _Sdjmq = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            // The keys Bz, HjOrJx and Sdjmq must stay identical to the keys read in XMLDecode.
            DataPacket.WriteXMLValue(node, "Bz", _Bz);
            DataPacket.WriteXMLValue(node, "HjOrJx", _HjOrJx);
            DataPacket.WriteXMLValue(node, "Sdjmq", _Sdjmq);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Bz", ref _Bz);
            DataPacket.ReadXMLValue(node, "HjOrJx", ref _HjOrJx);
            DataPacket.ReadXMLValue(node, "Sdjmq", ref _Sdjmq);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Copies only from a pillar_GjJmQ or a subclass, and for any other packet the cast is
            // null so only base data transfers. Strings are immutable, so a later property change
            // on either instance replaces the shared string rather than altering it.
            pillar_GjJmQ son = (sou as pillar_GjJmQ);
            if (son != null)
            {
                _Bz = son._Bz;
                _HjOrJx = son._HjOrJx;
                _Sdjmq = son._Sdjmq;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _Bz);
            BinSerial.WriteToStream(stream, _HjOrJx);
            BinSerial.WriteToStream(stream, _Sdjmq);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Reads back in the write order. For example, swapping the last two reads would put
            // the saved _Sdjmq into _HjOrJx and the saved _HjOrJx into _Sdjmq.
            BinSerial.ReadFromStream(stream, ref _Bz);
            BinSerial.ReadFromStream(stream, ref _HjOrJx);
            BinSerial.ReadFromStream(stream, ref _Sdjmq);
        }
    }
}
