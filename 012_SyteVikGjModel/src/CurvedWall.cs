/*
 * Stores the shape of a curved wall: arc height, radius, segment count, height and a thermal layer
 * value as numbers, two elevations and two top and bottom component values as strings, and an
 * array of heights. These sit on top of whatever MjBase holds. Clear, XMLEncode/XMLDecode,
 * AssignFrom and SaveToStream/LoadFromStream each let the base class handle its part first and
 * then handle these ten fields. XML stores each field under a named key, but the binary stream
 * stores them by position only, so SaveToStream and LoadFromStream must list the fields in the
 * same order.
 */
using System;
using System.Xml;
using SyteVik.Data;
using System.IO;

namespace SyteVik.GjModel
{
    // 造型-围墙
    public class CurvedWall : MjBase
    {
        #region**********构造函数**********
        // 构造函数
        public CurvedWall()
        {
        }
        #endregion

        #region **********属性**********
        // 弧高
        private double _ArcHeight;
        /// <summary>
        /// A plain stored value. Nothing here checks it against Radius or Segcount, so keeping the
        /// arc geometry consistent is up to the caller.
        /// </summary>
        public double ArcHeight
        {
            get { return this._ArcHeight; }
            set { this._ArcHeight = value; }
        }

        // 半径
        private double _Radius;
        public double Radius
        {
            get { return this._Radius; }
            set { this._Radius = value; }
        }

        // 段数
        private int _Segcount;
        /// <summary>
        /// An int with no bounds check. Zero is its value after Clear, and a negative count is
        /// accepted as given.
        /// </summary>
        public int Segcount
        {
            get { return this._Segcount; }
            set { this._Segcount = value; }
        }

        // 高度
        private double _Height;
        public double Height
        {
            get { return this._Height; }
            set { this._Height = value; }
        }

        // 压顶标高
        private string _FlashingHeight;
        /// <summary>
        /// Kept as text, not as a double like Height. Clear sets it to null, so code reading it
        /// must accept null.
        /// </summary>
        public string FlashingHeight
        {
            get { return this._FlashingHeight; }
            set { this._FlashingHeight = value; }
        }

        // 保温层
        private double _ThermalLayer;
        public double ThermalLayer
        {
            get { return _ThermalLayer; }
            set { _ThermalLayer = value; }
        }

        // 地梁标高
        private string _BottomHeight;
        public string BottomHeight
        {
            get { return this._BottomHeight; }
            set { this._BottomHeight = value; }
        }

        // 墙顶构件
        private string _TopComponent;
        public string TopComponent
        {
            get { return this._TopComponent; }
            set { this._TopComponent = value; }
        }

        // 墙底构件
        private string _BottomComponent;
        public string BottomComponent
        {
            get { return this._BottomComponent; }
            set { this._BottomComponent = value; }
        }

        // 防水层以下的高度
        private double[] _FsHArray = new Double[0];
        /// <summary>
        /// The getter returns the stored array itself, not a copy. A caller who changes its
        /// elements changes this wall's data, even though AssignFrom clones the array.
        /// </summary>
        public double[] FsHArray
        {
            get { return this._FsHArray; }
            set { this._FsHArray = value; }
        }
        #endregion

        #region **********方法**********
        #region 清除
        // 清除
        public override void Clear()
        {
            // The base fields are reset first, so after Clear the whole object, not only this
            // subclass, is back to its empty state.
            base.Clear();

            _ArcHeight = 0;
            _Radius = 0;
            _Segcount = 0;
            _Height = 0;
            _FlashingHeight = null;
            _ThermalLayer = 0;
            _BottomHeight = null;
            _TopComponent = null;
            _BottomComponent = null;
            // The array is reset to an empty array, not null, so code can read Length after Clear
            // without a null check. Only the setter, AssignFrom from a source holding null, or
            // loading can leave it null.
            _FsHArray = new Double[0];
        }
        #endregion

        #region 树状数据结构
        // 将对象数据编码到XML节点中
        public override void XMLEncode(XmlNode node)
        {
            // Each key written here is the key XMLDecode looks up. Renaming one on only one side
            // stops that field from loading from saved XML.
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "ArcHeight", _ArcHeight);
            DataPacket.WriteXMLValue(node, "Radius", _Radius);
            DataPacket.WriteXMLValue(node, "Segcount", _Segcount);
            DataPacket.WriteXMLValue(node, "Height", _Height);
            DataPacket.WriteXMLValue(node, "FlashingHeight", _FlashingHeight);
            DataPacket.WriteXMLValue(node, "ThermalLayer", _ThermalLayer);
            DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
            // These keys differ from the property names TopComponent and BottomComponent. The
            // matching reads in XMLDecode use the same keys, so the two must be changed together.
            DataPacket.WriteXMLValue(node, "Topgj", _TopComponent);
            DataPacket.WriteXMLValue(node, "Bottomgj", _BottomComponent);
            DataPacket.WriteXMLValue(node, "FsHArray", _FsHArray);
        }

