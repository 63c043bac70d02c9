/*
 * Holds a reinforcement-style parameter set on top of GoujianPara (twelve strings and five
 * doubles) and moves it through four channels: reset, XML encode and decode, copy from another
 * packet, and binary save and load. Each override calls the base version first, so the base data
 * always comes before this class's fields. The overrides then touch the seventeen fields directly
 * in one fixed order. Binary load depends on that order matching save exactly, while XML pairs
 * values by key.
 */
using System.Xml;
using SyteVik.Graph;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Adding a field means adding it to all five overrides. If it is left out of one, it is lost
    /// on reset, copy or one of the two persistence paths.
    /// </summary>
    public class FBBJMNode : GoujianPara
    {
        /// <summary>
        /// The properties only pass values through. The overrides read and write the backing fields
        /// directly, so any logic later put in a setter would be bypassed by decode, load and
        /// AssignFrom.
        /// </summary>
        private string _TopMainSpec;
        public string TopMainSpec
        {
            get { return _TopMainSpec; }
            set { _TopMainSpec = value; }
        }
        private string _TopDJLae;
        public string TopDJLae
        {
            get { return _TopDJLae; }
            set { _TopDJLae = value; }
        }
        private string _BotMainSpec;
        public string BotMainSpec
        {
            get { return _BotMainSpec; }
            set { _BotMainSpec = value; }
        }
        private string _BotDistSpec;
        public string BotDistSpec
        {
            get { return _BotDistSpec; }
            set { _BotDistSpec = value; }
        }
        private string _TopMidLae;
        public string TopMidLae
        {
            get { return _TopMidLae; }
            set { _TopMidLae = value; }
        }
        private string _BotMidLae;
        public string BotMidLae
        {
            get { return _BotMidLae; }
            set { _BotMidLae = value; }
        }
        private string _TopA_Mgcd;
        public string TopA_Mgcd
        {
            get { return _TopA_Mgcd; }
            set { _TopA_Mgcd = value; }
        }
        private string _TopB_Wzcd;
        public string TopB_Wzcd
        {
            get { return _TopB_Wzcd; }
            set { _TopB_Wzcd = value; }
        }
        private string _StirrupRule;
        public string StirrupRule
        {
            get { return _StirrupRule; }
            set { _StirrupRule = value; }
        }
        private double _Width1;
        public double Width1
        {
            get { return _Width1; }
            set { _Width1 = value; }
        }
        private double _Width2;
        public double Width2
        {
            get { return _Width2; }
            set { _Width2 = value; }
        }
        private double _Spacing;
        public double Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; }
        }
        private string _DistributionType;
        public string DistributionType
        {
            get { return _DistributionType; }
            set { _DistributionType = value; }
        }
        private double _RatioB;
        public double RatioB
        {
            get { return _RatioB; }
            set { _RatioB = value; }
        }
        /// <summary>
        /// This is a double, while StirrupRule and MidStirrupRule are strings. Its XML value and
        /// binary slot therefore carry a number, and changing its type changes both persisted
        /// formats.
        /// </summary>
        private double _TopStirrupRule;
        public double TopStirrupRule
        {
            get { return _TopStirrupRule; }
            set { _TopStirrupRule = value; }
        }
        /// <summary>
        /// RatioH is a string while RatioB is a double. Treat them as differently typed values when
        /// converting or comparing.
        /// </summary>
        private string _RatioH;
        public string RatioH
        {
            get { return _RatioH; }
            set { _RatioH = value; }
        }
        private string _MidStirrupRule;
        public string MidStirrupRule
        {
            get { return _MidStirrupRule; }
            set { _MidStirrupRule = value; }
        }
        /// <summary>
        /// Resets the base part, then puts every own field back to its default: strings to null,
        /// doubles to 0. An object reused after Clear starts from the same state as a new one.
        /// </summary>
        override public void Clear()
        {
            base.Clear();
            _TopMainSpec = null;
            _TopDJLae = null;
            _BotMainSpec = null;
            _BotDistSpec = null;
            _TopMidLae = null;
            _BotMidLae = null;
            _TopA_Mgcd = null;
            _TopB_Wzcd = null;
            _StirrupRule = null;
            // The doubles get 0 rather than null. After Clear, a width or spacing of 0 cannot be
            // told apart from a stored 0.
            _Width1 = 0;
            _Width2 = 0;
            _Spacing = 0;
            _DistributionType = null;
            _RatioB = 0;
            _TopStirrupRule = 0;
            _RatioH = null;
            _MidStirrupRule = null;
        }
        /// <summary>
        /// Several XML keys differ from their property names. For example, _TopMainSpec goes under
        /// "TopMJLae", _BotDistSpec under "BotDJLae", _StirrupRule under "XJGZ" and Width1 under
        /// "B1". The keys are the stored format, so renaming a property must not rename its key, or
        /// existing XML would no longer match XMLDecode.
        /// </summary>
        override public void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "TopMJLae", _TopMainSpec);
            DataPacket.WriteXMLValue(node, "TopDJLae", _TopDJLae);
            DataPacket.WriteXMLValue(node, "BotMJLae", _BotMainSpec);
            DataPacket.WriteXMLValue(node, "BotDJLae", _BotDistSpec);
            DataPacket.WriteXMLValue(node, "TopMidLae", _TopMidLae);
            DataPacket.WriteXMLValue(node, "BotMidLae", _BotMidLae);
            DataPacket.WriteXMLValue(node, "TopA_Mgcd", _TopA_Mgcd);
            DataPacket.WriteXMLValue(node, "TopB_Wzcd", _TopB_Wzcd);
            DataPacket.WriteXMLValue(node, "XJGZ", _StirrupRule);
            DataPacket.WriteXMLValue(node, "B1", _Width1);
            DataPacket.WriteXMLValue(node, "B2", _Width2);
            DataPacket.WriteXMLValue(node, "Jd", _Spacing);
            DataPacket.WriteXMLValue(node, "Fpxz", _DistributionType);
            DataPacket.WriteXMLValue(node, "BL_B", _RatioB);
            DataPacket.WriteXMLValue(node, "TopXJGZ", _TopStirrupRule);
            DataPacket.WriteXMLValue(node, "BL_H", _RatioH);
            DataPacket.WriteXMLValue(node, "MidXJGZ", _MidStirrupRule);
        }
        /// <summary>
        /// Uses the same key-to-field pairs as XMLEncode. Clear is not called first, so any field
        /// the reader leaves untouched keeps whatever value it had before decoding.
        /// </summary>
        override public void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "TopMJLae", ref _TopMainSpec);
            DataPacket.ReadXMLValue(node, "TopDJLae", ref _TopDJLae);
            DataPacket.ReadXMLValue(node, "BotMJLae", ref _BotMainSpec);
            DataPacket.ReadXMLValue(node, "BotDJLae", ref _BotDistSpec);
            DataPacket.ReadXMLValue(node, "TopMidLae", ref _TopMidLae);
            DataPacket.ReadXMLValue(node, "BotMidLae", ref _BotMidLae);
            DataPacket.ReadXMLValue(node, "TopA_Mgcd", ref _TopA_Mgcd);
            DataPacket.ReadXMLValue(node, "TopB_Wzcd", ref _TopB_Wzcd);
            DataPacket.ReadXMLValue(node, "XJGZ", ref _StirrupRule);
            DataPacket.ReadXMLValue(node, "B1", ref _Width1);
            DataPacket.ReadXMLValue(node, "B2", ref _Width2);
            DataPacket.ReadXMLValue(node, "Jd", ref _Spacing);
            DataPacket.ReadXMLValue(node, "Fpxz", ref _DistributionType);
            DataPacket.ReadXMLValue(node, "BL_B", ref _RatioB);
            DataPacket.ReadXMLValue(node, "TopXJGZ", ref _TopStirrupRule);
            DataPacket.ReadXMLValue(node, "BL_H", ref _RatioH);
            DataPacket.ReadXMLValue(node, "MidXJGZ", ref _MidStirrupRule);
        }
        /// <summary>
        /// The base part is copied even when sou is a different DataPacket type. In that case the
        /// as-cast yields null, the block is skipped, and this object's own seventeen fields keep
        /// their current values. Strings are shared by reference, which is harmless because .NET
        /// strings are immutable.
        /// </summary>
        override public void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // The cast needs the runtime type to be FBBJMNode or a subclass of it; a sibling type
            // of GoujianPara does not qualify.
            FBBJMNode f = sou as FBBJMNode;
            if (f != null)
            {
                _TopMainSpec = f._TopMainSpec;
                _TopDJLae = f._TopDJLae;
                _BotMainSpec = f._BotMainSpec;
                _BotDistSpec = f._BotDistSpec;
                _TopMidLae = f._TopMidLae;
                _BotMidLae = f._BotMidLae;
                _TopA_Mgcd = f._TopA_Mgcd;
                _TopB_Wzcd = f._TopB_Wzcd;
                _StirrupRule = f._StirrupRule;
                _Width1 = f._Width1;
                _Width2 = f._Width2;
                _Spacing = f._Spacing;
                _DistributionType = f._DistributionType;
                _RatioB = f._RatioB;
                _TopStirrupRule = f._TopStirrupRule;
                _RatioH = f._RatioH;
                _MidStirrupRule = f._MidStirrupRule;
            }
        }
        /// <summary>
        /// The binary layout has no keys and is purely positional: first the base data, then the
        /// seventeen values in this exact order. Each call picks its BinSerial overload from the
        /// field's static type, so strings and doubles are written by different overloads.
        /// </summary>
        override public void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _TopMainSpec);
            BinSerial.WriteToStream(stream, _TopDJLae);
            BinSerial.WriteToStream(stream, _BotMainSpec);
            BinSerial.WriteToStream(stream, _BotDistSpec);
            BinSerial.WriteToStream(stream, _TopMidLae);
            BinSerial.WriteToStream(stream, _BotMidLae);
            BinSerial.WriteToStream(stream, _TopA_Mgcd);
            BinSerial.WriteToStream(stream, _TopB_Wzcd);
            BinSerial.WriteToStream(stream, _StirrupRule);
            BinSerial.WriteToStream(stream, _Width1);
            BinSerial.WriteToStream(stream, _Width2);
            BinSerial.WriteToStream(stream, _Spacing);
            BinSerial.WriteToStream(stream, _DistributionType);
            BinSerial.WriteToStream(stream, _RatioB);
            BinSerial.WriteToStream(stream, _TopStirrupRule);
            BinSerial.WriteToStream(stream, _RatioH);
            BinSerial.WriteToStream(stream, _MidStirrupRule);
        }
        /// <summary>
        /// Must mirror SaveToStream exactly in order and in types. For example, if a new field were
        /// written after _StirrupRule but not read at the same point, _Width1 would be filled from
        /// that new field's bytes. Every later value would then be shifted, and the last read could
        /// run past this object's data into whatever follows in the stream.
        /// </summary>
        override public void LoadFromStream(Stream stream)
        {
            // The base must read first because SaveToStream wrote the base data before this
            // class's fields.
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TopMainSpec);
            BinSerial.ReadFromStream(stream, ref _TopDJLae);
            BinSerial.ReadFromStream(stream, ref _BotMainSpec);
            BinSerial.ReadFromStream(stream, ref _BotDistSpec);
            BinSerial.ReadFromStream(stream, ref _TopMidLae);
            BinSerial.ReadFromStream(stream, ref _BotMidLae);
            BinSerial.ReadFromStream(stream, ref _TopA_Mgcd);
            BinSerial.ReadFromStream(stream, ref _TopB_Wzcd);
            BinSerial.ReadFromStream(stream, ref _StirrupRule);
            BinSerial.ReadFromStream(stream, ref _Width1);
            BinSerial.ReadFromStream(stream, ref _Width2);
            BinSerial.ReadFromStream(stream, ref _Spacing);
            BinSerial.ReadFromStream(stream, ref _DistributionType);
            BinSerial.ReadFromStream(stream, ref _RatioB);
            BinSerial.ReadFromStream(stream, ref _TopStirrupRule);
            BinSerial.ReadFromStream(stream, ref _RatioH);
            BinSerial.ReadFromStream(stream, ref _MidStirrupRule);
        }
    }
}
