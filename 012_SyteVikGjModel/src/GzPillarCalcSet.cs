/*
 * Holds twelve pillar calculation options, all kept as strings, and carries them through reset,
 * copy, XML and binary round trips. Clear sets every option to null. AssignFrom copies each one
 * after the base copy, but only when the source is a GzPillarCalcSet. Several XML element names
 * differ from the property names, so the XML keys, not the property names, decide which stored
 * files can be read. The binary writer and reader must keep the same field order, since no field
 * names are passed to the binary calls.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    public class GzPillarCalcSet : DataPacket
    {
        /// <summary>
        /// The values stay as text. Nothing in this class parses or checks them, so a null or empty
        /// string passes through every method unchanged.
        /// </summary>
        private string _NumInJc;
        public string NumInJc
        {
            get { return _NumInJc; }
            set { _NumInJc = value; }
        }

        private string _StirrupLayout;
        public string StirrupLayout
        {
            get { return _StirrupLayout; }
            set { _StirrupLayout = value; }
        }
        private string _zjOffLen;
        public string zjOffLen
        {
            get { return _zjOffLen; }
            set { _zjOffLen = value; }
        }

        private string _IsStressed;
        public string IsStressed
        {
            get { return _IsStressed; }
            set { _IsStressed = value; }
        }

        private string _IsEndJoined;
        public string IsEndJoined
        {
            get { return _IsEndJoined; }
            set { _IsEndJoined = value; }
        }


        private string _SideIsLapped;
        public string SideIsLapped
        {
            get { return _SideIsLapped; }
            set { _SideIsLapped = value; }
        }

        private string _TopBarCount;
        public string TopBarCount
        {
            get { return _TopBarCount; }
            set { _TopBarCount = value; }
        }
        private string _EdgeBarPosition;
        public string EdgeBarPosition
        {
            get { return _EdgeBarPosition; }
            set { _EdgeBarPosition = value; }
        }
        private string _BarDensity;
        public string BarDensity
        {
            get { return _BarDensity; }
            set { _BarDensity = value; }
        }
        private string _fBzzjOffLen;
        public string fBzzjOffLen
        {
            get { return _fBzzjOffLen; }
            set { _fBzzjOffLen = value; }
        }

        private string _LayerBarCount;
        public string LayerBarCount
        {
            get { return _LayerBarCount; }
            set { _LayerBarCount = value; }
        }

        private string _IsStirrupWelded;
        public string IsStirrupWelded
        {
            get { return _IsStirrupWelded; }
            set { _IsStirrupWelded = value; }
        }

        /// <summary>
        /// This resets to null rather than to empty strings, so after Clear every option reads back
        /// as null until it is assigned or decoded.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _NumInJc = null;
            _StirrupLayout = null;
            _zjOffLen = null;
            _IsStressed = null;
            _IsEndJoined = null;
            _SideIsLapped = null;
            _TopBarCount = null;
            _EdgeBarPosition = null;
            _BarDensity = null;
            _fBzzjOffLen = null;
            _LayerBarCount = null;
            _IsStirrupWelded = null;
        }

        /// <summary>
        /// These element names must match the ones in XMLDecode exactly. For example, StirrupLayout
        /// is stored under gjqbjl, so renaming the property leaves stored files readable. Changing
        /// the key would leave that option unread from files written with the old key.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "NumInJc", _NumInJc);
            DataPacket.WriteXMLValue(node, "gjqbjl", _StirrupLayout);
            DataPacket.WriteXMLValue(node, "zjOffLen", _zjOffLen);
            DataPacket.WriteXMLValue(node, "Iszhjg", _IsStressed);
            DataPacket.WriteXMLValue(node, "QLIsJm", _IsEndJoined);
            DataPacket.WriteXMLValue(node, "FQLIsGt", _SideIsLapped);
            DataPacket.WriteXMLValue(node, "TcQGz", _TopBarCount);
            DataPacket.WriteXMLValue(node, "YmjZjWzcd", _EdgeBarPosition);
            DataPacket.WriteXMLValue(node, "Zjmgsd", _BarDensity);
            DataPacket.WriteXMLValue(node, "fBzzjOffLen", _fBzzjOffLen);
            DataPacket.WriteXMLValue(node, "lbszNum", _LayerBarCount);
            DataPacket.WriteXMLValue(node, "IsGjWc", _IsStirrupWelded);
        }

        /// <summary>
        /// Each field is passed by ref so the helper can set it. Any field the helper does not set
        /// keeps the value it had before decoding.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "NumInJc", ref _NumInJc);
            DataPacket.ReadXMLValue(node, "gjqbjl", ref _StirrupLayout);
            DataPacket.ReadXMLValue(node, "zjOffLen", ref _zjOffLen);
            DataPacket.ReadXMLValue(node, "Iszhjg", ref _IsStressed);
            DataPacket.ReadXMLValue(node, "QLIsJm", ref _IsEndJoined);
            DataPacket.ReadXMLValue(node, "FQLIsGt", ref _SideIsLapped);
            DataPacket.ReadXMLValue(node, "TcQGz", ref _TopBarCount);
            DataPacket.ReadXMLValue(node, "YmjZjWzcd", ref _EdgeBarPosition);
            DataPacket.ReadXMLValue(node, "Zjmgsd", ref _BarDensity);
            DataPacket.ReadXMLValue(node, "fBzzjOffLen", ref _fBzzjOffLen);
            DataPacket.ReadXMLValue(node, "lbszNum", ref _LayerBarCount);
            DataPacket.ReadXMLValue(node, "IsGjWc", ref _IsStirrupWelded);
        }
        /// <summary>
        /// Strings are immutable, so copying the references keeps the two objects independent. A
        /// source of another DataPacket type copies only the base data.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // The as operator yields null for a source of another type instead of throwing, which
            // is why the guard below is needed.
            GzPillarCalcSet gjpsou = sou as GzPillarCalcSet;
            if (gjpsou != null)
            {
                this._NumInJc = gjpsou._NumInJc;
                this._StirrupLayout = gjpsou._StirrupLayout;
                this._zjOffLen = gjpsou._zjOffLen;
                this._IsStressed = gjpsou._IsStressed;
                this._IsEndJoined = gjpsou._IsEndJoined;
                this._SideIsLapped = gjpsou._SideIsLapped;
                this._TopBarCount = gjpsou._TopBarCount;
                this._EdgeBarPosition = gjpsou._EdgeBarPosition;
                this._BarDensity = gjpsou._BarDensity;
                this._fBzzjOffLen = gjpsou._fBzzjOffLen;
                this._LayerBarCount = gjpsou._LayerBarCount;
                this._IsStirrupWelded = gjpsou._IsStirrupWelded;
            }
        }
        /// <summary>
        /// This writes the base data, then the twelve options in declaration order. LoadFromStream
        /// reads them back in this exact order, so inserting or reordering a field must be done in
        /// both methods, or every later value shifts.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _NumInJc);
            BinSerial.WriteToStream(stream, _StirrupLayout);
            BinSerial.WriteToStream(stream, _zjOffLen);
            BinSerial.WriteToStream(stream, _IsStressed);
            BinSerial.WriteToStream(stream, _IsEndJoined);
            BinSerial.WriteToStream(stream, _SideIsLapped);
            BinSerial.WriteToStream(stream, _TopBarCount);
            BinSerial.WriteToStream(stream, _EdgeBarPosition);
            BinSerial.WriteToStream(stream, _BarDensity);
            BinSerial.WriteToStream(stream, _fBzzjOffLen);
            BinSerial.WriteToStream(stream, _LayerBarCount);
            BinSerial.WriteToStream(stream, _IsStirrupWelded);
        }

        /// <summary>
        /// This mirrors SaveToStream step for step. The base part is read first because
        /// SaveToStream wrote it first.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _NumInJc);
            BinSerial.ReadFromStream(stream, ref _StirrupLayout);
            BinSerial.ReadFromStream(stream, ref _zjOffLen);
            BinSerial.ReadFromStream(stream, ref _IsStressed);
            BinSerial.ReadFromStream(stream, ref _IsEndJoined);
            BinSerial.ReadFromStream(stream, ref _SideIsLapped);
            BinSerial.ReadFromStream(stream, ref _TopBarCount);
            BinSerial.ReadFromStream(stream, ref _EdgeBarPosition);
            BinSerial.ReadFromStream(stream, ref _BarDensity);
            BinSerial.ReadFromStream(stream, ref _fBzzjOffLen);
            BinSerial.ReadFromStream(stream, ref _LayerBarCount);
            BinSerial.ReadFromStream(stream, ref _IsStirrupWelded);
        }
    }
}
