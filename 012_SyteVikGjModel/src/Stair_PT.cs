/*
 * Holds a stair platform built on MjBase: a thickness, a top height kept as a string, a TxGouJian
 * rebar object with its text info, a QtGujinList of other rebars and a width info string. The
 * constructor creates the rebar object and the list so the other overrides can fill or clear them
 * in place. Every override calls the base version first and then treats the six fields in one
 * order, with Widthinfo last in XML, in the copy and in the stream alike.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.IO;

namespace SyteVik.GjModel
{
    public class Stair_PT : MjBase
    {
        private double _Thickness;
        public double Thickness  { get { return _Thickness; } set { _Thickness = value; } }

        private string _TopHeight;
        public string TopHeight  { get { return _TopHeight; } set { _TopHeight = value; } }

        private TxGouJian _Gangjin;
        public TxGouJian Gangjin  { get { return _Gangjin; } set { _Gangjin = value; } }

        private string _PTGjInfo;
        public string PTGjInfo  { get { return _PTGjInfo; } set { _PTGjInfo = value; } }

        private QtGujinList _Qtgj;
        public QtGujinList OtherRebars  { get { return _Qtgj; } set { _Qtgj = value; } }

        private string _Widthinfo;
        public string Widthinfo  { get { return _Widthinfo; } set { _Widthinfo = value; } }

        public Stair_PT()
        {
            _Gangjin = new TxGouJian();
            _Qtgj = new QtGujinList();
        }


        /// <summary>
        /// Strings go back to null, while the rebar object and the list are cleared rather than
        /// replaced, so later decode and load calls still have instances to fill.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Thickness = 0.0;
            _TopHeight = null;
            _Gangjin.Clear();
            _PTGjInfo = null;
            this._Qtgj.Clear();
            _Widthinfo = null;
        }
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "TopHeight", _TopHeight);
            WriteXMLValue(node, "Gangjin", _Gangjin);
            WriteXMLValue(node, "PTGjInfo", _PTGjInfo);

            WriteXMLValue(node, "Qtgj", _Qtgj);
            WriteXMLValue(node, "Widthinfo", _Widthinfo);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);
            ReadXMLValue(node, "Gangjin", _Gangjin);
            ReadXMLValue(node, "PTGjInfo", ref _PTGjInfo);

            // The list and Gangjin are read without ref, so the decoded data lands in the
            // instances made by the constructor.
            ReadXMLValue(node, "Qtgj", _Qtgj);
            ReadXMLValue(node, "Widthinfo", ref _Widthinfo);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Other DataPacket types get only the base copy. Rebar and list contents are copied
            // through their own AssignFrom into this platform's instances, while the strings are
            // assigned directly.
            Stair_PT ddsou = sou as Stair_PT;
            if (ddsou != null)
            {
                this._Thickness = ddsou._Thickness;
                this._TopHeight = ddsou._TopHeight;
                this._Gangjin.AssignFrom(ddsou._Gangjin);
                this._PTGjInfo = ddsou._PTGjInfo;
                this._Qtgj.AssignFrom(ddsou._Qtgj);
                this._Widthinfo = ddsou._Widthinfo;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _TopHeight);
            BinSerial.WriteToStream(stream, _Gangjin);
            BinSerial.WriteToStream(stream, _PTGjInfo);

            BinSerial.WriteToStream(stream, _Qtgj);
            BinSerial.WriteToStream(stream, _Widthinfo);
        }

        /// <summary>
        /// Must read in SaveToStream's order (Thickness, TopHeight, Gangjin, PTGjInfo, Qtgj,
        /// Widthinfo) because the stream holds values without names. A field added to one method
        /// has to be added at the same position in the other.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, _Gangjin);
            BinSerial.ReadFromStream(stream, ref this._PTGjInfo);

            BinSerial.ReadFromStream(stream, _Qtgj);
            BinSerial.ReadFromStream(stream, ref _Widthinfo);
        }
    }

    
}
