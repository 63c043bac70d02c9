/*
 * Keeps a count-dot element that adds a count, an end height, a maximum size and a list of AccRec
 * records to ElmCountDot's node type and height. Each override calls the base first and then
 * handles its own four fields. As a result the XML and binary layouts are the base layout followed
 * by these values. The position comes from an inner PointFigure instead of the BlockReference that
 * ElmCountDot uses.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.Xml;
using System.IO;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 设备数据
    /// </summary>
    public class ElmAcc : ElmCountDot
    {
        #region 私有数据
        private int _Num;
        private double _EndHi;
        private double _MaxSize;
        private AccDataList _AccList;
        #endregion
        #region 公共属性
        /// <summary>
        /// 起点标高为零
        /// </summary>
        public bool IsQj
        {
            // The flag is held in the base's data-status set, not in a field of this class, so
            // none of the overrides below store it.
            get { return GetDataStatusSet(ElmDataStatus.FlagIsQj); }
            set { SetDataStatusSet(ElmDataStatus.FlagIsQj, value); }

        }
        public ElmAcc()
        {
            // The list is created once here. Clear and AssignFrom work on this same instance, and
            // only the AccList setter swaps it out.
            _AccList = new AccDataList();
        }
        /// <summary>
        /// 设备个数
        /// </summary>
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        /// <summary>
        /// 设备安装高度
        /// </summary>
        public double EndHi
        {
            get { return _EndHi; }
            set { _EndHi = value; }
        }
        /// <summary>
        /// 最大尺寸
        /// </summary>
        public double MaxSize
        {
            get { return _MaxSize; }
            set { _MaxSize = value; }
        }
        /// <summary>
        /// 构配件列表
        /// </summary>
        public AccDataList AccList
        {
            get { return _AccList; }
            set { _AccList = value; }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._Num = 0;
            this._EndHi = 0;
            this._MaxSize = 0;
            this._AccList.Clear();
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // Primary writes Num through a ByteColor cast, but XMLDecode reads it back as a plain
            // int. ElmCountDot handles NodeTyp the same way.
            Primary.WriteXMLValue(node, "Num", (ByteColor)this._Num);
            DataPacket.WriteXMLValue(node, "EndHi", _EndHi);
            DataPacket.WriteXMLValue(node, "MaxSize", _MaxSize);
            DataPacket.WriteXMLValue(node, "AccList", _AccList);
        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Num", ref _Num);
            DataPacket.ReadXMLValue(node, "EndHi", ref _EndHi);
            DataPacket.ReadXMLValue(node, "MaxSize", ref _MaxSize);
            // The list is passed without ref, so the decoder fills the instance this element
            // already holds.
            DataPacket.ReadXMLValue(node, "AccList", _AccList);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            ElmAcc cop = sou as ElmAcc;
            if (cop != null)
            {
                this._Num = cop._Num;
                this._EndHi = cop._EndHi;
                this._MaxSize = cop._MaxSize;
                // This element keeps its own list instance and has it take the source list's
                // content, while the scalars above are plain assignments.
                this._AccList.AssignFrom(cop._AccList);
            }
        }
        /// <summary>
        /// 存入流中
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Num);
            SyteVik.Data.BinSerial.WriteToStream(stream, _EndHi);
            SyteVik.Data.BinSerial.WriteToStream(stream, _MaxSize);
            SyteVik.Data.BinSerial.WriteToStream(stream, _AccList);

        }
        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // Streams with a LoadVersion below 1036 carry none of these four fields. For them the
            // fields are skipped and keep their current values, while SaveToStream writes them
            // with no version check.
            if (this.LoadVersion >= 1036)
            {
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Num);
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref _EndHi);
                SyteVik.Data.BinSerial.ReadFromStream(stream, ref _MaxSize);
                SyteVik.Data.BinSerial.ReadFromStream(stream, _AccList);
            }
        }
        /// <summary>
        /// 取得位置坐标
        /// </summary>
        /// <returns></returns>
        protected override Point2D GetPosition()
        {
            // InnerEntity must be a PointFigure here. With any other entity the as cast yields
            // null, and reading Point then throws.
            return (this.InnerEntity as SyteVik.Graph.PointFigure).Point;
        }
        /// <summary>
        /// 设置位置坐标
        /// </summary>
        /// <param name="Point"></param>
        protected override void SetPosition(Point2D Point)
        {
            (this.InnerEntity as SyteVik.Graph.PointFigure).Point = Point;
        }
        #endregion
    }
}
