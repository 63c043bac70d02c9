/*
 * Groups six node objects, one of each of six types, into one DataPacket. The constructor creates
 * all six, and Clear, AssignFrom, the XML methods and the stream methods then pass each call on to
 * them in place, always in the order jb, yx, yz, ym, yl, zj. The set adds no values of its own, so
 * its stored form is the base data followed by the six nodes.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 梁，钢筋节点计算的集合
    /// </summary>
    public class Liang_QLNodeSet : DataPacket
    {
        /// <summary>
        /// Set by the constructor; every method below calls members on these fields directly, so a
        /// setter must not assign null.
        /// </summary>
        private Liang_QL_jbNode _jbNode;
        private Liang_QL_yxNode _yxNode;
        private Liang_QL_yzNode _yzNode;
        private liang_QL_ymNode _ymNode;
        private liang_QL_ylNode _ylNode;
        private liang_QL_zjNode _zjNode;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Liang_QLNodeSet()
        {
            // All six are created up front so that Clear, XMLDecode, AssignFrom and LoadFromStream
            // can work on existing nodes instead of creating them.
            _jbNode = new Liang_QL_jbNode();
            _yxNode = new Liang_QL_yxNode();
            _yzNode = new Liang_QL_yzNode();
            _ymNode = new liang_QL_ymNode();
            _ylNode = new liang_QL_ylNode();
            _zjNode = new liang_QL_zjNode();
        }

        /// <summary>
        /// 基本节点
        /// </summary>
        public Liang_QL_jbNode jbNode
        {
            get { return _jbNode; }
            set { _jbNode = value; }
        }

        /// <summary>
        /// 边柱节点
        /// </summary>
        public Liang_QL_yxNode yxNode
        {
            get { return _yxNode; }
            set { _yxNode = value; }
        }

        /// <summary>
        /// 边柱节点
        /// </summary>
        public Liang_QL_yzNode yzNode
        {
            get { return _yzNode; }
            set { _yzNode = value; }
        }

        /// <summary>
        /// 暗梁节点
        /// </summary>
        public liang_QL_ymNode ymNode
        {
            get { return _ymNode; }
            set { _ymNode = value; }
        }

        /// <summary>
        /// 端墙节点
        /// </summary>
        public liang_QL_ylNode ylNode
        {
            get { return _ylNode; }
            set { _ylNode = value; }
        }

        /// <summary>
        /// 中间节点
        /// </summary>
        public liang_QL_zjNode zjNode
        {
            get { return _zjNode; }
            set { _zjNode = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Each node clears itself and the set keeps the same six instances, so a node
            // reference taken earlier still points into the set afterwards.
            this._jbNode.Clear();
            this._yxNode.Clear();
            this._yzNode.Clear();
            this._ymNode.Clear();
            this._ylNode.Clear();
            this._zjNode.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // Each node gets its own tag named after its field, and XMLDecode looks up the same
            // six tags.
            DataPacket.WriteXMLValue(node, "jbNode", this._jbNode);
            DataPacket.WriteXMLValue(node, "yxNode", this._yxNode);
            DataPacket.WriteXMLValue(node, "yzNode", this._yzNode);
            DataPacket.WriteXMLValue(node, "ymNode", this._ymNode);
            DataPacket.WriteXMLValue(node, "ylNode", this._ylNode);
            DataPacket.WriteXMLValue(node, "zjNode", this._zjNode);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            // Nodes are passed without ref, so the reader fills the existing instances and never
            // replaces them.
            DataPacket.ReadXMLValue(node, "jbNode", _jbNode);
            DataPacket.ReadXMLValue(node, "yxNode", _yxNode);
            DataPacket.ReadXMLValue(node, "yzNode", _yzNode);
            DataPacket.ReadXMLValue(node, "ymNode", _ymNode);
            DataPacket.ReadXMLValue(node, "ylNode", _ylNode);
            DataPacket.ReadXMLValue(node, "zjNode", _zjNode);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Liang_QLNodeSet s = sou as Liang_QLNodeSet;
            if (s != null)
            {
                // Each node copies from its counterpart, so this set keeps its own instances
                // rather than sharing the source's; a sou of another type leaves all six
                // untouched.
                _jbNode.AssignFrom(s._jbNode);
                _yxNode.AssignFrom(s._yxNode);
                _yzNode.AssignFrom(s._yzNode);
                _ymNode.AssignFrom(s._ymNode);
                _ylNode.AssignFrom(s._ylNode);
                _zjNode.AssignFrom(s._zjNode);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // The six nodes are written one after another with nothing written between them here,
            // so LoadFromStream must read them in exactly this order.
            BinSerial.WriteToStream(stream, this._jbNode);
            BinSerial.WriteToStream(stream, this._yxNode);
            BinSerial.WriteToStream(stream, this._yzNode);
            BinSerial.WriteToStream(stream, this._ymNode);
            BinSerial.WriteToStream(stream, this._ylNode);
            BinSerial.WriteToStream(stream, this._zjNode);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            // The reads mirror SaveToStream; a new node must be added at the same position here,
            // in SaveToStream and in both XML methods.
            BinSerial.ReadFromStream(stream, _jbNode);
            BinSerial.ReadFromStream(stream, _yxNode);
            BinSerial.ReadFromStream(stream, _yzNode);
            BinSerial.ReadFromStream(stream, _ymNode);
            BinSerial.ReadFromStream(stream, _ylNode);
            BinSerial.ReadFromStream(stream, _zjNode);
        }
    }
}
