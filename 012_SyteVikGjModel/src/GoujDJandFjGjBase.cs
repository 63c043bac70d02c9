/*
 * Holds two strings, four sizes, two points and two flags for a GrpElement. It carries them
 * through clearing, copying, XML and binary persistence. Every override calls the base version
 * first and then handles its own fields. Points go through GrpElement helpers, and all other
 * values go through DataPacket or BinSerial. The binary form depends on both methods keeping the
 * same field order.
 */
using System;
using System.Xml;
using System.IO;
using SyteVik.Data;
using Graph = SyteVik.Graph;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GoujDJandFjGjBase:GrpElement
    {
        #region InnerFields
        private String _Dj;
        private String _FjGj;
        private double _clWidth;
        private double _EntLWidth;
        private double _EntLHeight;
        /// <summary>
        /// Both points are created in the constructor and reset in place by Clear rather than
        /// replaced.
        /// </summary>
        private Graph.Point2D  _PDir;
        private Graph.Point2D _insertPoint2d;
        private Boolean _IsBasisliang;//是否基本梁
        private Boolean _IsGoujLiang;//是否构件梁
        private double _BzHeight;
        #endregion

        public GoujDJandFjGjBase()
        {
            _PDir = new SyteVik.Graph.Point2D();
            _insertPoint2d = new SyteVik.Graph.Point2D();
        }

        #region Properties
        public String Dj
        {
            get { return _Dj; }
            set { _Dj = value; }
        }
        public String FjGj
        {
            get { return _FjGj; }
            set { _FjGj = value; }
        }
        public double clWidth
        {
            get { return _clWidth; }
            set { _clWidth = value; }
        }
        public double EntLWidth
        {
            get { return _EntLWidth; }
            set { _EntLWidth = value; }
        }
        public double EntLHeight
        {
            get { return _EntLHeight; }
            set { _EntLHeight = value; }
        }
        public Point2D PDir
        {
            get { return _PDir; }
            set { _PDir = value; }
        }
        public Point2D insertPoint2d
        {
            get { return _insertPoint2d; }
            set { _insertPoint2d = value; }
        }

        public Boolean IsBasisliang
        {
            get { return _IsBasisliang; }
            set { _IsBasisliang = value; }
        }

        public Boolean IsGoujLiang
        {
            get { return _IsGoujLiang; }
            set { _IsGoujLiang = value; }
        }
        public double BzHeight
        {
            get { return _BzHeight; }
            set { _BzHeight = value; }
        }
        #endregion

        public override void Clear()
        {
            base.Clear();
            // Strings return to null, not to an empty text, and numbers and flags return to their
            // defaults.
            this._Dj = null;
            this._FjGj = null;
            this._clWidth = 0;
            this._EntLWidth = 0;
            this._EntLHeight = 0;
            this._PDir.Clear();
            this._insertPoint2d.Clear();
            this._IsBasisliang = false;
            this._IsGoujLiang = false;
            this._BzHeight = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // Each value is stored under a key equal to its field name, and XMLDecode reads the
            // same keys. Renaming a key on only one side loses that value.
            DataPacket.WriteXMLValue(node, "Dj", _Dj);
            DataPacket.WriteXMLValue(node, "FjGj", _FjGj);
            DataPacket.WriteXMLValue(node, "clWidth", _clWidth);
            DataPacket.WriteXMLValue(node, "EntLWidth", _EntLWidth);
            DataPacket.WriteXMLValue(node, "EntLHeight", _EntLHeight);
            // The two points use GrpElement's helpers rather than DataPacket's, and XMLDecode
            // reads them the same way.
            GrpElement.WriteXMLValue(node, "PDir", _PDir);
            GrpElement.WriteXMLValue(node, "insertPoint2d", _insertPoint2d);
            DataPacket.WriteXMLValue(node, "IsBasisliang", _IsBasisliang);
            DataPacket.WriteXMLValue(node, "IsGoujLiang", _IsGoujLiang);
            DataPacket.WriteXMLValue(node, "BzHeight", _BzHeight);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // Values are found by key, so their order here need not match XMLEncode. Each read
            // takes its field by ref and writes into it directly.
            DataPacket.ReadXMLValue(node, "Dj", ref _Dj);
            DataPacket.ReadXMLValue(node, "FjGj", ref _FjGj);
            DataPacket.ReadXMLValue(node, "clWidth", ref _clWidth);
            DataPacket.ReadXMLValue(node, "EntLWidth", ref _EntLWidth);
            DataPacket.ReadXMLValue(node, "EntLHeight", ref _EntLHeight);
            GrpElement.ReadXMLValue (node , "PDir" ,ref _PDir);
            GrpElement.ReadXMLValue(node, "insertPoint2d", ref _insertPoint2d);
            DataPacket.ReadXMLValue(node, "IsBasisliang", ref _IsBasisliang);
            DataPacket.ReadXMLValue(node, "IsGoujLiang", ref _IsGoujLiang);
            DataPacket.ReadXMLValue(node, "BzHeight", ref _BzHeight);
        }

        /// <summary>
        /// Point2D is a struct, so assigning PDir and insertPoint2d copies their values; the two
        /// elements share no point afterwards.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // If sou is not a GoujDJandFjGjBase, only the base fields are copied, and this element
            // keeps its own values for the fields below.
            GoujDJandFjGjBase v = sou as GoujDJandFjGjBase;
            if (v != null)
            {
                // Strings are shared by reference, but .NET strings are immutable, so neither
                // element can change the other's text.
                this._Dj = v._Dj;
                this._FjGj = v._FjGj;
                this._clWidth = v._clWidth;
                this._EntLWidth = v._EntLWidth;
                this._EntLHeight = v._EntLHeight;
                this._PDir = v._PDir;
                this._insertPoint2d = v._insertPoint2d;
                this._IsBasisliang = v._IsBasisliang;
                this._IsGoujLiang = v._IsGoujLiang;
                this._BzHeight = v._BzHeight;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The binary form carries no keys, only values in this order: two strings, three
            // sizes, two points, two flags, then BzHeight. LoadFromStream reads them in exactly
            // this order, so a field added or moved must change both methods alike.
            BinSerial.WriteToStream(stream, this._Dj);
            BinSerial.WriteToStream(stream, this._FjGj);
            BinSerial.WriteToStream(stream, this._clWidth);
            BinSerial.WriteToStream(stream, this._EntLWidth);
            BinSerial.WriteToStream(stream, this._EntLHeight);
            GrpElement.WriteToStream(stream, this._PDir);
            GrpElement.WriteToStream(stream, _insertPoint2d);
            BinSerial.WriteToStream(stream, this._IsBasisliang);
            BinSerial.WriteToStream(stream, this._IsGoujLiang);
            BinSerial.WriteToStream(stream, this._BzHeight);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream,ref this._Dj);
            BinSerial.ReadFromStream(stream, ref this._FjGj);
            BinSerial.ReadFromStream(stream , ref this._clWidth );
            BinSerial.ReadFromStream(stream, ref this._EntLWidth);
            BinSerial.ReadFromStream(stream, ref this._EntLHeight);
            // The point is held as IBinSerial, filled, and then cast back into the field. If
            // Point2D is a value type, the read fills only that boxed copy, so the assignment back
            // is what stores the loaded values.
            IBinSerial pDir = this._PDir;
            BinSerial.ReadFromStream(stream, pDir);
            this._PDir = (Point2D)pDir;
            IBinSerial insertPoint = this._insertPoint2d;
            BinSerial.ReadFromStream(stream, insertPoint);
            this._insertPoint2d = (Point2D)insertPoint;
            // The two flags and BzHeight close the record, matching the end of SaveToStream.
            BinSerial.ReadFromStream(stream, ref this._IsBasisliang);
            BinSerial.ReadFromStream(stream, ref this._IsGoujLiang);
            BinSerial.ReadFromStream(stream, ref this._BzHeight);
        }

    }
}
