/*
 * Keeps the data of a stair platform on top of the DataPacket base: a numeric offset, a length, a
 * rebar info string and a TxGouJian rebar object. Each override runs the base version first and
 * then handles the four fields in the same order, so the binary load reads exactly what the save
 * wrote.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
    public class Stair_LTPT : DataPacket
    {
        /// <summary>
        /// Exposed as PlatformOffset but stored under the XML key PTBHd. Saved data is matched on
        /// the key, not on the property name.
        /// </summary>
        private double _PTBHd;
        public double PlatformOffset { get { return _PTBHd; } set { _PTBHd = value; } }

        private double _PTLenght;
        public double PTLenght  { get { return _PTLenght; } set { _PTLenght = value; } }

        private string _PTGjInfo;
        public string PTGjInfo  { get { return _PTGjInfo; } set { _PTGjInfo = value; } }

        private TxGouJian _PtGj;
        public TxGouJian PlatformRebar  { get { return _PtGj; } set { _PtGj = value; } }

        /// <summary>
        /// The rebar object is made here because Clear, XMLDecode, AssignFrom and LoadFromStream
        /// all use it in place without creating one.
        /// </summary>
        public Stair_LTPT()
        {
            _PtGj = new TxGouJian();
        }
        
        public override void Clear()
        {
            base.Clear();
            _PTBHd = 0.0;
            _PTLenght = 0.0;
            _PTGjInfo = null;
            _PtGj.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "PTBHd", _PTBHd);
            WriteXMLValue(node, "PTLenght", _PTLenght);
            WriteXMLValue(node, "PTGjInfo", _PTGjInfo);
            WriteXMLValue(node, "PtGj", _PtGj);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "PTBHd", ref _PTBHd);
            ReadXMLValue(node, "PTLenght", ref _PTLenght);
            ReadXMLValue(node, "PTGjInfo", ref _PTGjInfo);
            ReadXMLValue(node, "PtGj", _PtGj);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Other DataPacket types get only the base copy. The rebar data is copied into this
            // packet's own instance through AssignFrom rather than sharing the source's object.
            Stair_LTPT ddsou = sou as Stair_LTPT;
            if (ddsou != null)
            {
                this._PTBHd = ddsou._PTBHd;
                this._PTLenght = ddsou._PTLenght;
                this._PTGjInfo = ddsou._PTGjInfo;
                this._PtGj.AssignFrom(ddsou._PtGj);
            }
        }

        public override void SaveToStream(Stream stream)
        { 
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _PTBHd);
            BinSerial.WriteToStream(stream, _PTLenght);
            BinSerial.WriteToStream(stream, _PTGjInfo);
            BinSerial.WriteToStream(stream, _PtGj);
        }
        
        /// <summary>
        /// Reads PTBHd, PTLenght, PTGjInfo and then the rebar, matching SaveToStream. The rebar is
        /// filled in place, with no ref.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _PTBHd);
            BinSerial.ReadFromStream(stream, ref _PTLenght);
            BinSerial.ReadFromStream(stream, ref _PTGjInfo);
            BinSerial.ReadFromStream(stream, _PtGj);

        }

    }
}
