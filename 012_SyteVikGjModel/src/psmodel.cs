/*
 * Holds measurement records for a cabinet or walk-in closet piece in three classes, each extending
 * a base data packet with its own fields and overriding the same operations: Clear, XML encode and
 * decode, AssignFrom, and binary save and load. Every override calls the base version first and
 * then handles only the fields that class adds. Values flow out through DataPacket's XML writers
 * or BinSerial's stream writers, and come back through the matching readers. The binary path has
 * no keys, so its write and read sequences must stay identical. The XML path is keyed by name, so
 * there the key strings must match.
 */
using System.Xml;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 橱柜/衣帽间测量信息
    /// </summary>
    public class WallCornerPiece : GrpElement
    {
        /// <summary>
        /// Created in the constructor and never reassigned by Clear, AssignFrom or either decode
        /// path. Those paths call into this existing object, so it has to be non-null whenever any
        /// of them runs.
        /// </summary>
        JointPart _Jm;
        /// <summary>
        /// The setter replaces the whole object. Clear, AssignFrom, both XML methods and both
        /// stream methods all dereference _Jm, so the value given here must not be null.
        /// </summary>
        public JointPart JointInfo
        {
            get { return _Jm; }
            set { _Jm = value; }
        }

        /// <summary>
        /// 柜门厚度 墙的距离，单位mm
        /// </summary>
        double _CToOutWidth;

        /// <summary>
        /// Plain stored double with no range check. Zero, negative or any other value passes
        /// through unchanged and is saved as given.
        /// </summary>
        public double CToOutWidth
        {
            get { return _CToOutWidth; }
            set { _CToOutWidth = value; }
        }
        /// <summary>
        /// 第一段上方吊空宽度， 单位mm
        /// </summary>
        double _DKWidth;
        public double DKWidth
        {
            get { return _DKWidth; }
            set { _DKWidth = value; }
        }
        /// <summary>
        /// 第二段上方吊空宽度， 单位mm
        /// </summary>
        double _DKWidth2;

        public double DKWidth2
        {
            get { return _DKWidth2; }
            set { _DKWidth2 = value; }
        }
        /// <summary>
        /// 上方吊空高度， 单位mm
        /// </summary>
        double _DKHeight;

        public double DKHeight
        {
            get { return _DKHeight; }
            set { _DKHeight = value; }
        }
        /// <summary>
        /// 左边厚度，单位：mm
        /// </summary>
        double _LThick;
        public double LThick
        {
            get { return _LThick; }
            set { _LThick = value; }
        }
        /// <summary>
        /// 右边厚度，单位：mm
        /// </summary>
        double _RThick;
        public double RThick
        {
            get { return _RThick; }
            set { _RThick = value; }
        }
        /// <summary>
        /// 上边厚度,单位：mm
        /// </summary>
        double _SbThick;
        public double SbThick
        {
            get { return _SbThick; }
            set { _SbThick = value; }
        }
        /// <summary>
        /// 下边厚度，单位：mm
        /// </summary>
        double _XbThick;
        public double XbThick
        {
            get { return _XbThick; }
            set { _XbThick = value; }
        }
        /// <summary>
        /// 上方无吊空时外侧与墙距离，单位mm
        /// </summary>
        double _WXWidth;
        public double WXWidth
        {
            get { return _WXWidth; }
            set { _WXWidth = value; }
        }
        /// <summary>
        /// 上方无吊空第二段外侧与墙距离，单位mm
        /// </summary>
        double _WXWidth2;

        public double WXWidth2
        {
            get { return _WXWidth2; }
            set { _WXWidth2 = value; }
        }

        /// <summary>
        /// 上方围墙距离，单位：mm
        /// </summary>
        double _SbToDK;
        /// <summary>
        /// The property name and the storage key differ: both XML methods use the key "SbToDK" for
        /// this value. Renaming the property leaves stored data readable, but changing the key
        /// string on only one side stops the value from loading.
        /// </summary>
        public double TopToOpeningDistance
        {
            get { return _SbToDK; }
            set { _SbToDK = value; }
        }

        /// <summary>
        /// 下方围墙距离，单位：mm
        /// </summary>
        double _XbToDK;
        /// <summary>
        /// Stored under the XML key "XbToDK". As above, the key strings in XMLEncode and XMLDecode
        /// must stay equal.
        /// </summary>
        public double BottomToOpeningDistance
        {
            get { return _XbToDK; }
            set { _XbToDK = value; }
        }
        /// <summary>
        /// 左边围墙距离，单位：mm
        /// </summary>
        double _LeftToDK;
        public double LeftToDK
        {
            get { return _LeftToDK; }
            set { _LeftToDK = value; }
        }
        /// <summary>
        /// 右边围墙距离, 单位：mm
        /// </summary>
        double _RightToDK;

        public double RightToDK
        {
            get { return _RightToDK; }
            set { _RightToDK = value; }
        }

        /// <summary>
        /// 地枕宽度， 单位：mm
        /// </summary>
        double _DZWidth;

        /// <summary>
        /// Stored under the XML key "DZWidth", not under the property name. Keep both key strings
        /// identical when editing either method.
        /// </summary>
        public double PillarWidth
        {
            get { return _DZWidth; }
            set { _DZWidth = value; }
        }
        /// <summary>
        /// 地枕高度, 单位：mm
        /// </summary>
        double _DZHeight;
        public double DZHeight
        {
            get { return _DZHeight; }
            set { _DZHeight = value; }
        }
        /// <summary>
        /// 吊顶定位角度
        /// </summary>
        double _DYTXAngle;

        public double DYTXAngle
        {
            get { return _DYTXAngle; }
            set { _DYTXAngle = value; }
        }

        /// <summary>
        /// 三角定位角度
        /// </summary>
        double _TriAngle;

        public double TriAngle
        {
            get { return _TriAngle; }
            set { _TriAngle = value; }
        }
        /// <summary>
        /// 起始位置至地面高度
        /// </summary>
        string _StartBottomHeight;

        /// <summary>
        /// Kept as text rather than a number like the other heights, so the string overloads write
        /// and read it. After Clear it is null rather than 0.
        /// </summary>
        public string StartBottomHeight
        {
            get { return _StartBottomHeight; }
            set { _StartBottomHeight = value; }
        }
        /// <summary>
        /// 结束位置至地面高度
        /// </summary>
        string _EndBottomHeight;

        /// <summary>
        /// Same text handling as StartBottomHeight. It is written and read right after it in both
        /// serialisation paths.
        /// </summary>
        public string EndBottomHeight
        {
            get { return _EndBottomHeight; }
            set { _EndBottomHeight = value; }
        }
        
        /// <summary> 
        /// 柜体侧面板背墙/侧墙角度
        /// </summary>
        double _ZJAngle;

        public double ZJAngle
        {
            get { return _ZJAngle; }
            set { _ZJAngle = value; }
        }

        /// <summary>
        /// 柜身一侧墙面最近的边方向
        /// </summary>
        Point2D _WalldirA;

        /// <summary>
        /// Constructed in the constructor. Clear resets it through its own Clear call rather than
        /// replacing it with a new object.
        /// </summary>
        public Point2D WalldirA
        {
            get { return _WalldirA; }
            set { _WalldirA = value; }
        }
        /// <summary>
        /// 柜身另一侧墙面边的方向
        /// </summary>
        Point2D _WalldirB;

        public Point2D WalldirB
        {
            get { return _WalldirB; }
            set { _WalldirB = value; }
        }
        /// <summary>
        /// 柜身一侧墙面最近的边宽度
        /// </summary>
        double _WallWidthA;

        public double WallWidthA
        {
            get { return _WallWidthA; }
            set { _WallWidthA = value; }
        }
        /// <summary>
        /// 柜身另一侧墙面边的宽度
        /// </summary>
        double _WallWidthB;

        public double WallWidthB
        {
            get { return _WallWidthB; }
            set { _WallWidthB = value; }
        }
        /// <summary>
        /// 元素的插入点
        /// </summary>
        Point2D _Entityinpoint;
        /// <summary>
        /// Also built in the constructor and reset through its own Clear. It is the last point in
        /// both stream sequences.
        /// </summary>
        public Point2D Entityinpoint
        {
            get { return _Entityinpoint; }
            set { _Entityinpoint = value; }
        }
        /// <summary>
        /// 橱柜/衣帽间 类型
        /// </summary>
        string _PCType;

        public string PCType
        {
            get { return _PCType; }
            set { _PCType = value; }
        }
        /// <summary>
        /// 衣橱/衣帽间 结构数量
        /// </summary>
        int _JxCount;

        /// <summary>
        /// Stored as an int, so the int overloads of the XML and binary writers are picked.
        /// Changing its type changes what the binary stream holds at this position.
        /// </summary>
        public int JxCount
        {
            get { return _JxCount; }
            set { _JxCount = value; }
        }

        /// <summary>
        /// Creates the joint part and the three points up front. Clear and LoadFromStream call
        /// methods on these objects, and the joint part is filled in place by AssignFrom and both
        /// decode paths. All four objects must therefore exist before any of those run.
        /// </summary>
        public WallCornerPiece() 
        {
            _Jm = new JointPart();
            _WalldirA = new Point2D();
            _WalldirB = new Point2D();
            _Entityinpoint = new Point2D();
        }

        /// <summary>
        /// Resets the base part first, then returns each own field to a default: numbers to 0,
        /// strings to null. The joint part and the three points are reset through their own Clear,
        /// so the same objects stay in use afterwards.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Jm.Clear();
            _CToOutWidth = 0;
            _DKWidth = 0;
           _DKWidth2 = 0;
            _DKHeight = 0;
            _LThick = 0;
            _RThick = 0;
            _SbThick = 0;
            _XbThick = 0;
            _WXWidth = 0;
            _WXWidth2 = 0;
            _SbToDK = 0;
            _XbToDK = 0;
            _LeftToDK = 0;
            _RightToDK = 0;
            _DZWidth = 0;
            _DZHeight = 0;
            _DYTXAngle = 0;
            _TriAngle = 0;
            _StartBottomHeight = null;
            _EndBottomHeight = null;
            _ZJAngle = 0;
            _WalldirA.Clear();
            _WalldirB.Clear();
            _WallWidthA = 0;
            _WallWidthB = 0;
            _Entityinpoint.Clear();
            _PCType = null;
            _JxCount = 0;
        }
        /// <summary>
        /// Each value is written under a fixed key, and XMLDecode looks up the same keys. Unlike
        /// the binary stream, the order of the writes does not matter here. The points go through
        /// the unqualified WriteXMLValue overload reachable from this class, not the
        /// DataPacket-qualified one used for the other values.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Jm", _Jm);
            DataPacket.WriteXMLValue(node, "CToOutWidth", _CToOutWidth);
            DataPacket.WriteXMLValue(node, "DKWidth", _DKWidth);
            DataPacket.WriteXMLValue(node, "DKWidth2", _DKWidth2);
            DataPacket.WriteXMLValue(node, "DKHeight", _DKHeight);
            DataPacket.WriteXMLValue(node, "LThick", _LThick);
            DataPacket.WriteXMLValue(node, "RThick", _RThick);
            DataPacket.WriteXMLValue(node, "SbThick", _SbThick);
            DataPacket.WriteXMLValue(node, "XbThick", _XbThick);
            DataPacket.WriteXMLValue(node, "WXWidth", _WXWidth);
            DataPacket.WriteXMLValue(node, "WXWidth2", _WXWidth2);
            DataPacket.WriteXMLValue(node, "SbToDK", _SbToDK);
            DataPacket.WriteXMLValue(node, "XbToDK", _XbToDK);
            DataPacket.WriteXMLValue(node, "LeftToDK", _LeftToDK);
            DataPacket.WriteXMLValue(node, "RightToDK", _RightToDK);
            DataPacket.WriteXMLValue(node, "DZWidth", _DZWidth);
            DataPacket.WriteXMLValue(node, "DZHeight", _DZHeight);
            DataPacket.WriteXMLValue(node, "DYTXAngle", _DYTXAngle);
            DataPacket.WriteXMLValue(node, "TriAngle", _TriAngle);
            DataPacket.WriteXMLValue(node, "StartBottomHeight", _StartBottomHeight);
            DataPacket.WriteXMLValue(node, "EndBottomHeight", _EndBottomHeight);
            DataPacket.WriteXMLValue(node, "ZJAngle", _ZJAngle);
            WriteXMLValue(node, "WalldirA", _WalldirA);
            WriteXMLValue(node, "WalldirB", _WalldirB);
            DataPacket.WriteXMLValue(node, "WallWidthA", _WallWidthA);
            DataPacket.WriteXMLValue(node, "WallWidthB", _WallWidthB);
            WriteXMLValue(node, "Entityinpoint", _Entityinpoint);
            DataPacket.WriteXMLValue(node, "PCType", _PCType);
            DataPacket.WriteXMLValue(node, "JxCount", _JxCount);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // _Jm is passed without ref, so this call cannot replace the field. The object made in
            // the constructor receives whatever is decoded for "Jm".
            DataPacket.ReadXMLValue(node, "Jm", _Jm);
            // Scalars and strings are passed by ref so the reader can overwrite the field
            // directly. The points below are also passed by ref and so can be replaced.
            DataPacket.ReadXMLValue(node, "CToOutWidth", ref _CToOutWidth);
            DataPacket.ReadXMLValue(node, "DKWidth", ref _DKWidth);
            DataPacket.ReadXMLValue(node, "DKWidth2", ref _DKWidth2);
            DataPacket.ReadXMLValue(node, "DKHeight", ref _DKHeight);
            DataPacket.ReadXMLValue(node, "LThick", ref _LThick);
            DataPacket.ReadXMLValue(node, "RThick", ref _RThick);
            DataPacket.ReadXMLValue(node, "SbThick", ref _SbThick);
            DataPacket.ReadXMLValue(node, "XbThick", ref _XbThick);
            DataPacket.ReadXMLValue(node, "WXWidth", ref _WXWidth);
            DataPacket.ReadXMLValue(node, "WXWidth2", ref _WXWidth2);
            DataPacket.ReadXMLValue(node, "SbToDK", ref _SbToDK);
            DataPacket.ReadXMLValue(node, "XbToDK", ref _XbToDK);
            DataPacket.ReadXMLValue(node, "LeftToDK", ref _LeftToDK);
            DataPacket.ReadXMLValue(node, "RightToDK", ref _RightToDK);
            DataPacket.ReadXMLValue(node, "DZWidth", ref _DZWidth);
            DataPacket.ReadXMLValue(node, "DZHeight", ref _DZHeight);
            DataPacket.ReadXMLValue(node, "DYTXAngle", ref _DYTXAngle);
            DataPacket.ReadXMLValue(node, "TriAngle", ref _TriAngle);
            DataPacket.ReadXMLValue(node, "StartBottomHeight", ref _StartBottomHeight);
            DataPacket.ReadXMLValue(node, "EndBottomHeight", ref _EndBottomHeight);
            DataPacket.ReadXMLValue(node, "ZJAngle", ref _ZJAngle);
            ReadXMLValue(node, "WalldirA", ref _WalldirA);
            ReadXMLValue(node, "WalldirB", ref _WalldirB);
            DataPacket.ReadXMLValue(node, "WallWidthA", ref _WallWidthA);
            DataPacket.ReadXMLValue(node, "WallWidthB", ref _WallWidthB);
            ReadXMLValue(node, "Entityinpoint", ref _Entityinpoint);
            DataPacket.ReadXMLValue(node, "PCType", ref _PCType);
            DataPacket.ReadXMLValue(node, "JxCount", ref _JxCount);
        }
        /// <summary>
        /// If the source is a DataPacket but not a WallCornerPiece, the as cast yields null. Only
        /// the base part is then copied, and every field below keeps its current value. For
        /// example, passing a CornerStyleItem leaves all of these measurements as they were.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            WallCornerPiece pkg = sou as WallCornerPiece;
            if (pkg != null)
            {
                // The joint part is matched through its own AssignFrom, so this instance keeps its
                // own object. The numbers, strings and points that follow are taken by plain
                // assignment.
                _Jm.AssignFrom(pkg._Jm);
                _CToOutWidth = pkg._CToOutWidth;
                _DKWidth = pkg._DKWidth;
                _DKWidth2 = pkg._DKWidth2;
                _DKHeight = pkg._DKHeight;
                _LThick = pkg._LThick;
                _RThick = pkg._RThick;
                _SbThick = pkg._SbThick;
                _XbThick = pkg._XbThick;
                _WXWidth = pkg._WXWidth;
                _WXWidth2 = pkg._WXWidth2;
                _SbToDK = pkg._SbToDK;
                _XbToDK = pkg._XbToDK;
                _LeftToDK = pkg._LeftToDK;
                _RightToDK = pkg._RightToDK;
                _DZWidth = pkg._DZWidth;
                _DZHeight = pkg._DZHeight;
                _DYTXAngle = pkg._DYTXAngle;
                _TriAngle = pkg._TriAngle;
                _StartBottomHeight = pkg._StartBottomHeight;
                _EndBottomHeight = pkg._EndBottomHeight;
                _ZJAngle = pkg._ZJAngle;
                _WalldirA = pkg._WalldirA;
                _WalldirB = pkg._WalldirB;
                _WallWidthA = pkg._WallWidthA;
                _WallWidthB = pkg._WallWidthB;
                _Entityinpoint = pkg._Entityinpoint;
                _PCType = pkg._PCType;
                _JxCount = pkg._JxCount;
            }
        }
        /// <summary>
        /// The binary format carries no keys. Values go out in exactly this sequence after the base
        /// part, and LoadFromStream reads them back in the same sequence. A field added, removed or
        /// moved here must change in the same place there, or every later value is read at the
        /// wrong position.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Jm);
            BinSerial.WriteToStream(stream, _CToOutWidth);
            BinSerial.WriteToStream(stream, _DKWidth);
            BinSerial.WriteToStream(stream, _DKWidth2);
            BinSerial.WriteToStream(stream, _DKHeight);
            BinSerial.WriteToStream(stream, _LThick);
            BinSerial.WriteToStream(stream, _RThick);
            BinSerial.WriteToStream(stream, _SbThick);
            BinSerial.WriteToStream(stream, _XbThick);
            BinSerial.WriteToStream(stream, _WXWidth);
            BinSerial.WriteToStream(stream, _WXWidth2);
            BinSerial.WriteToStream(stream, _SbToDK);
            BinSerial.WriteToStream(stream, _XbToDK);
            BinSerial.WriteToStream(stream, _LeftToDK);
            BinSerial.WriteToStream(stream, _RightToDK);
            BinSerial.WriteToStream(stream, _DZWidth);
            BinSerial.WriteToStream(stream, _DZHeight);
            BinSerial.WriteToStream(stream, _DYTXAngle);
            BinSerial.WriteToStream(stream, _TriAngle);
            BinSerial.WriteToStream(stream, _StartBottomHeight);
            BinSerial.WriteToStream(stream, _EndBottomHeight);
            BinSerial.WriteToStream(stream, _ZJAngle);
            // The points are written through the unqualified WriteToStream overload.
            // LoadFromStream reads them back by calling each point's own LoadFromStream.
            WriteToStream(stream, _WalldirA);
            WriteToStream(stream, _WalldirB);
            BinSerial.WriteToStream(stream, _WallWidthA);
            BinSerial.WriteToStream(stream, _WallWidthB);
            WriteToStream(stream, _Entityinpoint);
            BinSerial.WriteToStream(stream, _PCType);
            BinSerial.WriteToStream(stream, _JxCount);
        }
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            // Filled in place without ref, matching the joint part as the first value written
            // after the base part in SaveToStream.
            BinSerial.ReadFromStream(stream, _Jm);
            BinSerial.ReadFromStream(stream, ref _CToOutWidth);
            BinSerial.ReadFromStream(stream, ref _DKWidth);
            BinSerial.ReadFromStream(stream, ref _DKWidth2);
            BinSerial.ReadFromStream(stream, ref _DKHeight);
            BinSerial.ReadFromStream(stream, ref _LThick);
            BinSerial.ReadFromStream(stream, ref _RThick);
            BinSerial.ReadFromStream(stream, ref _SbThick);
            BinSerial.ReadFromStream(stream, ref _XbThick);
            BinSerial.ReadFromStream(stream, ref _WXWidth);
            BinSerial.ReadFromStream(stream, ref _WXWidth2);
            BinSerial.ReadFromStream(stream, ref _SbToDK);
            BinSerial.ReadFromStream(stream, ref _XbToDK);
            BinSerial.ReadFromStream(stream, ref _LeftToDK);
            BinSerial.ReadFromStream(stream, ref _RightToDK);
            BinSerial.ReadFromStream(stream, ref _DZWidth);
            BinSerial.ReadFromStream(stream, ref _DZHeight);
            BinSerial.ReadFromStream(stream, ref _DYTXAngle);
            BinSerial.ReadFromStream(stream, ref _TriAngle);
            BinSerial.ReadFromStream(stream, ref _StartBottomHeight);
            BinSerial.ReadFromStream(stream, ref _EndBottomHeight);
            BinSerial.ReadFromStream(stream, ref _ZJAngle);
            // The points are structs: each reads itself in place.
            _WalldirA.LoadFromStream(stream);
            _WalldirB.LoadFromStream(stream);
            // Same sequence as SaveToStream: WalldirA, WalldirB, both widths, Entityinpoint, then
            // PCType and JxCount last.
            BinSerial.ReadFromStream(stream, ref _WallWidthA);
            BinSerial.ReadFromStream(stream, ref _WallWidthB);
            _Entityinpoint.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _PCType);
            BinSerial.ReadFromStream(stream, ref _JxCount);
        }
    }


    /// <summary>
    /// 橱柜/衣帽间的封闭造型测量信息
    /// </summary>
    public class CornerStyleItem : MjBase
    {
        /// <summary>
        /// 平柜类型
        /// </summary>
        string _CPStyle;
        /// <summary>
        /// This is the only field the class adds to its base. Clear sets it to null, and both
        /// serialisation paths handle it after all base data.
        /// </summary>
        public string CPStyle
        {
            get { return _CPStyle; }
            set { _CPStyle = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _CPStyle = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "CPStyle", _CPStyle);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "CPStyle", ref _CPStyle);
        }
        /// <summary>
        /// A source of any other packet type copies only the base part and leaves CPStyle
        /// unchanged.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            CornerStyleItem pkg = sou as CornerStyleItem;
            if (pkg != null)
            {
                _CPStyle = pkg._CPStyle;
            }
        }
        /// <summary>
        /// The binary data is the base part followed by this single string. LoadFromStream reads it
        /// back in the same position.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _CPStyle);
        }
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _CPStyle);
        }
    }


    /// <summary>
    /// 橱柜/衣帽间的平柜/吊柜测量信息
    /// </summary>
    public class GouJYdy_Surface : MjBase
    {
        /// <summary>
        /// Stored double with no range check. It is the first value after the base part in both
        /// stream methods.
        /// </summary>
        double _Thickness;
        public double Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }

        /// <summary>
        /// Held as text, like the wall piece's bottom heights. It becomes null after Clear.
        /// </summary>
        string _BottomHeight;
        public string BottomHeight
        {
            get { return _BottomHeight; }
            set { _BottomHeight = value; }
        }

        /// <summary>
        /// Created by the constructor. Clear, AssignFrom and both decode paths work on this object
        /// in place, so a value set through LayerItems must not be null.
        /// </summary>
        QtGujinList _QtGj;
        public QtGujinList LayerItems
        {
            get { return _QtGj; }
            set { _QtGj = value; }
        }
        public GouJYdy_Surface()
        {
            _QtGj = new QtGujinList();
        }
        /// <summary>
        /// Resets the base part, then zeroes the thickness, nulls the height and clears the list in
        /// place rather than allocating a new one.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Thickness = 0;
            _BottomHeight = null;
            _QtGj.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Thickness", _Thickness);
            DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
            DataPacket.WriteXMLValue(node, "QtGj", _QtGj);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
            DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
            // The list is passed without ref, so the call cannot replace the field, and decoded
            // items land in the existing list.
            DataPacket.ReadXMLValue(node, "QtGj", _QtGj);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GouJYdy_Surface pkg = sou as GouJYdy_Surface;
            if (pkg != null)
            {
                _Thickness = pkg._Thickness;
                _BottomHeight = pkg._BottomHeight;
                // Copies through the list's own AssignFrom, so the two instances keep separate
                // list objects instead of sharing one.
                _QtGj.AssignFrom(pkg._QtGj);
            }
        }
        /// <summary>
        /// Writes Thickness, BottomHeight and then the list after the base part. LoadFromStream
        /// reads them in the same order, the list again in place.
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _Thickness);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _QtGj);
        }
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Thickness);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, _QtGj);
        }
    }
}
