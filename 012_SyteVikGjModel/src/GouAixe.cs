/*
 * Extends GrpElement with an angle and an AixesRec record, and carries both through clearing,
 * copying, XML encoding and binary serialisation after the base element's own data.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GouAixe : GrpElement
    {
        private double _Angle;
        private AixesRec _AixePara;

        /// <summary>
        /// The record is created here and is then only refilled in place by Clear, AssignFrom and
        /// the decode and load methods, so it must not be set to null.
        /// </summary>
        public GouAixe()
        {
            _AixePara = new AixesRec();
        }
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }
        public AixesRec AixePara
        {
            get { return _AixePara; }
            set { _AixePara = value; }
        }
        /// <summary>
        /// Resets the angle to 0 while keeping the same record instance.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Angle = 0;
            _AixePara.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Angle", _Angle);
            WriteXMLValue(node, "AixePara", _AixePara);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Angle", ref _Angle);
            ReadXMLValue(node, "AixePara", _AixePara);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GouAixe s = sou as GouAixe;
            if (s != null)
            {
                _Angle = s._Angle;
                _AixePara.AssignFrom(s._AixePara);
            }
        }
        /// <summary>
        /// The angle is written before the record, and LoadFromStream reads them in the same order;
        /// changing the order on one side alone would misread both.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Angle);
            BinSerial.WriteToStream(stream, _AixePara);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Angle);
            BinSerial.ReadFromStream(stream, _AixePara);
        }
    }
}
