/*
 * Stores the parameters of a stair element built on GrpElement: step length and count, thickness,
 * armrest height, margin and length, angles, a radius, a flag, bottom and top heights kept as
 * strings, two 2D points, a TxGouJian rebar object with its text info, and a QtGujinList of
 * further rebars. The constructor creates the two points, the rebar object and the list up front,
 * because Clear, XMLDecode, AssignFrom and LoadFromStream work on those objects in place instead
 * of replacing them. Each override calls the base version first and then walks the fields in one
 * shared order, which the binary save and load must keep identical.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    public class Stair_HXTD : GrpElement
    {
        private double _StepLength;
        public double StepLength  { get { return _StepLength; } set { _StepLength = value; } }

        private int _StepCount;
        public int StepCount  { get { return _StepCount; } set { _StepCount = value; } }

        private double _Thickness;
        public double Thickness  { get { return _Thickness; } set { _Thickness = value; } }

        private double _ArmrestHigh;
        public double ArmrestHigh  { get { return _ArmrestHigh; } set { _ArmrestHigh = value; } }

        private double _ArmrestMargin;
        public double ArmrestMargin  { get { return _ArmrestMargin; } set { _ArmrestMargin = value; } }

        private string _AngleNsz;
        public string AngleNsz  { get { return _AngleNsz; } set { _AngleNsz = value; } }

        private double _ArmrestLength;
        public double ArmrestLength  { get { return _ArmrestLength; } set { _ArmrestLength = value; } }

        private double _XZAngle;
        public double XZAngle  { get { return _XZAngle; } set { _XZAngle = value; } }

        private double _Radius;
        public double Radius  { get { return _Radius; } set { _Radius = value; } }

        /// <summary>
        /// Stored in XML and in the stream under the key Nsz but exposed as IsFlagged. Saved data
        /// is matched on the key, so the property can be renamed but the key cannot without losing
        /// the value on decode.
        /// </summary>
        private bool _Nsz;
        public bool IsFlagged  { get { return _Nsz; } set { _Nsz = value; } }

        /// <summary>
        /// Bottom and top heights are held as strings, not numbers, and are written to XML and the
        /// stream as strings. Clear sets them to null rather than to an empty string.
        /// </summary>
        private string _BottomHeight;
        public string BottomHeight  { get { return _BottomHeight; } set { _BottomHeight = value; } }

        private string _TopHeight;
        public string TopHeight  { get { return _TopHeight; } set { _TopHeight = value; } }

        private Point2D _Center;
        public Point2D Center { get { return _Center; } set { _Center = value; } }

        private Point2D _InsertPoint;
        public Point2D InsertPoint  { get { return _InsertPoint; } set { _InsertPoint = value; } }

        private TxGouJian _Gangjin;
        public TxGouJian Gangjin  { get { return _Gangjin; } set { _Gangjin = value; } }

        private double _StartAngle;
        public double StartAngle { get { return _StartAngle; } set { _StartAngle = value; } }

        private string _HXTDGjInfo;
        public string RebarInfo  { get { return _HXTDGjInfo; } set { _HXTDGjInfo = value; } }

        private QtGujinList _Qtgj;
        public QtGujinList OtherRebars  { get { return _Qtgj; } set { _Qtgj = value; } }

        public Stair_HXTD()
        {
            _Center = new Point2D();
            _InsertPoint = new Point2D();
            _Gangjin = new TxGouJian();
            _Qtgj = new QtGujinList();
        }

        public override void Clear()
        {
            base.Clear();
            _StepLength = 0.0;
            _StepCount =0;
            _Thickness = 0.0;
            _ArmrestHigh = 0.0;
            _ArmrestMargin = 0.0;
            _AngleNsz = null;
            _ArmrestLength = 0.0;
            _XZAngle = 0.0;
            _Radius = 0.0;
            _Nsz = false;
            _BottomHeight = null;
            _TopHeight = null;
            // The points, rebar object and list are cleared in place rather than set to null. This
            // keeps the objects made by the constructor in use, so later decode or load calls can
            // fill them.
            _Center.Clear();
            _InsertPoint.Clear();
            _Gangjin.Clear();
            _StartAngle = 0.0;
            _HXTDGjInfo = null;
            this._Qtgj.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "StepLength", _StepLength);
            WriteXMLValue(node, "StepCount", _StepCount);
            WriteXMLValue(node, "Thickness", _Thickness);
            WriteXMLValue(node, "ArmrestHigh", _ArmrestHigh);
            WriteXMLValue(node, "ArmrestMargin", _ArmrestMargin);
            WriteXMLValue(node, "AngleNsz", _AngleNsz);
            WriteXMLValue(node, "ArmrestLength", _ArmrestLength);
            WriteXMLValue(node, "XZAngle", _XZAngle);
            WriteXMLValue(node, "Radius", _Radius);
            WriteXMLValue(node, "Nsz", _Nsz);
            WriteXMLValue(node, "BottomHeight", _BottomHeight);
            WriteXMLValue(node, "TopHeight", _TopHeight);

            // The points are written through GrpElement's helpers, and XMLDecode reads them back
            // with the matching GrpElement helpers under the same key names.
            GrpElement.WriteXMLValue(node, "Center", _Center);
            GrpElement.WriteXMLValue(node, "InsertPoint", _InsertPoint);
            // Gangjin and Qtgj are passed as objects rather than values, and their decode
            // counterparts take no ref, so reading fills the existing instances.
            WriteXMLValue(node, "Gangjin", _Gangjin);
            WriteXMLValue(node, "StartAngle", _StartAngle);
            WriteXMLValue(node, "HXTDGjInfo", _HXTDGjInfo);

            WriteXMLValue(node, "Qtgj", _Qtgj);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "StepLength", ref _StepLength);
            ReadXMLValue(node, "StepCount", ref _StepCount);
            ReadXMLValue(node, "Thickness", ref _Thickness);
            ReadXMLValue(node, "ArmrestHigh", ref _ArmrestHigh);
            ReadXMLValue(node, "ArmrestMargin", ref _ArmrestMargin);
            ReadXMLValue(node, "AngleNsz", ref _AngleNsz);
            ReadXMLValue(node, "ArmrestLength", ref _ArmrestLength);
            ReadXMLValue(node, "XZAngle", ref _XZAngle);
            ReadXMLValue(node, "Radius", ref _Radius);
            ReadXMLValue(node, "Nsz", ref _Nsz);
            ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            ReadXMLValue(node, "TopHeight", ref _TopHeight);

            GrpElement.ReadXMLValue(node, "Center", ref _Center);
            GrpElement.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            // No ref here, so the existing TxGouJian receives the decoded data. For that reason
            // the field must already hold an instance when XMLDecode runs.
            ReadXMLValue(node, "Gangjin", _Gangjin);
            ReadXMLValue(node, "StartAngle", ref _StartAngle);
            ReadXMLValue(node, "HXTDGjInfo", ref _HXTDGjInfo);

            ReadXMLValue(node, "Qtgj", _Qtgj);

        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source that is not a Stair_HXTD gets only the base copy.
            Stair_HXTD ddsou = sou as Stair_HXTD;
            if (ddsou != null)
            {
                this._StepLength = ddsou._StepLength;
                this._StepCount = ddsou._StepCount;
                this._Thickness = ddsou._Thickness;
                this._ArmrestHigh = ddsou._ArmrestHigh;
                this._ArmrestMargin = ddsou._ArmrestMargin;
                this._AngleNsz = ddsou._AngleNsz;
                this._ArmrestLength = ddsou._ArmrestLength;
                this._XZAngle = ddsou._XZAngle;
                this._Radius = ddsou._Radius;
                this._Nsz = ddsou._Nsz;
                this._BottomHeight = ddsou._BottomHeight;
                this._TopHeight = ddsou._TopHeight;
                // The points are assigned directly, whereas Gangjin and Qtgj below copy their
                // contents through AssignFrom into this element's own instances.
                this._Center = ddsou._Center;
                this._InsertPoint = ddsou._InsertPoint;
                this._Gangjin.AssignFrom(ddsou._Gangjin);
                this._StartAngle = ddsou._StartAngle;
                this._HXTDGjInfo = ddsou._HXTDGjInfo;

                this._Qtgj.AssignFrom(ddsou._Qtgj);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _StepLength);
            BinSerial.WriteToStream(stream, _StepCount);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _ArmrestHigh);
            BinSerial.WriteToStream(stream, _ArmrestMargin);
            BinSerial.WriteToStream(stream, _AngleNsz);
            BinSerial.WriteToStream(stream, _ArmrestLength);
            BinSerial.WriteToStream(stream, _XZAngle);
            BinSerial.WriteToStream(stream, _Radius);
            BinSerial.WriteToStream(stream, _Nsz);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _TopHeight);

            // After the twelve plain fields come the two points, then Gangjin, StartAngle, the
            // rebar info string and finally the list. LoadFromStream must read this exact
            // sequence, so a new field goes into both methods at the same spot.
            GrpElement.WriteToStream(stream, _Center);
            GrpElement.WriteToStream(stream, _InsertPoint);
            BinSerial.WriteToStream(stream, _Gangjin);
            BinSerial.WriteToStream(stream, _StartAngle);
            BinSerial.WriteToStream(stream, _HXTDGjInfo);

            BinSerial.WriteToStream(stream, _Qtgj);
        }
        
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _StepLength);
            BinSerial.ReadFromStream(stream, ref _StepCount);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _ArmrestHigh);
            BinSerial.ReadFromStream(stream, ref _ArmrestMargin);
            BinSerial.ReadFromStream(stream, ref _AngleNsz);
            BinSerial.ReadFromStream(stream, ref _ArmrestLength);
            BinSerial.ReadFromStream(stream, ref _XZAngle);
            BinSerial.ReadFromStream(stream, ref _Radius);
            BinSerial.ReadFromStream(stream, ref _Nsz);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _TopHeight);

            // The point is read through an IBinSerial variable, then cast back and stored. This
            // puts the loaded data in _Center whether Point2D is a reference type or a value type
            // that the interface variable boxes.
            IBinSerial center = _Center;
            BinSerial.ReadFromStream(stream, center);
            _Center = (Point2D)center;
            // Same read-and-store-back pattern as the centre point, kept in the stream position
            // right after it.
            IBinSerial insertPoint = _InsertPoint;
            BinSerial.ReadFromStream(stream, insertPoint);
            _InsertPoint = (Point2D)insertPoint;
            // Gangjin and the list are filled in place, as in XMLDecode.
            BinSerial.ReadFromStream(stream, _Gangjin);
            BinSerial.ReadFromStream(stream, ref this._StartAngle);
            BinSerial.ReadFromStream(stream, ref _HXTDGjInfo);

            BinSerial.ReadFromStream(stream, _Qtgj);

        }

    }

    
    
}
