/*
 * Holds one set of bar-calculation settings as a DataPacket: a single boolean flag and fifteen
 * text values, exposed through plain get/set properties with no validation. The same fields pass
 * through four channels that must stay aligned. Clear resets them, XMLEncode and XMLDecode map
 * each one to a named XML key, AssignFrom copies them from another instance of the same class, and
 * SaveToStream and LoadFromStream write and read them by position. Every override calls the base
 * method first, so the inherited part of the packet is handled before these fields, and adding a
 * field means changing all six methods.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Counts, coefficients and ratios are all kept as strings, and nothing in this class parses
    /// them; a value such as "abc" is stored, encoded and copied unchanged, so any conversion
    /// happens in the code that reads the properties.
    /// </summary>
    public class GjCalcSetL : DataPacket
    {
        /// <summary>
        /// The only non-string field; Clear sets it to false, and it is stored under the XML key
        /// "Ycsj" rather than under its property name.
        /// </summary>
        private bool _UseDefaultCalc;
        public bool UseDefaultCalc
        {
            get { return _UseDefaultCalc; }
            set { _UseDefaultCalc = value; }
        }

        private string _ThirdIntoLn;
        public string ThirdIntoLn
        {
            get { return _ThirdIntoLn; }
            set { _ThirdIntoLn = value; }
        }

        private string _SplitBarCount;
        public string SplitBarCount
        {
            get { return _SplitBarCount; }
            set { _SplitBarCount = value; }
        }

        private string _BottomGjCalcStyle;
        public string BottomGjCalcStyle
        {
            get { return _BottomGjCalcStyle; }
            set { _BottomGjCalcStyle = value; }
        }

        private string _SideGjCalcStyle;
        public string SideGjCalcStyle
        {
            get { return _SideGjCalcStyle; }
            set { _SideGjCalcStyle = value; }
        }

        private string _AnchorCoefficient;
        public string AnchorCoefficient
        {
            get { return _AnchorCoefficient; }
            set { _AnchorCoefficient = value; }
        }

        private string _AnchorBendCode;
        public string AnchorBendCode
        {
            get { return _AnchorBendCode; }
            set { _AnchorBendCode = value; }
        }

        private string _FirstIntoLn;
        public string FirstIntoLn
        {
            get { return _FirstIntoLn; }
            set { _FirstIntoLn = value; }
        }
        private string _SecondIntoLn;
        public string SecondIntoLn
        {
            get { return _SecondIntoLn; }
            set { _SecondIntoLn = value; }
        }
        private string _BentAnchorLength;
        public string BentAnchorLength
        {
            get { return _BentAnchorLength; }
            set { _BentAnchorLength = value; }
        }
        private string _StirrupAnchorLength;
        public string StirrupAnchorLength
        {
            get { return _StirrupAnchorLength; }
            set { _StirrupAnchorLength = value; }
        }
        private string _BentToStirrupDistance;
        public string BentToStirrupDistance
        {
            get { return _BentToStirrupDistance; }
            set { _BentToStirrupDistance = value; }
        }
        private string _BentAnchorCode;
        public string BentAnchorCode
        {
            get { return _BentAnchorCode; }
            set { _BentAnchorCode = value; }
        }
        private string _BarFullLengthRatio;
        public string BarFullLengthRatio
        {
            get { return _BarFullLengthRatio; }
            set { _BarFullLengthRatio = value; }
        }

        /// <summary>
        /// Although it reads like a yes/no setting, this is a string, so it holds whatever text was
        /// set, or null after Clear, rather than a bool; its XML key is "IsGjJm".
        /// </summary>
        private string _IsBarSealed;
        public string IsBarSealed
        {
            get { return _IsBarSealed; }
            set { _IsBarSealed = value; }
        }

        private string _LIntoL;
        public string LIntoL
        {
            get { return _LIntoL; }
            set { _LIntoL = value; }
        }

        /// <summary>
        /// Returns the packet to its empty state: after base.Clear the flag becomes false and every
        /// string field becomes null, so a cleared packet hands null strings to XMLEncode and
        /// SaveToStream.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _UseDefaultCalc = false;
            _ThirdIntoLn = null;
            _SplitBarCount = null;
            _BottomGjCalcStyle = null;
            _SideGjCalcStyle = null;
            _AnchorCoefficient = null;
            _AnchorBendCode = null;
            _FirstIntoLn = null;
            _SecondIntoLn = null;
            _BentAnchorLength = null;
            _StirrupAnchorLength = null;
            _BentToStirrupDistance = null;
            _BentAnchorCode = null;
            _BarFullLengthRatio = null;
            _IsBarSealed = null;
            _LIntoL = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The key strings are what identify each value in the XML, and several differ from the
            // property names; SplitBarCount, for example, is written as "FjgjNum". XMLDecode must
            // use the identical string, and changing a key here would stop previously written XML
            // from mapping back to its field.
            WriteXMLValue(node, "Ycsj", _UseDefaultCalc);
            WriteXMLValue(node, "ThirdIntoLn", _ThirdIntoLn);
            WriteXMLValue(node, "FjgjNum", _SplitBarCount);
            WriteXMLValue(node, "BottomGjCalcStyle", _BottomGjCalcStyle);
            WriteXMLValue(node, "SideGjCalcStyle", _SideGjCalcStyle);
            WriteXMLValue(node, "Mgxs", _AnchorCoefficient);
            WriteXMLValue(node, "JLJDjcd", _AnchorBendCode);
            WriteXMLValue(node, "FirstIntoLn", _FirstIntoLn);
            WriteXMLValue(node, "SecondIntoLn", _SecondIntoLn);
            WriteXMLValue(node, "GzjMgcd", _BentAnchorLength);
            WriteXMLValue(node, "DjMgcd", _StirrupAnchorLength);
            WriteXMLValue(node, "XzjToZZJL", _BentToStirrupDistance);
            WriteXMLValue(node, "XzjMgcd", _BentAnchorCode);
            WriteXMLValue(node, "gjqbjl", _BarFullLengthRatio);
            WriteXMLValue(node, "IsGjJm", _IsBarSealed);
            WriteXMLValue(node, "LIntoL", _LIntoL);
        }

        public override void XMLDecode(XmlNode node)
        {
            // Reads the same keys that XMLEncode writes, after the base part; each value is
            // assigned by ref straight into its backing field, so the property setters are
            // bypassed.
            base.XMLDecode(node);
            ReadXMLValue(node, "Ycsj", ref _UseDefaultCalc);
            ReadXMLValue(node, "ThirdIntoLn", ref _ThirdIntoLn);
            ReadXMLValue(node, "FjgjNum", ref _SplitBarCount);
            ReadXMLValue(node, "BottomGjCalcStyle", ref _BottomGjCalcStyle);
            ReadXMLValue(node, "SideGjCalcStyle", ref _SideGjCalcStyle);
            ReadXMLValue(node, "Mgxs", ref _AnchorCoefficient);
            ReadXMLValue(node, "JLJDjcd", ref _AnchorBendCode);
            ReadXMLValue(node, "FirstIntoLn", ref _FirstIntoLn);
            ReadXMLValue(node, "SecondIntoLn", ref _SecondIntoLn);
            ReadXMLValue(node, "GzjMgcd", ref _BentAnchorLength);
            ReadXMLValue(node, "DjMgcd", ref _StirrupAnchorLength);
            ReadXMLValue(node, "XzjToZZJL", ref _BentToStirrupDistance);
            ReadXMLValue(node, "XzjMgcd", ref _BentAnchorCode);
            ReadXMLValue(node, "gjqbjl", ref _BarFullLengthRatio);
            ReadXMLValue(node, "IsGjJm", ref _IsBarSealed);
            ReadXMLValue(node, "LIntoL", ref _LIntoL);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // The as-cast yields null when sou is not a GjCalcSetL, and that includes
            // RebarCalcSettingsCompact, which shares many field names but is a separate class. In
            // that case only base.AssignFrom has any effect and the sixteen fields below keep
            // their current values.
            GjCalcSetL data = sou as GjCalcSetL;
            if (data != null)
            {
                // Strings are immutable, so sharing the references is in effect a copy: later
                // assignments to data's properties replace data's references and do not change
                // this packet.
                _UseDefaultCalc = data._UseDefaultCalc;
                _ThirdIntoLn = data._ThirdIntoLn;
                _SplitBarCount = data._SplitBarCount;
                _BottomGjCalcStyle = data._BottomGjCalcStyle;
                _SideGjCalcStyle = data._SideGjCalcStyle;
                _AnchorCoefficient = data._AnchorCoefficient;
                _AnchorBendCode = data._AnchorBendCode;
                _FirstIntoLn = data._FirstIntoLn;
                _SecondIntoLn = data._SecondIntoLn;
                _BentAnchorLength = data._BentAnchorLength;
                _StirrupAnchorLength = data._StirrupAnchorLength;
                _BentToStirrupDistance = data._BentToStirrupDistance;
                _BentAnchorCode = data._BentAnchorCode;
                _BarFullLengthRatio = data._BarFullLengthRatio;
                _IsBarSealed = data._IsBarSealed;
                _LIntoL = data._LIntoL;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            // The binary form carries no field names. The values follow the base data in this
            // fixed order, the bool first and then fifteen strings, and LoadFromStream must read
            // them in the same order and with the same types; otherwise every field after the
            // first mismatch is filled from the wrong bytes.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _UseDefaultCalc);
            BinSerial.WriteToStream(stream, _ThirdIntoLn);
            BinSerial.WriteToStream(stream, _SplitBarCount);
            BinSerial.WriteToStream(stream, _BottomGjCalcStyle);
            BinSerial.WriteToStream(stream, _SideGjCalcStyle);
            BinSerial.WriteToStream(stream, _AnchorCoefficient);
            BinSerial.WriteToStream(stream, _AnchorBendCode);
            BinSerial.WriteToStream(stream, _FirstIntoLn);
            BinSerial.WriteToStream(stream, _SecondIntoLn);
            BinSerial.WriteToStream(stream, _BentAnchorLength);
            BinSerial.WriteToStream(stream, _StirrupAnchorLength);
            BinSerial.WriteToStream(stream, _BentToStirrupDistance);
            BinSerial.WriteToStream(stream, _BentAnchorCode);
            BinSerial.WriteToStream(stream, _BarFullLengthRatio);
            BinSerial.WriteToStream(stream, _IsBarSealed);
            BinSerial.WriteToStream(stream, _LIntoL);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Mirrors SaveToStream step for step. Inserting, removing or reordering a line here
            // without the same change there misaligns the stream, and streams written before such
            // a change would no longer load into the right fields.
            BinSerial.ReadFromStream(stream, ref _UseDefaultCalc);
            BinSerial.ReadFromStream(stream, ref _ThirdIntoLn);
            BinSerial.ReadFromStream(stream, ref _SplitBarCount);
            BinSerial.ReadFromStream(stream, ref _BottomGjCalcStyle);
            BinSerial.ReadFromStream(stream, ref _SideGjCalcStyle);
            BinSerial.ReadFromStream(stream, ref _AnchorCoefficient);
            BinSerial.ReadFromStream(stream, ref _AnchorBendCode);
            BinSerial.ReadFromStream(stream, ref _FirstIntoLn);
            BinSerial.ReadFromStream(stream, ref _SecondIntoLn);
            BinSerial.ReadFromStream(stream, ref _BentAnchorLength);
            BinSerial.ReadFromStream(stream, ref _StirrupAnchorLength);
            BinSerial.ReadFromStream(stream, ref _BentToStirrupDistance);
            BinSerial.ReadFromStream(stream, ref _BentAnchorCode);
            BinSerial.ReadFromStream(stream, ref _BarFullLengthRatio);
            BinSerial.ReadFromStream(stream, ref _IsBarSealed);
            BinSerial.ReadFromStream(stream, ref _LIntoL);
        }
    }
}
