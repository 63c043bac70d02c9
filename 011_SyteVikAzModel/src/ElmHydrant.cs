/*
 * Stores three sizes for a hydrant element: a branch pipe size and two heights measured from the
 * floor. Each lifecycle override calls the base version first. It then handles the three values in
 * one fixed order, ZgSize, DisToFloor, PipeDisToFloor, so base data comes first in XML, in the
 * binary stream and when copying.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.Xml;
using System.IO;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 消火栓元素
    /// </summary>
    public class ElmHydrant : ElmCountDot
    {
        #region 私有数据
        /// <summary>
        /// All three values start at 0 because they have no initializer, and Clear sets them back
        /// to 0.
        /// </summary>
        private double _ZgSize;
        private double _DisToFloor;
        private double _PipeDisToFloor;
        #endregion
        #region 公共属性
        /// <summary>
        /// 支管大小
        /// </summary>
        public double ZgSize
        {
            get { return _ZgSize; }
            set { _ZgSize = value; }
        }
        /// <summary>
        /// 地面到顶标高
        /// </summary>
        public double DisToFloor
        {
            get { return _DisToFloor; }
            set { _DisToFloor = value; }
        }
        /// <summary>
        /// 管道中线标高
        /// </summary>
        public double PipeDisToFloor
        {
            get { return _PipeDisToFloor; }
            set { _PipeDisToFloor = value; }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this._ZgSize = 0;
            this._DisToFloor = 0;
            this._PipeDisToFloor = 0;
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // These tag names must stay identical to the ones read in XMLDecode, or the values are
            // not restored.
            DataPacket.WriteXMLValue(node, "ZgSize", _ZgSize);
            DataPacket.WriteXMLValue(node, "DisToFloor", _DisToFloor);
            DataPacket.WriteXMLValue(node, "PipeDisToFloor", _PipeDisToFloor);
        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "ZgSize", ref _ZgSize);
            DataPacket.ReadXMLValue(node, "DisToFloor", ref _DisToFloor);
            DataPacket.ReadXMLValue(node, "PipeDisToFloor", ref _PipeDisToFloor);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If the source is another kind of DataPacket, only base data is copied and these
            // three sizes keep their values.
            ElmHydrant cop = sou as ElmHydrant;
            if (cop != null)
            {
                this._ZgSize = cop._ZgSize;
                this._DisToFloor = cop._DisToFloor;
                this._PipeDisToFloor = cop._PipeDisToFloor;
            }
        }
        /// <summary>
        /// 存入流中
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // Three doubles follow the base data. LoadFromStream must read the same count in the
            // same order, or every later value read from the stream is misaligned.
            SyteVik.Data.BinSerial.WriteToStream(stream, this._ZgSize);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._DisToFloor);
            SyteVik.Data.BinSerial.WriteToStream(stream, this._PipeDisToFloor);
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // There is no LoadVersion check here, so the stream must hold all three values after
            // the base data.
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._ZgSize);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._DisToFloor);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref this._PipeDisToFloor);
        }
        #endregion
    }
}