        // 从XML节点中读取对象数据
        public override void XMLDecode(XmlNode node)
        {
            // Base data is decoded before this class's fields, matching the order used in
            // XMLEncode.
            base.XMLDecode(node);

			DataPacket.ReadXMLValue(node, "ArcHeight", ref _ArcHeight);
			DataPacket.ReadXMLValue(node, "Radius", ref _Radius);
			DataPacket.ReadXMLValue(node, "Segcount", ref _Segcount);
			DataPacket.ReadXMLValue(node, "Height", ref _Height);
			DataPacket.ReadXMLValue(node, "FlashingHeight", ref _FlashingHeight);
			DataPacket.ReadXMLValue(node, "ThermalLayer", ref _ThermalLayer);
			DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
			DataPacket.ReadXMLValue(node, "Topgj", ref _TopComponent);
			DataPacket.ReadXMLValue(node, "Bottomgj", ref _BottomComponent);
			DataPacket.ReadXMLValue(node, "FsHArray", ref _FsHArray);
        }
        #endregion

        #region 拷贝和存储序列化
        // 从数据包赋值过来
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is not a CurvedWall, "as" yields null. Only the base part is then copied, and
            // the ten fields below keep their current values.
            CurvedWall souType = sou as CurvedWall;
            if (souType != null)
            {
                _ArcHeight = souType._ArcHeight;
                _Radius = souType._Radius;
                _Segcount = souType._Segcount;
                _Height = souType._Height;
                // Strings are immutable, so sharing the source's references is enough here. Only
                // the array needs its own copy.
                _FlashingHeight = souType._FlashingHeight;
                _ThermalLayer = souType._ThermalLayer;
                _BottomHeight = souType._BottomHeight;
                _TopComponent = souType._TopComponent;
                _BottomComponent = souType._BottomComponent;
                // The array is cloned so the two walls never share one buffer; a null array is
                // copied as null.
                _FsHArray = souType._FsHArray == null ? null : (Double[])souType._FsHArray.Clone();
            }
        }

        // 将对象序列化到流
        public override void SaveToStream(Stream stream)
        {
            // The base class's data goes first in the stream, and LoadFromStream reads it back
            // first too.
            base.SaveToStream(stream);

            // These values carry no names in the stream. Adding, removing or reordering a write
            // here without the same change in LoadFromStream shifts every later value when
            // reading.
            BinSerial.WriteToStream(stream, _ArcHeight);
            BinSerial.WriteToStream(stream, _Radius);
            BinSerial.WriteToStream(stream, _Segcount);
            BinSerial.WriteToStream(stream, _Height);
            BinSerial.WriteToStream(stream, _FlashingHeight);
            BinSerial.WriteToStream(stream, _ThermalLayer);
            BinSerial.WriteToStream(stream, _BottomHeight);
            BinSerial.WriteToStream(stream, _TopComponent);
            BinSerial.WriteToStream(stream, _BottomComponent);
            BinSerial.WriteToStream(stream, _FsHArray);
        }

        // 从流反序列化,返回一个对象
        public override void LoadFromStream(Stream stream)
        {
            // Must run before the reads below, because SaveToStream wrote the base class's data
            // ahead of this class's fields.
            base.LoadFromStream(stream);

            // The reads follow exactly the write order in SaveToStream: ArcHeight, Radius,
            // Segcount, Height, the two strings, ThermalLayer, the other strings, then FsHArray.
            BinSerial.ReadFromStream(stream, ref _ArcHeight);
            BinSerial.ReadFromStream(stream, ref _Radius);
            BinSerial.ReadFromStream(stream, ref _Segcount);
            BinSerial.ReadFromStream(stream, ref _Height);
            BinSerial.ReadFromStream(stream, ref _FlashingHeight);
            BinSerial.ReadFromStream(stream, ref _ThermalLayer);
            BinSerial.ReadFromStream(stream, ref _BottomHeight);
            BinSerial.ReadFromStream(stream, ref _TopComponent);
            BinSerial.ReadFromStream(stream, ref _BottomComponent);
            BinSerial.ReadFromStream(stream, ref _FsHArray);
        }
        #endregion
        #endregion
    }
}
