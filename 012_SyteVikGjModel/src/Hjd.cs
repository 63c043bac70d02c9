/*
 * Defines data packets that each hold a fixed set of values and move them three ways: to and from
 * XML nodes, to and from a binary stream, and by copying from another packet. Every class
 * overrides the same six methods: Clear, XMLEncode, XMLDecode, AssignFrom, SaveToStream and
 * LoadFromStream. Each override calls its base version first, so base data always comes before the
 * derived fields. The four string packets are flat records. Hole adds numbers, flags and two
 * sub-objects it creates itself, one of them a JointPart, so Hole's methods recurse into
 * JointPart's. Binary data carries no field names, so save and load must visit the fields in the
 * same order.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Flat record of five strings. Null is the cleared state of each one, and also the state of a
    /// newly constructed packet.
    /// </summary>
    public class Hjd_FaXing : SyteVik.Data.DataPacket
    {
        /// <summary>
        /// Each string field stays null until it is set, decoded, loaded or copied, and Clear puts
        /// it back to null.
        /// </summary>
        private string _FaXing_TopJqj;

        public string FaXing_TopJqj
        {
            get { return _FaXing_TopJqj; }
            set { _FaXing_TopJqj = value; }
        }
        private string _FaXing_BottomJqj;

        public string FaXing_BottomJqj
        {
            get { return _FaXing_BottomJqj; }
            set { _FaXing_BottomJqj = value; }
        }
        private string _FaXing_TopLen;

        public string FaXing_TopLen
        {
            get { return _FaXing_TopLen; }
            set { _FaXing_TopLen = value; }
        }
        private string _FaXing_BottomLen;

        public string FaXing_BottomLen
        {
            get { return _FaXing_BottomLen; }
            set { _FaXing_BottomLen = value; }
        }
        private string _FaXing_Others;

        public string FaXing_Others
        {
            get { return _FaXing_Others; }
            set { _FaXing_Others = value; }
        }

        /// <summary>
        /// Calls base.Clear first so the inherited state is reset too, then nulls each of the five
        /// fields. After this the fields match a freshly constructed packet.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _FaXing_TopJqj = null;
            _FaXing_BottomJqj = null;
            _FaXing_TopLen = null;
            _FaXing_BottomLen = null;
            _FaXing_Others = null;
        }

        /// <summary>
        /// Writes each field under a key spelled like its property. These key strings are the XML
        /// format, so renaming one means XMLDecode can no longer read data saved under the old key.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "FaXing_TopJqj", _FaXing_TopJqj);
            WriteXMLValue(node, "FaXing_BottomJqj", _FaXing_BottomJqj);
            WriteXMLValue(node, "FaXing_TopLen", _FaXing_TopLen);
            WriteXMLValue(node, "FaXing_BottomLen", _FaXing_BottomLen);
            WriteXMLValue(node, "FaXing_Others", _FaXing_Others);
        }

        /// <summary>
        /// Reads back the keys that XMLEncode writes. Each field is passed by ref so the helper can
        /// assign the field directly.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "FaXing_TopJqj", ref _FaXing_TopJqj);
            ReadXMLValue(node, "FaXing_BottomJqj", ref _FaXing_BottomJqj);
            ReadXMLValue(node, "FaXing_TopLen", ref _FaXing_TopLen);
            ReadXMLValue(node, "FaXing_BottomLen", ref _FaXing_BottomLen);
            ReadXMLValue(node, "FaXing_Others", ref _FaXing_Others);
        }

        /// <summary>
        /// The as cast gives null when sou is not a Hjd_FaXing or a subclass of it. In that case
        /// only the base part is copied and these five fields keep their current values. Strings
        /// are immutable, so sharing references with the source cannot let one packet change the
        /// other.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Hjd_FaXing src = sou as Hjd_FaXing;
            if (src != null)
            {
                _FaXing_TopJqj = src._FaXing_TopJqj;
                _FaXing_BottomJqj = src._FaXing_BottomJqj;
                _FaXing_TopLen = src._FaXing_TopLen;
                _FaXing_BottomLen = src._FaXing_BottomLen;
                _FaXing_Others = src._FaXing_Others;
            }
        }

        /// <summary>
        /// Binary layout is the base data followed by the five strings in declaration order.
        /// BinSerial is given no field names, so this order alone is the format. It must match
        /// LoadFromStream exactly, and adding, removing or reordering a write changes the layout
        /// for data already saved.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _FaXing_TopJqj);
            BinSerial.WriteToStream(stream, _FaXing_BottomJqj);
            BinSerial.WriteToStream(stream, _FaXing_TopLen);
            BinSerial.WriteToStream(stream, _FaXing_BottomLen);
            BinSerial.WriteToStream(stream, _FaXing_Others);
        }

        /// <summary>
        /// Reads in exactly the order SaveToStream writes. A mismatch would put each value into the
        /// wrong field and misalign everything after it.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _FaXing_TopJqj);
            BinSerial.ReadFromStream(stream, ref _FaXing_BottomJqj);
            BinSerial.ReadFromStream(stream, ref _FaXing_TopLen);
            BinSerial.ReadFromStream(stream, ref _FaXing_BottomLen);
            BinSerial.ReadFromStream(stream, ref _FaXing_Others);
        }
    }
    /// <summary>
    /// Flat record of four strings, built the same way as Hjd_FaXing: null means cleared, and the
    /// six overrides chain to the base first.
    /// </summary>
    public class Hjd_Liang : SyteVik.Data.DataPacket
    {
        private string _Liang_Gujin;

        public string Liang_Gujin
        {
            get { return _Liang_Gujin; }
            set { _Liang_Gujin = value; }
        }
        private string _Liang_Cmj;

        public string Liang_Cmj
        {
            get { return _Liang_Cmj; }
            set { _Liang_Cmj = value; }
        }
        private string _Liang_Len;

        public string Liang_Len
        {
            get { return _Liang_Len; }
            set { _Liang_Len = value; }
        }
        private string _Liang_Others;

        public string Liang_Others
        {
            get { return _Liang_Others; }
            set { _Liang_Others = value; }
        }

        /// <summary>
        /// Resets the base state and then all four strings to null, the same values a new instance
        /// starts with.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Liang_Gujin = null;
            _Liang_Cmj = null;
            _Liang_Len = null;
            _Liang_Others = null;
        }

        /// <summary>
        /// The XML keys here must stay identical to those read in XMLDecode.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Liang_Gujin", _Liang_Gujin);
            WriteXMLValue(node, "Liang_Cmj", _Liang_Cmj);
            WriteXMLValue(node, "Liang_Len", _Liang_Len);
            WriteXMLValue(node, "Liang_Others", _Liang_Others);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Liang_Gujin", ref _Liang_Gujin);
            ReadXMLValue(node, "Liang_Cmj", ref _Liang_Cmj);
            ReadXMLValue(node, "Liang_Len", ref _Liang_Len);
            ReadXMLValue(node, "Liang_Others", ref _Liang_Others);
        }

        /// <summary>
        /// The four fields are copied only when sou really is a Hjd_Liang. Any other packet type
        /// updates only the base part.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Hjd_Liang src = sou as Hjd_Liang;
            if (src != null)
            {
                _Liang_Gujin = src._Liang_Gujin;
                _Liang_Cmj = src._Liang_Cmj;
                _Liang_Len = src._Liang_Len;
                _Liang_Others = src._Liang_Others;
            }
        }

        /// <summary>
        /// Layout is the base data, then Gujin, Cmj, Len and Others in that order. LoadFromStream
        /// depends on this exact sequence.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Liang_Gujin);
            BinSerial.WriteToStream(stream, _Liang_Cmj);
            BinSerial.WriteToStream(stream, _Liang_Len);
            BinSerial.WriteToStream(stream, _Liang_Others);
        }

        /// <summary>
        /// Mirrors SaveToStream one call for one call, so the values go back into the fields they
        /// came from.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Liang_Gujin);
            BinSerial.ReadFromStream(stream, ref _Liang_Cmj);
            BinSerial.ReadFromStream(stream, ref _Liang_Len);
            BinSerial.ReadFromStream(stream, ref _Liang_Others);
        }
    }
    /// <summary>
    /// Flat record of five strings, built the same way as Hjd_FaXing.
    /// </summary>
    public class Hjd_WallBody : SyteVik.Data.DataPacket
    {
        private string _WallBody_Spjqj;

        public string WallBody_Spjqj
        {
            get { return _WallBody_Spjqj; }
            set { _WallBody_Spjqj = value; }
        }
        private string _WallBody_Sxjqj;

        public string WallBody_Sxjqj
        {
            get { return _WallBody_Sxjqj; }
            set { _WallBody_Sxjqj = value; }
        }
        private string _WallBody_SpLen;

        public string WallBody_SpLen
        {
            get { return _WallBody_SpLen; }
            set { _WallBody_SpLen = value; }
        }
        private string _WallBody_SxLen;

        public string WallBody_SxLen
        {
            get { return _WallBody_SxLen; }
            set { _WallBody_SxLen = value; }
        }
        private string _WallBody_Others;

        public string WallBody_Others
        {
            get { return _WallBody_Others; }
            set { _WallBody_Others = value; }
        }

        /// <summary>
        /// Base first, then each of the five fields to null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _WallBody_Spjqj = null;
            _WallBody_Sxjqj = null;
            _WallBody_SpLen = null;
            _WallBody_SxLen = null;
            _WallBody_Others = null;
        }

        /// <summary>
        /// Key strings match the property names and are repeated in XMLDecode. Both places must
        /// change together.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "WallBody_Spjqj", _WallBody_Spjqj);
            WriteXMLValue(node, "WallBody_Sxjqj", _WallBody_Sxjqj);
            WriteXMLValue(node, "WallBody_SpLen", _WallBody_SpLen);
            WriteXMLValue(node, "WallBody_SxLen", _WallBody_SxLen);
            WriteXMLValue(node, "WallBody_Others", _WallBody_Others);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "WallBody_Spjqj", ref _WallBody_Spjqj);
            ReadXMLValue(node, "WallBody_Sxjqj", ref _WallBody_Sxjqj);
            ReadXMLValue(node, "WallBody_SpLen", ref _WallBody_SpLen);
            ReadXMLValue(node, "WallBody_SxLen", ref _WallBody_SxLen);
            ReadXMLValue(node, "WallBody_Others", ref _WallBody_Others);
        }

        /// <summary>
        /// Copies the five strings only when sou is a Hjd_WallBody. Otherwise only the base part
        /// changes.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Hjd_WallBody src = sou as Hjd_WallBody;
            if (src != null)
            {
                _WallBody_Spjqj = src._WallBody_Spjqj;
                _WallBody_Sxjqj = src._WallBody_Sxjqj;
                _WallBody_SpLen = src._WallBody_SpLen;
                _WallBody_SxLen = src._WallBody_SxLen;
                _WallBody_Others = src._WallBody_Others;
            }
        }

        /// <summary>
        /// Writes Spjqj, Sxjqj, SpLen, SxLen and Others after the base data. Because the stream is
        /// positional, swapping any two lines here silently swaps their values on the next load.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _WallBody_Spjqj);
            BinSerial.WriteToStream(stream, _WallBody_Sxjqj);
            BinSerial.WriteToStream(stream, _WallBody_SpLen);
            BinSerial.WriteToStream(stream, _WallBody_SxLen);
            BinSerial.WriteToStream(stream, _WallBody_Others);
        }

        /// <summary>
        /// Must read in the same order as SaveToStream writes.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _WallBody_Spjqj);
            BinSerial.ReadFromStream(stream, ref _WallBody_Sxjqj);
            BinSerial.ReadFromStream(stream, ref _WallBody_SpLen);
            BinSerial.ReadFromStream(stream, ref _WallBody_SxLen);
            BinSerial.ReadFromStream(stream, ref _WallBody_Others);
        }
    }
    /// <summary>
    /// Five-string record whose fields and XML keys use the prefix Xjb_ rather than the class name.
    /// The XML keys come from these literal strings, not from the type name, so renaming the class
    /// leaves the XML format unchanged.
    /// </summary>
    public class BracketPacket : SyteVik.Data.DataPacket
    {
        private string _Xjb_TopJqj;

        public string Xjb_TopJqj
        {
            get { return _Xjb_TopJqj; }
            set { _Xjb_TopJqj = value; }
        }
        private string _Xjb_BottomJqj;

        public string Xjb_BottomJqj
        {
            get { return _Xjb_BottomJqj; }
            set { _Xjb_BottomJqj = value; }
        }
        private string _Xjb_TopLen;

        public string Xjb_TopLen
        {
            get { return _Xjb_TopLen; }
            set { _Xjb_TopLen = value; }
        }
        private string _Xjb_BottomLen;

        public string Xjb_BottomLen
        {
            get { return _Xjb_BottomLen; }
            set { _Xjb_BottomLen = value; }
        }
        private string _Xjb_Others;

        public string Xjb_Others
        {
            get { return _Xjb_Others; }
            set { _Xjb_Others = value; }
        }

        /// <summary>
        /// Resets the base state, then every Xjb_ field to null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Xjb_TopJqj = null;
            _Xjb_BottomJqj = null;
            _Xjb_TopLen = null;
            _Xjb_BottomLen = null;
            _Xjb_Others = null;
        }

        /// <summary>
        /// Writes under the Xjb_ keys that XMLDecode expects.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Xjb_TopJqj", _Xjb_TopJqj);
            WriteXMLValue(node, "Xjb_BottomJqj", _Xjb_BottomJqj);
            WriteXMLValue(node, "Xjb_TopLen", _Xjb_TopLen);
            WriteXMLValue(node, "Xjb_BottomLen", _Xjb_BottomLen);
            WriteXMLValue(node, "Xjb_Others", _Xjb_Others);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Xjb_TopJqj", ref _Xjb_TopJqj);
            ReadXMLValue(node, "Xjb_BottomJqj", ref _Xjb_BottomJqj);
            ReadXMLValue(node, "Xjb_TopLen", ref _Xjb_TopLen);
            ReadXMLValue(node, "Xjb_BottomLen", ref _Xjb_BottomLen);
            ReadXMLValue(node, "Xjb_Others", ref _Xjb_Others);
        }

        /// <summary>
        /// The five fields are copied only when sou is a BracketPacket. Other types reach only
        /// base.AssignFrom.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            BracketPacket src = sou as BracketPacket;
            if (src != null)
            {
                _Xjb_TopJqj = src._Xjb_TopJqj;
                _Xjb_BottomJqj = src._Xjb_BottomJqj;
                _Xjb_TopLen = src._Xjb_TopLen;
                _Xjb_BottomLen = src._Xjb_BottomLen;
                _Xjb_Others = src._Xjb_Others;
            }
        }

        /// <summary>
        /// Layout is the base data, then the five strings in declaration order, matched call for
        /// call by LoadFromStream.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Xjb_TopJqj);
            BinSerial.WriteToStream(stream, _Xjb_BottomJqj);
            BinSerial.WriteToStream(stream, _Xjb_TopLen);
            BinSerial.WriteToStream(stream, _Xjb_BottomLen);
            BinSerial.WriteToStream(stream, _Xjb_Others);
        }

        /// <summary>
        /// Reads in the same order SaveToStream writes.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Xjb_TopJqj);
            BinSerial.ReadFromStream(stream, ref _Xjb_BottomJqj);
            BinSerial.ReadFromStream(stream, ref _Xjb_TopLen);
            BinSerial.ReadFromStream(stream, ref _Xjb_BottomLen);
            BinSerial.ReadFromStream(stream, ref _Xjb_Others);
        }
    }

    /// <summary>
    /// 孔洞
    /// </summary>
    public class Hole : GoujDotBase
    {
        /// <summary>
        /// Sub-object created in the constructor. Clear, AssignFrom, XMLDecode and LoadFromStream
        /// all work on the instance currently held here, so the field must hold a non-null object
        /// whenever those methods run.
        /// </summary>
        private JointPart _FJm;

        public JointPart FJm
        {
            get { return _FJm; }
            set { _FJm = value; }
        }
        /// <summary>
        /// Radius, Height and Width are plain doubles with no range checks in this class. Clear
        /// sets them to 0, their default.
        /// </summary>
        private double _Radius;

        public double Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }
        private double _Height;

        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        private double _Width;

        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        /// <summary>
        /// FXJB, FDM, FWM and FTP are independent flags. Nothing here links one to another, and
        /// Clear sets each to false.
        /// </summary>
        private bool _FXJB;

        public bool FXJB
        {
            get { return _FXJB; }
            set { _FXJB = value; }
        }
        private bool _FDM;

        public bool FDM
        {
            get { return _FDM; }
            set { _FDM = value; }
        }
        private bool _FWM;

        public bool FWM
        {
            get { return _FWM; }
            set { _FWM = value; }
        }
        private bool _FTP;

        public bool FTP
        {
            get { return _FTP; }
            set { _FTP = value; }
        }
        /// <summary>
        /// GjX, GjY and Gjxy are strings whose null value means cleared.
        /// </summary>
        private string _GjX;

        public string GjX
        {
            get { return _GjX; }
            set { _GjX = value; }
        }
        private string _GjY;

        public string GjY
        {
            get { return _GjY; }
            set { _GjY = value; }
        }
        private string _Gjxy;

        public string Gjxy
        {
            get { return _Gjxy; }
            set { _Gjxy = value; }
        }
        /// <summary>
        /// Second sub-object, with the same non-null rule as FJm, because Clear, AssignFrom,
        /// XMLDecode and LoadFromStream call into it.
        /// </summary>
        private QtGujinList _Qtgj;

        public QtGujinList Qtgj
        {
            get { return _Qtgj; }
            set { _Qtgj = value; }
        }

        /// <summary>
        /// Creates both sub-objects so the other methods can use them without null checks. The
        /// remaining fields keep their defaults of 0, false and null, which are the same values
        /// Clear writes.
        /// </summary>
        public Hole()
        {
            _FJm = new JointPart();
            _Qtgj = new QtGujinList();
        }

        /// <summary>
        /// The sub-objects are cleared in place, not replaced, so code holding a reference to FJm
        /// or Qtgj keeps the same instance and sees it emptied.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _FJm.Clear();
            _Radius = 0;
            _Height = 0;
            _Width = 0;
            _FXJB = false;
            _FDM = false;
            _FWM = false;
            _FTP = false;
            _GjX = null;
            _GjY = null;
            _Gjxy = null;
            _Qtgj.Clear();
        }

        /// <summary>
        /// Sub-objects and plain values go through the same WriteXMLValue name under their own
        /// keys. This list of keys must match the list in XMLDecode.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "FJm", _FJm);
            WriteXMLValue(node, "Radius", _Radius);
            WriteXMLValue(node, "Height", _Height);
            WriteXMLValue(node, "Width", _Width);
            WriteXMLValue(node, "FXJB", _FXJB);
            WriteXMLValue(node, "FDM", _FDM);
            WriteXMLValue(node, "FWM", _FWM);
            WriteXMLValue(node, "FTP", _FTP);
            WriteXMLValue(node, "GjX", _GjX);
            WriteXMLValue(node, "GjY", _GjY);
            WriteXMLValue(node, "Gjxy", _Gjxy);
            WriteXMLValue(node, "Qtgj", _Qtgj);
        }

        /// <summary>
        /// FJm and Qtgj are passed without ref, so the helper cannot replace these fields and can
        /// only fill the objects already in them. The scalar fields are passed by ref and are
        /// assigned directly.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "FJm", _FJm);
            ReadXMLValue(node, "Radius", ref _Radius);
            ReadXMLValue(node, "Height", ref _Height);
            ReadXMLValue(node, "Width", ref _Width);
            ReadXMLValue(node, "FXJB", ref _FXJB);
            ReadXMLValue(node, "FDM", ref _FDM);
            ReadXMLValue(node, "FWM", ref _FWM);
            ReadXMLValue(node, "FTP", ref _FTP);
            ReadXMLValue(node, "GjX", ref _GjX);
            ReadXMLValue(node, "GjY", ref _GjY);
            ReadXMLValue(node, "Gjxy", ref _Gjxy);
            ReadXMLValue(node, "Qtgj", _Qtgj);
        }

        /// <summary>
        /// Works only when sou is a Hole. Any other packet type updates only the base part.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            Hole src = sou as Hole;
            if (src != null)
            {
                // Copies into this Hole's own JointPart instead of taking src's reference. The two
                // Holes therefore do not share one object through this field.
                _FJm.AssignFrom(src._FJm);
                _Radius = src._Radius;
                _Height = src._Height;
                _Width = src._Width;
                _FXJB = src._FXJB;
                _FDM = src._FDM;
                _FWM = src._FWM;
                _FTP = src._FTP;
                _GjX = src._GjX;
                _GjY = src._GjY;
                _Gjxy = src._Gjxy;
                // Qtgj is copied the same way, into the existing instance, so it is never shared
                // with src.
                _Qtgj.AssignFrom(src._Qtgj);
            }
        }

        /// <summary>
        /// Layout is the base data, then FJm, three doubles, four bools, three strings and Qtgj.
        /// FJm is written inline, so any change to JointPart's own SaveToStream also moves where
        /// Radius and every later value begin.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _FJm);
            BinSerial.WriteToStream(stream, _Radius);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _Width);
            BinSerial.WriteToStream(stream, _FXJB);
            BinSerial.WriteToStream(stream, _FDM);
            BinSerial.WriteToStream(stream, _FWM);
            BinSerial.WriteToStream(stream, _FTP);
            BinSerial.WriteToStream(stream, _GjX);
            BinSerial.WriteToStream(stream, _GjY);
            BinSerial.WriteToStream(stream, _Gjxy);
            BinSerial.WriteToStream(stream, _Qtgj);
        }

        /// <summary>
        /// Must mirror SaveToStream field for field. If one read does not match its write, every
        /// later value is read from the wrong position.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _FJm);
            BinSerial.ReadFromStream(stream, ref _Radius);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _Width);
            BinSerial.ReadFromStream(stream, ref _FXJB);
            BinSerial.ReadFromStream(stream, ref _FDM);
            BinSerial.ReadFromStream(stream, ref _FWM);
            BinSerial.ReadFromStream(stream, ref _FTP);
            BinSerial.ReadFromStream(stream, ref _GjX);
            BinSerial.ReadFromStream(stream, ref _GjY);
            BinSerial.ReadFromStream(stream, ref _Gjxy);
            BinSerial.ReadFromStream(stream, _Qtgj);
        }
    }

    /// <summary>
    /// Packet used as Hole.FJm. It holds one JmPara, created in the constructor, and a memo string.
    /// </summary>
    public class JointPart : GoujianPara
    {
        /// <summary>
        /// This class's own methods only clear, fill or copy into this object and never replace it,
        /// so it must stay non-null. The public setter is the one way it can be swapped out.
        /// </summary>
        private JmPara _JmPara;

        public JmPara JmPara
        {
            get { return _JmPara; }
            set { _JmPara = value; }
        }
        private string _Memo;

        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        /// <summary>
        /// Creating JmPara here lets Clear, AssignFrom, XMLDecode and LoadFromStream use it with no
        /// null checks.
        /// </summary>
        public JointPart()
        {
            _JmPara = new JmPara();
        }

        /// <summary>
        /// Clears JmPara in place and nulls Memo, after the base reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _JmPara.Clear();
            _Memo = null;
        }

        /// <summary>
        /// Writes the JmPara sub-object and then Memo, under keys that XMLDecode reads back.
        /// </summary>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "JmPara", _JmPara);
            WriteXMLValue(node, "Memo", _Memo);
        }

        /// <summary>
        /// JmPara is filled in place because it is passed without ref. Memo is assigned through
        /// ref.
        /// </summary>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "JmPara", _JmPara);
            ReadXMLValue(node, "Memo", ref _Memo);
        }

        /// <summary>
        /// When sou is a JointPart, its JmPara is copied into this object's existing JmPara and
        /// Memo is shared as an immutable string. For any other type only the base part is copied.
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            JointPart src = sou as JointPart;
            if (src != null)
            {
                _JmPara.AssignFrom(src._JmPara);
                _Memo = src._Memo;
            }
        }

        /// <summary>
        /// Writes the base data, then JmPara inline, then Memo. When a Hole saves, this whole
        /// sequence sits between Hole's base data and its Radius value.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _JmPara);
            BinSerial.WriteToStream(stream, _Memo);
        }

        /// <summary>
        /// Reads in the same order SaveToStream writes, so Hole's later reads start at the right
        /// position.
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _JmPara);
            BinSerial.ReadFromStream(stream, ref _Memo);
        }
    }
}
