/*
 * Stores the data of one element as two numbers, five text values and three nested setting
 * objects, on top of whatever GrpElement handles. Each override calls its base version first and
 * then handles these fields, so the base part always comes first in XML, in copies and in the
 * binary stream. XML storage is looked up by key, while the binary stream is positional:
 * SaveToStream and LoadFromStream must touch the fields in exactly the same order. The nested
 * objects are created once in the constructor and are afterwards cleared, copied and loaded in
 * place rather than replaced.
 */
using SyteVik.Graph;
using System.Xml;
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class BeamElement : GrpElement
    {
        /// <summary>
        /// Plain numbers that Clear resets to 0.0; no method here checks their range or sign.
        /// </summary>
        double _Thickness,
            _Height;

        /// <summary>
        /// Kept as text even where the name suggests a measurement: nothing in this class parses
        /// them, and Clear sets them to null, not to an empty string.
        /// </summary>
        string _StartBottomHeight,
            _EndBottomHeight,
            _HorzGangJin,
            _VertGangJin,
            _LaJin;

        /// <summary>
        /// These three objects are worked on in place by Clear, AssignFrom, XMLDecode and
        /// LoadFromStream, which call into them without a null check, so they must never be null.
        /// </summary>
        LbCalcSet _calcSettings;
        LbNodeSet _nodeSettings;
        QtGujinList _Qtgj;

        /// <summary>
        /// Allocates the nested objects up front so that every later method can rely on them
        /// existing.
        /// </summary>
        public BeamElement()
        {
            _calcSettings = new LbCalcSet();
            _nodeSettings = new LbNodeSet();
            _Qtgj = new QtGujinList();
        }

        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public string StartBottomHeight
        {
            get { return _StartBottomHeight; }
            set { _StartBottomHeight = value; }
        }

        public string EndBottomHeight
        {
            get { return _EndBottomHeight; }
            set { _EndBottomHeight = value; }
        }

        public string HorzGangJin
        {
            get { return _HorzGangJin; }
            set { _HorzGangJin = value; }
        }

        public string VertGangJin
        {
            get { return _VertGangJin; }
            set { _VertGangJin = value; }
        }

        /// <summary>
        /// Named PullRebar publicly but backed by _LaJin and stored under the XML key "LaJin", so
        /// renaming the property does not change the stored format.
        /// </summary>
        public string PullRebar
        {
            get { return _LaJin; }
            set { _LaJin = value; }
        }

        /// <summary>
        /// The setter keeps the given object itself; handing one instance to two elements makes
        /// them share it, so a Clear or AssignFrom on one also changes the other.
        /// </summary>
        public LbCalcSet calcSettings
        {
            get { return _calcSettings; }
            set { _calcSettings = value; }
        }

        public LbNodeSet nodeSettings
        {
            get { return _nodeSettings; }
            set { _nodeSettings = value; }
        }

        public QtGujinList OtherRebar
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }

        /// <summary>
        /// Empties the element: numbers to 0.0, text to null, and the nested objects emptied in
        /// place, so outside references to them stay valid and see the cleared contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            _Thickness =
            _Height = 0.0;

            _StartBottomHeight =
            _EndBottomHeight =
            _HorzGangJin =
            _VertGangJin =
            _LaJin = null;

            _calcSettings.Clear();
            _nodeSettings.Clear();
            ((DataPacket)_Qtgj).Clear();
        }

        /// <summary>
        /// Writes each field under node by name after the base data; the key strings must match
        /// those in XMLDecode one for one, or a renamed key stops finding its value on reading.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node,"Thickness",_Thickness);
            DataPacket.WriteXMLValue(node,"Height",_Height);
            DataPacket.WriteXMLValue(node,"StartBottomHeight",_StartBottomHeight);
            DataPacket.WriteXMLValue(node,"EndBottomHeight",_EndBottomHeight);
            DataPacket.WriteXMLValue(node,"HorzGangJin",_HorzGangJin);
            DataPacket.WriteXMLValue(node,"VertGangJin",_VertGangJin);
            DataPacket.WriteXMLValue(node,"LaJin",_LaJin);
            DataPacket.WriteXMLValue(node,"calcSettings",_calcSettings);
            DataPacket.WriteXMLValue(node,"nodeSettings",_nodeSettings);
            DataPacket.WriteXMLValue(node,"Qtgj",_Qtgj);
        }

        /// <summary>
        /// Lookup is by key, so unlike LoadFromStream the call order does not matter; nested
        /// objects are passed without ref because they are filled in place rather than replaced.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
            DataPacket.ReadXMLValue(node,"Height",ref _Height);
            DataPacket.ReadXMLValue(node, "StartBottomHeight", ref _StartBottomHeight);
            DataPacket.ReadXMLValue(node,"EndBottomHeight",ref _EndBottomHeight);
            DataPacket.ReadXMLValue(node,"HorzGangJin",ref _HorzGangJin);
            DataPacket.ReadXMLValue(node,"VertGangJin",ref _VertGangJin);
            DataPacket.ReadXMLValue(node,"LaJin",ref _LaJin);
            DataPacket.ReadXMLValue(node,"calcSettings",_calcSettings);
            DataPacket.ReadXMLValue(node, "nodeSettings",_nodeSettings);
            DataPacket.ReadXMLValue(node,"Qtgj",_Qtgj);
        }

        /// <summary>
        /// The base part is always copied; the beam fields only when sou is a BeamElement. For any
        /// other packet type the as cast yields null and these fields keep their current values.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            BeamElement sources = sou as BeamElement;
            if (sources != null)
            {
                _Thickness = sources._Thickness;
                _Height = sources._Height;
                _StartBottomHeight = sources._StartBottomHeight;
                _EndBottomHeight = sources._EndBottomHeight;
                _HorzGangJin = sources._HorzGangJin;
                _VertGangJin = sources._VertGangJin;
                _LaJin = sources._LaJin;
                // Copies into this element's own instances instead of taking the source's
                // references, so the two elements keep separate objects afterwards.
                _calcSettings.AssignFrom(sources._calcSettings);
                _nodeSettings.AssignFrom(sources._nodeSettings);
                ((DataPacket)_Qtgj).AssignFrom(sources._Qtgj);
            }            
        }

        /// <summary>
        /// Binary layout is the base data, then two doubles, five strings and the three nested
        /// objects in this order; LoadFromStream reads by position, so a field inserted only here
        /// shifts every later read.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _StartBottomHeight);
            BinSerial.WriteToStream(stream, _EndBottomHeight);
            BinSerial.WriteToStream(stream,_HorzGangJin);
            BinSerial.WriteToStream(stream,_VertGangJin);
            BinSerial.WriteToStream(stream,_LaJin);
            BinSerial.WriteToStream(stream,_calcSettings);
            BinSerial.WriteToStream(stream, _nodeSettings);
            BinSerial.WriteToStream(stream, _Qtgj);
        }

        /// <summary>
        /// Mirrors SaveToStream call for call; the stream must have been written by that method for
        /// each read to consume the matching value.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _StartBottomHeight);
            BinSerial.ReadFromStream(stream, ref _EndBottomHeight);
            BinSerial.ReadFromStream(stream, ref _HorzGangJin);
            BinSerial.ReadFromStream(stream, ref _VertGangJin);
            BinSerial.ReadFromStream(stream, ref _LaJin);
            BinSerial.ReadFromStream(stream, _calcSettings);
            BinSerial.ReadFromStream(stream, _nodeSettings);
            BinSerial.ReadFromStream(stream, _Qtgj);
        }
    }
}
