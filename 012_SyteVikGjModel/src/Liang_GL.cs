/*
 * Holds twenty fields on top of GrpElement: eleven strings, four doubles, two Point2D values, a
 * GLCalcSet, a bool and a QtGujinList. The constructor creates the four object-valued fields so
 * that later calls can work on them. Clear, XMLEncode and XMLDecode, AssignFrom, and SaveToStream
 * and LoadFromStream each call the base class first and then handle all twenty fields in
 * declaration order. In the binary methods that order is the layout itself, so the save and load
 * sequences must match item for item.
 */
using System;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 拱梁构件
    /// </summary>
    public class Liang_GL : GrpElement
    {
        private string _TopHeight;
        private string _BottomHeight;
        /// <summary>
        /// SizeB is a string while SizeH is a double, so the two are stored and reset differently:
        /// null versus 0.
        /// </summary>
        private string _SizeB;
        private double _SizeH;
        private string _Length;
        private string _TopGj;
        private string _BottomGj;
        private string _Component;
        private string _Anchor;
        private string _Span;
        /// <summary>
        /// The extension lengths are kept as text; the numeric OldstExtL and OldedExtL fields are
        /// separate doubles, and nothing in this class derives one from the other.
        /// </summary>
        private string _StartExtension;
        private string _EndExtension;
        /// <summary>
        /// The two points are created in the constructor and cleared in place by Clear, but
        /// AssignFrom, XMLDecode and the setters can replace the instance itself.
        /// </summary>
        private Point2D _InsertPoint;
        private Point2D _Direction;
        private double _Thickness;
        /// <summary>
        /// Created once in the constructor; Clear, XMLDecode, AssignFrom and LoadFromStream all
        /// fill this same instance, so it must stay non-null.
        /// </summary>
        private GLCalcSet _calcSetting;
        private double _OldstExtL;
        private double _OldedExtL;
        /// <summary>
        /// False after construction and after Clear; it is saved and restored through XML and the
        /// stream like the other fields.
        /// </summary>
        private bool _isFirst;
        /// <summary>
        /// Handled like calcSetting: cleared, decoded, copied and loaded in place.
        /// </summary>
        private QtGujinList _QtGujin;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Liang_GL()
        {
            // The four object fields are created here because every other method calls members on
            // them or hands them to readers that fill them; the value fields keep their defaults
            // of null, 0 and false.
            _InsertPoint = new Point2D();
            _Direction = new Point2D();
            _calcSetting = new GLCalcSet();
            _QtGujin = new QtGujinList();
        }

        /// <summary>
        /// 顶标高
        /// </summary>
        public string TopHeight
        {
            get { return _TopHeight; }
            set { _TopHeight = value; }
        }

        /// <summary>
        /// 底标高
        /// </summary>
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        /// <summary>
        /// B
        /// </summary>
        public string SizeB
        {
            get { return _SizeB; }
            set { _SizeB = value; }
        }

        /// <summary>
        /// H
        /// </summary>
        public double SizeH
        {
            get { return _SizeH; }
            set { _SizeH = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public string Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        /// <summary>
        /// 顶部构件
        /// </summary>
        public string TopGj
        {
            get { return _TopGj; }
            set { _TopGj = value; }
        }

        /// <summary>
        /// 底部构件
        /// </summary>
        public string BottomGj
        {
            get { return _BottomGj; }
            set { _BottomGj = value; }
        }

        /// <summary>
        /// 构件
        /// </summary>
        public string Component
        {
            get { return _Component; }
            set { _Component = value; }
        }

        /// <summary>
        /// 锚固
        /// </summary>
        public string Anchor
        {
            get { return _Anchor; }
            set { _Anchor = value; }
        }

        /// <summary>
        /// 跨距
        /// </summary>
        public string Span
        {
            get { return _Span; }
            set { _Span = value; }
        }

        /// <summary>
        /// 起始端延伸长度
        /// </summary>
        public string StartExtension
        {
            get { return _StartExtension; }
            set { _StartExtension = value; }
        }

        /// <summary>
        /// 终止端延伸长度
        /// </summary>
        public string EndExtension
        {
            get { return _EndExtension; }
            set { _EndExtension = value; }
        }

        /// <summary>
        /// 插入点
        /// </summary>
        public Point2D InsertPoint
        {
            get { return _InsertPoint; }
            set { _InsertPoint = value; }
        }

        /// <summary>
        /// 方向向量
        /// </summary>
        public Point2D Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }

        /// <summary>
        /// 厚度
        /// </summary>
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        /// <summary>
        /// 设置信息
        /// </summary>
        public GLCalcSet calcSetting
        {
            get { return _calcSetting; }
            // A setter call replaces the instance that later in-place calls work on; null would
            // make Clear and AssignFrom throw.
            set { _calcSetting = value; }
        }

        /// <summary>
        /// 起始向外延伸距离
        /// </summary>
        public double OldstExtL
        {
            get { return _OldstExtL; }
            set { _OldstExtL = value; }
        }

        /// <summary>
        /// 终止端向外延伸距离
        /// </summary>
        public double OldedExtL
        {
            get { return _OldedExtL; }
            set { _OldedExtL = value; }
        }

        /// <summary>
        /// 是否第一次计算
        /// </summary>
        public bool isFirst
        {
            get { return _isFirst; }
            set { _isFirst = value; }
        }

        /// <summary>
        /// 其他箍筋信息
        /// </summary>
        public QtGujinList QtGujin
        {
            get { return _QtGujin; }
            // Same rule as calcSetting: the list assigned here is the one that Clear, XMLDecode,
            // AssignFrom and LoadFromStream fill later.
            set { _QtGujin = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Strings go back to null, numbers to 0 and the flag to false, while the four object
            // fields keep their instances and are cleared in place, so any outside reference to
            // them sees the cleared state.
            this._TopHeight = null;
            this._BottomHeight = null;
            this._SizeB = null;
            this._SizeH = 0d;
            this._Length = null;
            this._TopGj = null;
            this._BottomGj = null;
            this._Component = null;
            this._Anchor = null;
            this._Span = null;
            this._StartExtension = null;
            this._EndExtension = null;
            this._InsertPoint.Clear();
            this._Direction.Clear();
            this._Thickness = 0d;
            this._calcSetting.Clear();
            this._OldstExtL = 0d;
            this._OldedExtL = 0d;
            this._isFirst = false;
            this._QtGujin.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // Each value is written under a fixed tag, and several tags differ from the property
            // names: Component as "gj", Anchor as "cmzj", Span as "lj", StartExtension as
            // "stExtL", EndExtension as "edExtL" and Direction as "dir". XMLDecode must use
            // identical strings.
            DataPacket.WriteXMLValue(node, "TopHeight", this._TopHeight);
            DataPacket.WriteXMLValue(node, "BottomHeight", this._BottomHeight);
            DataPacket.WriteXMLValue(node, "SizeB", this._SizeB);
            DataPacket.WriteXMLValue(node, "SizeH", this._SizeH);
            DataPacket.WriteXMLValue(node, "Length", this._Length);
            DataPacket.WriteXMLValue(node, "TopGj", this._TopGj);
            DataPacket.WriteXMLValue(node, "BottomGj", this._BottomGj);
            DataPacket.WriteXMLValue(node, "gj", this._Component);
            DataPacket.WriteXMLValue(node, "cmzj", this._Anchor);
            DataPacket.WriteXMLValue(node, "lj", this._Span);
            DataPacket.WriteXMLValue(node, "stExtL", this._StartExtension);
            DataPacket.WriteXMLValue(node, "edExtL", this._EndExtension);
            // The two points go through GrpElement's helpers rather than DataPacket's, and
            // XMLDecode uses the matching GrpElement reader with the same tags.
            GrpElement.WriteXMLValue(node, "InsertPoint", this._InsertPoint);
            GrpElement.WriteXMLValue(node, "dir", this._Direction);
            DataPacket.WriteXMLValue(node, "Thickness", this._Thickness);
            // The object-valued entries are passed as instances; the decode side passes the same
            // instances without ref, so they are filled rather than replaced.
            DataPacket.WriteXMLValue(node, "calcSetting", this._calcSetting);
            DataPacket.WriteXMLValue(node, "OldstExtL", this._OldstExtL);
            DataPacket.WriteXMLValue(node, "OldedExtL", this._OldedExtL);
            DataPacket.WriteXMLValue(node, "isFirst", this._isFirst);
            DataPacket.WriteXMLValue(node, "QtGujin", this._QtGujin);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            // Strings, numbers and the flag are read with ref so the helper can set the field; the
            // tag strings mirror XMLEncode one for one.
            DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
            DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            DataPacket.ReadXMLValue(node, "SizeB", ref _SizeB);
            DataPacket.ReadXMLValue(node, "SizeH", ref _SizeH);
            DataPacket.ReadXMLValue(node, "Length", ref _Length);
            DataPacket.ReadXMLValue(node, "TopGj", ref _TopGj);
            DataPacket.ReadXMLValue(node, "BottomGj", ref _BottomGj);
            DataPacket.ReadXMLValue(node, "gj", ref _Component);
            DataPacket.ReadXMLValue(node, "cmzj", ref _Anchor);
            DataPacket.ReadXMLValue(node, "lj", ref _Span);
            DataPacket.ReadXMLValue(node, "stExtL", ref _StartExtension);
            DataPacket.ReadXMLValue(node, "edExtL", ref _EndExtension);
            // Points are read with ref, so the reader may leave a different Point2D in the field
            // than the one the constructor created.
            GrpElement.ReadXMLValue(node, "InsertPoint", ref _InsertPoint);
            GrpElement.ReadXMLValue(node, "dir", ref _Direction);
            DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
            // There is no ref here: calcSetting and QtGujin keep their existing instances and the
            // reader fills them.
            DataPacket.ReadXMLValue(node, "calcSetting", _calcSetting);
            DataPacket.ReadXMLValue(node, "OldstExtL", ref _OldstExtL);
            DataPacket.ReadXMLValue(node, "OldedExtL", ref _OldedExtL);
            DataPacket.ReadXMLValue(node, "isFirst", ref _isFirst);
            DataPacket.ReadXMLValue(node, "QtGujin", _QtGujin);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is not a Liang_GL, the cast gives null and only the base part is copied;
            // every field below keeps its current value.
            Liang_GL s = sou as Liang_GL;
            if (s != null)
            {
                this._TopHeight = s._TopHeight;
                this._BottomHeight = s._BottomHeight;
                this._SizeB = s._SizeB;
                this._SizeH = s._SizeH;
                this._Length = s._Length;
                this._TopGj = s._TopGj;
                this._BottomGj = s._BottomGj;
                this._Component = s._Component;
                this._Anchor = s._Anchor;
                this._Span = s._Span;
                this._StartExtension = s._StartExtension;
                this._EndExtension = s._EndExtension;
                // The points are assigned directly, while calcSetting and QtGujin below are copied
                // into this object's own instances through AssignFrom.
                this._InsertPoint = s._InsertPoint;
                this._Direction = s._Direction;
                this._Thickness = s._Thickness;
                this._calcSetting.AssignFrom(s._calcSetting);
                this._OldstExtL = s._OldstExtL;
                this._OldedExtL = s._OldedExtL;
                this._isFirst = s._isFirst;
                this._QtGujin.AssignFrom(s._QtGujin);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // Fields are written after the base data in declaration order, and LoadFromStream must
            // read exactly the same sequence and types, because any mismatch would shift every
            // later value.
            BinSerial.WriteToStream(stream, this._TopHeight);
            BinSerial.WriteToStream(stream, this._BottomHeight);
            BinSerial.WriteToStream(stream, this._SizeB);
            BinSerial.WriteToStream(stream, this._SizeH);
            BinSerial.WriteToStream(stream, this._Length);
            BinSerial.WriteToStream(stream, this._TopGj);
            BinSerial.WriteToStream(stream, this._BottomGj);
            BinSerial.WriteToStream(stream, this._Component);
            BinSerial.WriteToStream(stream, this._Anchor);
            BinSerial.WriteToStream(stream, this._Span);
            BinSerial.WriteToStream(stream, this._StartExtension);
            BinSerial.WriteToStream(stream, this._EndExtension);
            // Points are written with GrpElement.WriteToStream; the load side reads them back
            // through the IBinSerial interface.
            GrpElement.WriteToStream(stream, this._InsertPoint);
            GrpElement.WriteToStream(stream, this._Direction);
            BinSerial.WriteToStream(stream, this._Thickness);
            BinSerial.WriteToStream(stream, this._calcSetting);
            BinSerial.WriteToStream(stream, this._OldstExtL);
            BinSerial.WriteToStream(stream, this._OldedExtL);
            BinSerial.WriteToStream(stream, this._isFirst);
            BinSerial.WriteToStream(stream, this._QtGujin);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TopHeight);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _SizeB);
            BinSerial.ReadFromStream(stream, ref _SizeH);
            BinSerial.ReadFromStream(stream, ref _Length);
            BinSerial.ReadFromStream(stream, ref _TopGj);
            BinSerial.ReadFromStream(stream, ref _BottomGj);
            BinSerial.ReadFromStream(stream, ref _Component);
            BinSerial.ReadFromStream(stream, ref _Anchor);
            BinSerial.ReadFromStream(stream, ref _Span);
            BinSerial.ReadFromStream(stream, ref _StartExtension);
            BinSerial.ReadFromStream(stream, ref _EndExtension);
            // Each point is passed as IBinSerial and then cast back into its field. If Point2D is
            // a value type, boxing means the read fills a copy, and only this cast stores that
            // copy, so the assignment back must be kept.
            IBinSerial insertPoint = _InsertPoint;
            BinSerial.ReadFromStream(stream, insertPoint);
            _InsertPoint = (Point2D)insertPoint;
            IBinSerial direction = _Direction;
            BinSerial.ReadFromStream(stream, direction);
            _Direction = (Point2D)direction;
            BinSerial.ReadFromStream(stream, ref _Thickness);
            // calcSetting and QtGujin are filled in place, so they must exist before loading; the
            // constructor creates them, and a setter must not have replaced them with null.
            BinSerial.ReadFromStream(stream, _calcSetting);
            BinSerial.ReadFromStream(stream, ref _OldstExtL);
            BinSerial.ReadFromStream(stream, ref _OldedExtL);
            BinSerial.ReadFromStream(stream, ref _isFirst);
            BinSerial.ReadFromStream(stream, _QtGujin);
        }
    }
}
