/*
 * Adds three text values and an in-bridge flag to a pipe element. It also gives the pipe's start
 * and end as 3D points built from the inner entity's plan points and the StartHi and EndHi
 * inherited from the base class. Clear, XMLEncode/XMLDecode, AssignFrom and
 * SaveToStream/LoadFromStream each call the base version first. They then handle the four values
 * in the order PipeBh, PgInfo, PxGs, InBrige.
 */
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 电力材料类
    /// </summary>
    public class ElmEltPipe:ElmPipeBase
    {
        private string _PipeBh;
        /// <summary>
        /// 管材类别
        /// </summary>
        public string PipeBh
        {
            get { return _PipeBh; }
            set { _PipeBh = value; }
        }
        private string _PgInfo;
        /// <summary>
        /// 敷设方式
        /// </summary>
        public string PgInfo
        {
            get { return _PgInfo; }
            set { _PgInfo = value; }
        }
        /// <summary>
        /// Kept as text rather than a number; Clear sets it to null, like the other two strings.
        /// </summary>
        private string _PxGs;
        /// <summary>
        /// 排列个数
        /// </summary>
        public string PxGs
        {
            get { return _PxGs; }
            set { _PxGs = value; }
        }
        /// <summary>
        /// Plain flag with no logic attached in this class; it is false after Clear.
        /// </summary>
        private bool _InBrige;
        /// <summary>
        /// 是否桥内
        /// </summary>
        public bool InBrige
        {
            get { return _InBrige; }
            set { _InBrige = value; }
        }
        /// <summary>
        /// 清除
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _PipeBh = null;
            _PgInfo = null;
            _PxGs = null;
            _InBrige = false;
        }
        /// <summary>
        /// Xml编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // These tag names must match the names XMLDecode reads, or the values are not
            // restored.
            DataPacket.WriteXMLValue(node, "PipeBh", _PipeBh);
            DataPacket.WriteXMLValue(node, "PgInfo", _PgInfo);
            DataPacket.WriteXMLValue(node, "PxGs", _PxGs);
            DataPacket.WriteXMLValue(node, "InBrige", _InBrige);
        }
        /// <summary>
        /// Xml解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "PipeBh", ref _PipeBh);
            DataPacket.ReadXMLValue(node, "PgInfo", ref _PgInfo);
            DataPacket.ReadXMLValue(node, "PxGs", ref _PxGs);
            DataPacket.ReadXMLValue(node, "InBrige", ref _InBrige);
        }
        /// <summary>
        /// 内容分配
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source of any other DataPacket type copies only the base data and leaves all four
            // values unchanged.
            ElmEltPipe cop = sou as ElmEltPipe;
            if (cop != null)
            {
                _PipeBh = cop._PipeBh;
                _PgInfo = cop._PgInfo;
                _PxGs = cop._PxGs;
                _InBrige=cop._InBrige;
            }
        }
        /// <summary>
        /// 存入流
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // The four values are written after the base data in this order. LoadFromStream reads
            // them back in the same order, so both methods must change together.
            BinSerial.WriteToStream(stream, this._PipeBh);
            BinSerial.WriteToStream(stream, this._PgInfo);
            BinSerial.WriteToStream(stream, this._PxGs);
            BinSerial.WriteToStream(stream, this._InBrige);
        }
        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref this._PipeBh);
            BinSerial.ReadFromStream(stream, ref this._PgInfo);
            BinSerial.ReadFromStream(stream, ref this._PxGs);
            BinSerial.ReadFromStream(stream, ref this._InBrige);
        }
        /// <summary>
        /// 取得起点位置坐标
        /// </summary>
        /// <returns></returns>
        public Point3D GetStartPoint3D()
        {
            SyteVik.Graph.Point2D p = this.InnerEntity.GetEntityStartPoint();
            // The constructor sets Z to 0 and the initializer then replaces it with StartHi. A
            // start at (5, 8) with StartHi 2 gives (5, 8, 2).
            return new Point3D(p.X, p.Y, 0) { Z = this.StartHi };
        }
        /// <summary>
        /// 取得终点位置坐标
        /// </summary>
        /// <returns></returns>
        public Point3D GetEndPoint3D()
        {
            SyteVik.Graph.Point2D p = this.InnerEntity.GetEntityEndPoint();
            // Works the same way for the end point, with EndHi as Z.
            return new Point3D(p.X, p.Y, 0) { Z = this.EndHi };
        }
    }
}
