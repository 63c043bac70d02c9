/*
 * Stores two strings, _Bz and _HjOrJx, on top of GoujianPara and moves them through clearing, XML,
 * copying and binary streams, handling the base state first in each case.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_NKzLcLenth : GoujianPara
    {
        private string _Bz;
        private string _HjOrJx;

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
        public override void Clear()
        {
            base.Clear();

            _Bz = null;
            _HjOrJx = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            // These keys, Bz and HjOrJx, are the same ones pillar_GjJmQ writes for its first two
            // fields.
            DataPacket.WriteXMLValue(node, "Bz", _Bz);
            DataPacket.WriteXMLValue(node, "HjOrJx", _HjOrJx);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Bz", ref _Bz);
            DataPacket.ReadXMLValue(node, "HjOrJx", ref _HjOrJx);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // pillar_GjJmQ has fields of the same names, but a pillar_GjJmQ source fails this
            // cast, so only base data would be copied from it.
            pillar_NKzLcLenth son = (sou as pillar_NKzLcLenth);
            if (son != null)
            {
                _Bz = son._Bz;
                _HjOrJx = son._HjOrJx;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // Written as _Bz and then _HjOrJx after the base data, and LoadFromStream reads them
            // in that order.
            BinSerial.WriteToStream(stream, _Bz);
            BinSerial.WriteToStream(stream, _HjOrJx);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _Bz);
            BinSerial.ReadFromStream(stream, ref _HjOrJx);
        }
    }
}
