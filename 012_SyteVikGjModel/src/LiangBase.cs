/*
 * Adds a height, seven string fields and a QtGujinList to GoujLineBase, and keeps all of them in
 * step across reset, XML, copying and binary streams. Every override runs the GoujLineBase version
 * first. Derived types such as GoujQL therefore see the line data, then these fields, then their
 * own. The list is created once in the constructor, and every later method clears, decodes or
 * copies into that same instance.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    public class LiangBase:GoujLineBase
    {
        private double _Height;
        private string _Gujin;
        private string _Lj;
        private string _TopGj;
        private string _BottomGj;
        private string _Cmj;
        private string _TcjS;
        private string _TcjX;
        /// <summary>
        /// This list belongs to the element: Clear, AssignFrom, XMLDecode and LoadFromStream all
        /// call into it, so the QtGujin setter must not be given null.
        /// </summary>
        private QtGujinList _QtGujin;
        public LiangBase()
        {
            _QtGujin = new QtGujinList();
        }
        public double Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        public string Gujin
        {
            get { return _Gujin; }
            set { _Gujin = value; }
        }
        public string Lj
        {
            get { return _Lj; }
            set { _Lj = value; }
        }
        public string TopGj
        {
            get { return _TopGj; }
            set { _TopGj = value; }
        }
        public string BottomGj
        {
            get { return _BottomGj; }
            set { _BottomGj = value; }
        }
        public string Cmj
        {
            get { return _Cmj; }
            set { _Cmj = value; }
        }
        public string TcjS
        {
            get { return _TcjS; }
            set { _TcjS = value; }
        }
        public string TcjX
        {
            get { return _TcjX; }
            set { _TcjX = value; }
        }
        public QtGujinList QtGujin
        {
            get { return _QtGujin; }
            set { _QtGujin = value; }
        }
        /// <summary>
        /// The strings are reset to null rather than to empty strings, and the list is emptied in
        /// place, not replaced.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._Height = 0;
            this._Gujin = null;
            this._Lj = null;
            this._TopGj = null;
            this._BottomGj = null;
            this._Cmj = null;
            this._TcjS = null;
            this._TcjX = null;
            this._QtGujin.Clear();
        }
        /// <summary>
        /// Each value is keyed by its element name, and XMLDecode looks up the same names. Renaming
        /// a key on only one side breaks reading that field back.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "Gujin", _Gujin);
            DataPacket.WriteXMLValue(node, "Lj", _Lj);
            DataPacket.WriteXMLValue(node, "TopGj", _TopGj);
            DataPacket.WriteXMLValue(node, "BottomGj", _BottomGj);
            DataPacket.WriteXMLValue(node, "Cmj", _Cmj);
            DataPacket.WriteXMLValue(node, "TcjS", _TcjS);
            DataPacket.WriteXMLValue(node, "TcjX", _TcjX);
            DataPacket.WriteXMLValue(node, "QtGujin", _QtGujin);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Height", ref _Height);
            DataPacket.ReadXMLValue(node, "Gujin", ref _Gujin);
            DataPacket.ReadXMLValue(node, "Lj", ref _Lj);
            DataPacket.ReadXMLValue(node, "TopGj", ref _TopGj);
            DataPacket.ReadXMLValue(node, "BottomGj", ref _BottomGj);
            DataPacket.ReadXMLValue(node, "Cmj", ref _Cmj);
            DataPacket.ReadXMLValue(node, "TcjS", ref _TcjS);
            DataPacket.ReadXMLValue(node, "TcjX", ref _TcjX);
            DataPacket.ReadXMLValue(node, "QtGujin", _QtGujin);
        }
        /// <summary>
        /// Strings are immutable in .NET, so copying their references is enough. Only the list goes
        /// through AssignFrom, so this element keeps its own list. A source that is not a LiangBase
        /// copies just the base part.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            LiangBase  gou = sou as LiangBase;
            if (gou == null) return;
            this._Height = gou._Height;
            this._Gujin = gou._Gujin;
            this._Lj = gou._Lj;
            this._TopGj = gou._TopGj;
            this._BottomGj = gou._BottomGj;
            this._Cmj = gou._Cmj;
            this._TcjS = gou._TcjS;
            this._TcjX = gou._TcjX;
            this._QtGujin.AssignFrom(gou._QtGujin);
        }
        /// <summary>
        /// Stream layout after the base data is Height, Gujin, Lj, TopGj, BottomGj, Cmj, TcjS,
        /// TcjX, QtGujin, and LoadFromStream reads the same order. A GoujQL stream continues
        /// straight after QtGujin with its two settings objects, so inserting a field here also
        /// shifts every subclass's data.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._Height);
            BinSerial.WriteToStream(stream, this._Gujin);
            BinSerial.WriteToStream(stream, this._Lj);
            BinSerial.WriteToStream(stream, this._TopGj);
            BinSerial.WriteToStream(stream, this._BottomGj);
            BinSerial.WriteToStream(stream, this._Cmj);
            BinSerial.WriteToStream(stream, this._TcjS);
            BinSerial.WriteToStream(stream, this._TcjX);
            BinSerial.WriteToStream(stream, this._QtGujin);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref this._Height);
            BinSerial.ReadFromStream(stream, ref this._Gujin);
            BinSerial.ReadFromStream(stream, ref this._Lj);
            BinSerial.ReadFromStream(stream, ref this._TopGj);
            BinSerial.ReadFromStream(stream, ref this._BottomGj);
            BinSerial.ReadFromStream(stream, ref this._Cmj);
            BinSerial.ReadFromStream(stream, ref this._TcjS);
            BinSerial.ReadFromStream(stream, ref this._TcjX);
            BinSerial.ReadFromStream(stream, this._QtGujin);
        }
    }
}
