/*
 * Holds a twelve-field variant of the bar-calculation settings: one boolean, ten strings and one
 * double angle, exposed through unvalidated get/set properties. It reuses many of GjCalcSetL's XML
 * keys, such as "Ycsj", "FjgjNum", "JLJDjcd" and "gjqbjl", and adds TopGjCalcStyle and BJMDPAngle.
 * It is a separate DataPacket subclass, however, so AssignFrom between the two classes copies only
 * the base data. Each override handles the base part first and then these fields in one fixed
 * order, which SaveToStream and LoadFromStream must share.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class RebarCalcSettingsCompact : DataPacket
    {
        /// <summary>
        /// Stored under the XML key "Ycsj", the same key that GjCalcSetL uses for its flag of the
        /// same name.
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

        private string _SideGjCalcStyle;
        public string SideGjCalcStyle
        {
            get { return _SideGjCalcStyle; }
            set { _SideGjCalcStyle = value; }
        }
        /// <summary>
        /// The only numeric field. Clear resets it to 0, and it goes through the double overloads
        /// of the XML and stream read and write calls rather than being kept as text; nothing here
        /// checks its range or its units.
        /// </summary>
        private double _BJMDPAngle;
        public double BJMDPAngle
        {
            get { return _BJMDPAngle; }
            set { _BJMDPAngle = value; }
        }

        private string _TopGjCalcStyle;
        public string TopGjCalcStyle
        {
            get { return _TopGjCalcStyle; }
            set { _TopGjCalcStyle = value; }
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
        private string _BarFullLengthRatio;
        public string BarFullLengthRatio
        {
            get { return _BarFullLengthRatio; }
            set { _BarFullLengthRatio = value; }
        }
        /// <summary>
        /// Resets the packet to its empty state: false for the flag, 0 for the angle and null for
        /// all ten strings. A cleared packet therefore holds null, not empty text, in those fields.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _UseDefaultCalc = false;
            _ThirdIntoLn = null;
            _SplitBarCount = null;
            _SideGjCalcStyle = null;
            _BJMDPAngle = 0;
            _TopGjCalcStyle = null;
            _AnchorBendCode = null;
            _FirstIntoLn = null;
            _SecondIntoLn = null;
            _BentAnchorLength = null;
            _StirrupAnchorLength = null;
            _BarFullLengthRatio = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Ycsj", _UseDefaultCalc);
            WriteXMLValue(node, "ThirdIntoLn", _ThirdIntoLn);
            WriteXMLValue(node, "FjgjNum", _SplitBarCount);
            WriteXMLValue(node, "SideGjCalcStyle", _SideGjCalcStyle);
            // BJMDPAngle and TopGjCalcStyle are written under keys equal to their property names,
            // unlike most fields here; every key must match its XMLDecode counterpart letter for
            // letter.
            WriteXMLValue(node, "BJMDPAngle", _BJMDPAngle);
            WriteXMLValue(node, "TopGjCalcStyle", _TopGjCalcStyle);
            WriteXMLValue(node, "JLJDjcd", _AnchorBendCode);
            WriteXMLValue(node, "FirstIntoLn", _FirstIntoLn);
            WriteXMLValue(node, "SecondIntoLn", _SecondIntoLn);
            WriteXMLValue(node, "GzjMgcd", _BentAnchorLength);
            WriteXMLValue(node, "DjMgcd", _StirrupAnchorLength);
            WriteXMLValue(node, "gjqbjl", _BarFullLengthRatio);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Ycsj", ref _UseDefaultCalc);
            ReadXMLValue(node, "ThirdIntoLn", ref _ThirdIntoLn);
            ReadXMLValue(node, "FjgjNum", ref _SplitBarCount);
            ReadXMLValue(node, "SideGjCalcStyle", ref _SideGjCalcStyle);
            ReadXMLValue(node, "BJMDPAngle", ref _BJMDPAngle);
            ReadXMLValue(node, "TopGjCalcStyle", ref _TopGjCalcStyle);
            ReadXMLValue(node, "JLJDjcd", ref _AnchorBendCode);
            ReadXMLValue(node, "FirstIntoLn", ref _FirstIntoLn);
            ReadXMLValue(node, "SecondIntoLn", ref _SecondIntoLn);
            ReadXMLValue(node, "GzjMgcd", ref _BentAnchorLength);
            ReadXMLValue(node, "DjMgcd", ref _StirrupAnchorLength);
            ReadXMLValue(node, "gjqbjl", ref _BarFullLengthRatio);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // The cast fails for any other type, GjCalcSetL included, despite the overlapping
            // fields; in that case only base.AssignFrom takes effect and these fields keep their
            // values.
            RebarCalcSettingsCompact data = sou as RebarCalcSettingsCompact;
            if (data != null)
            {
                _UseDefaultCalc = data._UseDefaultCalc;
                _ThirdIntoLn = data._ThirdIntoLn;
                _SplitBarCount = data._SplitBarCount;
                _SideGjCalcStyle = data._SideGjCalcStyle;
                _BJMDPAngle = data._BJMDPAngle;
                _TopGjCalcStyle = data._TopGjCalcStyle;
                _AnchorBendCode = data._AnchorBendCode;
                _FirstIntoLn = data._FirstIntoLn;
                _SecondIntoLn = data._SecondIntoLn;
                _BentAnchorLength = data._BentAnchorLength;
                _StirrupAnchorLength = data._StirrupAnchorLength;
                _BarFullLengthRatio = data._BarFullLengthRatio;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            // The layout is the base data, then the bool, three strings, the double, and seven
            // more strings. With the angle fifth, between SideGjCalcStyle and TopGjCalcStyle, and
            // with a different set of strings, this binary layout cannot be read as GjCalcSetL's
            // even where the field names overlap.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _UseDefaultCalc);
            BinSerial.WriteToStream(stream, _ThirdIntoLn);
            BinSerial.WriteToStream(stream, _SplitBarCount);
            BinSerial.WriteToStream(stream, _SideGjCalcStyle);
            BinSerial.WriteToStream(stream, _BJMDPAngle);
            BinSerial.WriteToStream(stream, _TopGjCalcStyle);
            BinSerial.WriteToStream(stream, _AnchorBendCode);
            BinSerial.WriteToStream(stream, _FirstIntoLn);
            BinSerial.WriteToStream(stream, _SecondIntoLn);
            BinSerial.WriteToStream(stream, _BentAnchorLength);
            BinSerial.WriteToStream(stream, _StirrupAnchorLength);
            BinSerial.WriteToStream(stream, _BarFullLengthRatio);
        }

        public override void LoadFromStream(Stream stream)
        {
            // Must read the same twelve values, with the same types and in the same order, as
            // SaveToStream; reading the angle as a string or out of place would shift every later
            // field.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _UseDefaultCalc);
            BinSerial.ReadFromStream(stream, ref _ThirdIntoLn);
            BinSerial.ReadFromStream(stream, ref _SplitBarCount);
            BinSerial.ReadFromStream(stream, ref _SideGjCalcStyle);
            BinSerial.ReadFromStream(stream, ref _BJMDPAngle);
            BinSerial.ReadFromStream(stream, ref _TopGjCalcStyle);
            BinSerial.ReadFromStream(stream, ref _AnchorBendCode);
            BinSerial.ReadFromStream(stream, ref _FirstIntoLn);
            BinSerial.ReadFromStream(stream, ref _SecondIntoLn);
            BinSerial.ReadFromStream(stream, ref _BentAnchorLength);
            BinSerial.ReadFromStream(stream, ref _StirrupAnchorLength);
            BinSerial.ReadFromStream(stream, ref _BarFullLengthRatio);
        }
    }
}
