/*
 * Extends GoujianPara with twelve strings and passes all of them through Clear, XML encoding and
 * decoding, AssignFrom, and binary save and load. Each method handles them after the base call and
 * in the same sequence: _GJ1, _GJ2, _FBGJ, _L1, _L, _L2, _H1, _H2, _W, _lae1, _Gujin1, _Qd. XML
 * entries are looked up by key, while the binary stream depends only on this sequence, so
 * SaveToStream and LoadFromStream must list the fields identically. AssignFrom copies the twelve
 * fields only from a pillar_ntzjyNode or a subclass.
 */
using System.Xml;
using System.IO;
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class pillar_ntzjyNode : GoujianPara
    {
        /// <summary>
        /// The fields are plain strings with no parsing or validation. The properties give direct
        /// access, and any value, null included, is stored as given.
        /// </summary>
        private string _GJ1;
        private string _GJ2;
        private string _FBGJ;
        private string _L1;
        /// <summary>
        /// _L sits between _L1 and _L2 in every method, not after them.
        /// </summary>
        private string _L;
        private string _L2;
        private string _H1;
        private string _H2;
        private string _W;
        /// <summary>
        /// _lae1 starts with a lowercase letter, unlike _Lae1 in the other pillar classes, and its
        /// XML key is lowercase too.
        /// </summary>
        private string _lae1;
        private string _Gujin1;
        private string _Qd;

        public string JointOne
        {
            get { return _GJ1; }
            set { _GJ1 = value; }
        }
        public string JointTwo
        {
            get { return _GJ2; }
            set { _GJ2 = value; }
        }
        public string FootBraceJoint
        {
            get { return _FBGJ; }
            set { _FBGJ = value; }
        }
        public string LengthOne
        {
            get { return _L1; }
            set { _L1 = value; }
        }
        public string Length
        {
            get { return _L; }
            set { _L = value; }
        }
        public string LengthTwo
        {
            get { return _L2; }
            set { _L2 = value; }
        }
        public string HeightOne
        {
            get { return _H1; }
            set { _H1 = value; }
        }
        public string HeightTwo
        {
            get { return _H2; }
            set { _H2 = value; }
        }
        public string Width
        {
            get { return _W; }
            set { _W = value; }
        }
        public string EdgeLengthAlt
        {
            get { return _lae1; }
            set { _lae1 = value; }
        }
        /// <summary>
        /// Unlike the other properties here, Gujin1 keeps the field's own name.
        /// </summary>
        public string Gujin1
        {
            get { return _Gujin1; }
            set { _Gujin1 = value; }
        }
        public string Grade
        {
            get { return _Qd; }
            set { _Qd = value; }
        }
        public override void Clear()
        {
            base.Clear();

            // After the base reset all twelve fields go back to null, the same as in a newly built
            // instance.
            _GJ1 = null;
            _GJ2 = null;
            _FBGJ = null;
            _L1 = null;
            _L = null;
            _L2 = null;
            _H1 = null;
            _H2 = null;
            _W = null;
            _lae1 = null;
            _Gujin1 = null;
            _Qd = null;
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "GJ1", _GJ1);
            DataPacket.WriteXMLValue(node, "GJ2", _GJ2);
            DataPacket.WriteXMLValue(node, "FBGJ", _FBGJ);
            DataPacket.WriteXMLValue(node, "L1", _L1);
            DataPacket.WriteXMLValue(node, "L", _L);
            DataPacket.WriteXMLValue(node, "L2", _L2);
            DataPacket.WriteXMLValue(node, "H1", _H1);
            DataPacket.WriteXMLValue(node, "H2", _H2);
            DataPacket.WriteXMLValue(node, "W", _W);
            // XML names are case-sensitive, so this lae1 key does not match the Lae1 key written
            // by the other pillar classes. The read in XMLDecode uses the same lowercase key.
            DataPacket.WriteXMLValue(node, "lae1", _lae1);
            DataPacket.WriteXMLValue(node, "Gujin1", _Gujin1);
            DataPacket.WriteXMLValue(node, "Qd", _Qd);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "GJ1", ref _GJ1);
            DataPacket.ReadXMLValue(node, "GJ2", ref _GJ2);
            DataPacket.ReadXMLValue(node, "FBGJ", ref _FBGJ);
            DataPacket.ReadXMLValue(node, "L1", ref _L1);
            DataPacket.ReadXMLValue(node, "L", ref _L);
            DataPacket.ReadXMLValue(node, "L2", ref _L2);
            DataPacket.ReadXMLValue(node, "H1", ref _H1);
            DataPacket.ReadXMLValue(node, "H2", ref _H2);
            DataPacket.ReadXMLValue(node, "W", ref _W);
            DataPacket.ReadXMLValue(node, "lae1", ref _lae1);
            DataPacket.ReadXMLValue(node, "Gujin1", ref _Gujin1);
            DataPacket.ReadXMLValue(node, "Qd", ref _Qd);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // For any other packet type son is null and none of the twelve fields change, though
            // the base copy has already run.
            pillar_ntzjyNode son = (sou as pillar_ntzjyNode);
            if (son != null)
            {
                _GJ1 = son._GJ1;
                _GJ2 = son._GJ2;
                _FBGJ = son._FBGJ;
                _L1 = son._L1;
                _L = son._L;
                _L2 = son._L2;
                _H1 = son._H1;
                _H2 = son._H2;
                _W = son._W;
                _lae1 = son._lae1;
                _Gujin1 = son._Gujin1;
                _Qd = son._Qd;
            }
        }
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            // Writes twelve strings after the base data in the fixed sequence. A field added or
            // moved here needs the same change in LoadFromStream.
            BinSerial.WriteToStream(stream, _GJ1);
            BinSerial.WriteToStream(stream, _GJ2);
            BinSerial.WriteToStream(stream, _FBGJ);
            BinSerial.WriteToStream(stream, _L1);
            BinSerial.WriteToStream(stream, _L);
            BinSerial.WriteToStream(stream, _L2);
            BinSerial.WriteToStream(stream, _H1);
            BinSerial.WriteToStream(stream, _H2);
            BinSerial.WriteToStream(stream, _W);
            BinSerial.WriteToStream(stream, _lae1);
            BinSerial.WriteToStream(stream, _Gujin1);
            BinSerial.WriteToStream(stream, _Qd);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _GJ1);
            BinSerial.ReadFromStream(stream, ref _GJ2);
            BinSerial.ReadFromStream(stream, ref _FBGJ);
            BinSerial.ReadFromStream(stream, ref _L1);
            // Each read takes the next value in the stream. For example, if the _L read were moved
            // before _L1, _L would get the saved _L1 text and _L1 would get the saved _L text.
            BinSerial.ReadFromStream(stream, ref _L);
            BinSerial.ReadFromStream(stream, ref _L2);
            BinSerial.ReadFromStream(stream, ref _H1);
            BinSerial.ReadFromStream(stream, ref _H2);
            BinSerial.ReadFromStream(stream, ref _W);
            BinSerial.ReadFromStream(stream, ref _lae1);
            BinSerial.ReadFromStream(stream, ref _Gujin1);
            BinSerial.ReadFromStream(stream, ref _Qd);
        }
    }
}
