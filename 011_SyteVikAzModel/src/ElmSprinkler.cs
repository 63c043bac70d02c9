/*
 * Holds a sprinkler head's heights, type text, size and calculation flag, and places the head at
 * the center of its inner circle entity. The lifecycle overrides call the base first and then
 * handle their own fields. The binary reader checks LoadVersion, so streams that lack the later
 * fields still load. DefaultSize starts at 25 and Clear puts it back to 25, but it is not written
 * to XML or the stream and is not copied by AssignFrom.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.Xml;
using System.IO;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 喷头元素
    /// </summary>
    public class ElmSprinkler : ElmCountDot
    {
        #region 私有数据
        private double _Lgcd;
        private int _BS;
        private double _XLgcd;
        private string _SpkType;
        /// <summary>
        /// The start value 25 and the value Clear restores are written separately, so both must
        /// change together.
        /// </summary>
        private double _DefaultSize=25;
        private bool _CalcStatus;
        #endregion
        #region 公共属性
        /// <summary>
        /// 喷头距地面高度
        /// </summary>
        public double Lgcd
        {
            get { return _Lgcd; }
            set{ _Lgcd = value; }
        }
        /// <summary>
        /// 管件偏移量
        /// </summary>
        public int BS
        {
            get { return _BS; }
            set { _BS = value; }
        }
        /// <summary>
        /// 下喷头距地面高度
        /// </summary>
        public double XLgcd
        {
            get { return _XLgcd; }
            set { _XLgcd = value; }
        }
        /// <summary>
        /// 喷头类型
        /// </summary>
        public string SpkType
        {
            get { return _SpkType; }
            set { _SpkType = value; }
        }
        /// <summary>
        /// 喷头管路默认大小
        /// </summary>
        public double DefaultSize
        {
            get { return _DefaultSize; }
            set { _DefaultSize = value; }
        }
        /// <summary>
        /// 计算状态
        /// </summary>
        public bool CalcStatus
        {
            get { return _CalcStatus; }
            set { _CalcStatus = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._Lgcd = 0;
            this._BS = 0;
            this._XLgcd = 0;
            this._SpkType = null;
            this._DefaultSize = 25;
            this._CalcStatus = false;
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "Lgcd", _Lgcd);
            // BS is cast to ByteColor and written with Primary.WriteXMLValue, while XMLDecode
            // reads the same tag into the int field with DataPacket.ReadXMLValue.
            Primary.WriteXMLValue(node, "BS", (ByteColor)_BS);
            DataPacket.WriteXMLValue(node, "XLgcd", _XLgcd);
            DataPacket.WriteXMLValue(node, "SpkType", _SpkType);
            DataPacket.WriteXMLValue(node, "CalcStatus", _CalcStatus);
        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Lgcd", ref _Lgcd);
            DataPacket.ReadXMLValue(node, "BS", ref _BS);
            DataPacket.ReadXMLValue(node, "XLgcd", ref _XLgcd);
            DataPacket.ReadXMLValue(node, "SpkType", ref _SpkType);
            DataPacket.ReadXMLValue(node, "CalcStatus", ref _CalcStatus);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ElmSprinkler cop = sou as ElmSprinkler;
            // Copies five fields but not DefaultSize, so the target keeps its own size. A source
            // of another DataPacket type copies only base data.
            if (cop != null)
            {
                this._Lgcd = cop._Lgcd;
                this._BS=cop._BS;
                this._XLgcd = cop._XLgcd;
                this._SpkType = cop._SpkType;
                this._CalcStatus = cop._CalcStatus;
            }
        }
        /// <summary>
        /// 存入流中
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // All five values are always written after the base data, in the order the reader
            // below expects.
            SyteVik.Data.BinSerial.WriteToStream(stream, this._Lgcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._BS);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._XLgcd);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._SpkType);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._CalcStatus);
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._Lgcd);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._BS);
            // Data with a LoadVersion below 1034 has no XLgcd or SpkType, so they are not read and
            // keep the values they had before loading. For example, LoadVersion 1035 reads these
            // two but not CalcStatus.
            if (this.LoadVersion >= 1034)
            {
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._XLgcd);
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._SpkType);
            }
            if (this.LoadVersion >= 1038)
            {
                // CalcStatus is read only from 1038 on; with an older stream, reading stops before
                // it and the flag keeps its prior value.
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._CalcStatus);
            }
        }
        /// <summary>
        /// 取得位置坐标
        /// </summary>
        /// <returns></returns>
        protected override Point2D GetPosition()
        {
            // InnerEntity must be a Circle. With any other entity the as cast gives null and
            // reading Center throws NullReferenceException.
            return (this.InnerEntity as SyteVik.Graph.Circle).Center;
        }
        /// <summary>
        /// 设置位置坐标
        /// </summary>
        /// <param name="Point"></param>
        protected override void SetPosition(Point2D Point)
        {
            (this.InnerEntity as SyteVik.Graph.Circle).Center = Point;
        }
        /// <summary>
        /// 是否上下喷头
        /// </summary>
        /// <returns></returns>
        public bool IsSXSpk()
        {
            // Uses an exact ordinal comparison with the literal type name; a null SpkType gives
            // false.
            return this.SpkType == "上下喷头";
        }
        #endregion
    }
}
