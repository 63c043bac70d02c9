/*
 * Groups five nested setting objects into one data packet and passes every packet operation on to
 * each of them in a fixed order, after the base class step. The constructor creates all five. The
 * other methods work on those instances in place rather than replacing them, so a reference taken
 * from a getter still shows current values after a load or AssignFrom.
 */
using System.IO;
using System.Xml;

using SyteVik.Data;

namespace SyteVik.GjModel
{
    // 梁节点计算设置
    public class GjNodeSetL : DataPacket
    {
        Liang_TLgjbzfsNode _XlGjsStryle;
        Liang_xlyangjwzzNode _Xl1jwzzNode;
        Liang_xlyinjwzzNode _Xl0jwzzNode;
        Liang_spzlNode _SpzlNode;
        Liang_sxzlNode _BendingMomentNode;

        /// <summary>
        /// All five objects must exist from construction on, because Clear and AssignFrom call
        /// methods on them directly, and a setter given null would make those calls throw.
        /// </summary>
        public GjNodeSetL()  // 构造函数
        {
            _XlGjsStryle = new Liang_TLgjbzfsNode();
            _Xl1jwzzNode = new Liang_xlyangjwzzNode();
            _Xl0jwzzNode = new Liang_xlyinjwzzNode();
            _SpzlNode = new Liang_spzlNode();
            _BendingMomentNode = new Liang_sxzlNode();
        }
        public Liang_TLgjbzfsNode XlGjsStryle
        {
            get { return _XlGjsStryle; }
            set { _XlGjsStryle = value; }
        }
        public Liang_xlyangjwzzNode Xl1jwzzNode
        {
            get { return _Xl1jwzzNode; }
            set { _Xl1jwzzNode = value; }
        }
        public Liang_xlyinjwzzNode Xl0jwzzNode
        {
            get { return _Xl0jwzzNode; }
            set { _Xl0jwzzNode = value; }
        }
        public Liang_spzlNode SpzlNode
        {
            get { return _SpzlNode; }
            set { _SpzlNode = value; }
        }
        public Liang_sxzlNode BendingMomentNode
        {
            get { return _BendingMomentNode; }
            set { _BendingMomentNode = value; }
        }
        public override void Clear()
        {
            base.Clear();
            _XlGjsStryle.Clear();
            _Xl1jwzzNode.Clear();
            _Xl0jwzzNode.Clear();
            _SpzlNode.Clear();
            _BendingMomentNode.Clear();
        }
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "XlGjsStryle", _XlGjsStryle);
            WriteXMLValue(node, "Xl1jwzzNode", _Xl1jwzzNode);
            WriteXMLValue(node, "Xl0jwzzNode", _Xl0jwzzNode);
            WriteXMLValue(node, "SpzlNode", _SpzlNode);
            // The bending-moment object is stored under the key SxzlNode, not under its property
            // name, and XMLDecode uses the same key, so both must change together.
            WriteXMLValue(node, "SxzlNode", _BendingMomentNode);
        }
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "XlGjsStryle", _XlGjsStryle);
            ReadXMLValue(node, "Xl1jwzzNode", _Xl1jwzzNode);
            ReadXMLValue(node, "Xl0jwzzNode", _Xl0jwzzNode);
            ReadXMLValue(node, "SpzlNode", _SpzlNode);
            ReadXMLValue(node, "SxzlNode", _BendingMomentNode);
        }
        /// <summary>
        /// Copies into the existing nested objects instead of taking over the source's instances,
        /// so this packet never shares them with the source. A source of another type leaves them
        /// untouched.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            GjNodeSetL s = sou as GjNodeSetL;
            if (s != null)
            {
                _XlGjsStryle.AssignFrom(s._XlGjsStryle);
                _Xl1jwzzNode.AssignFrom(s._Xl1jwzzNode);
                _Xl0jwzzNode.AssignFrom(s._Xl0jwzzNode);
                _SpzlNode.AssignFrom(s._SpzlNode);
                _BendingMomentNode.AssignFrom(s._BendingMomentNode);
            }
        }
        /// <summary>
        /// The nested objects go into the stream one after another with no keys, so LoadFromStream
        /// must read them in exactly this order.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _XlGjsStryle);
            BinSerial.WriteToStream(stream, _Xl1jwzzNode);
            BinSerial.WriteToStream(stream, _Xl0jwzzNode);
            BinSerial.WriteToStream(stream, _SpzlNode);
            BinSerial.WriteToStream(stream, _BendingMomentNode);
        }
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _XlGjsStryle);
            BinSerial.ReadFromStream(stream, _Xl1jwzzNode);
            BinSerial.ReadFromStream(stream, _Xl0jwzzNode);
            BinSerial.ReadFromStream(stream, _SpzlNode);
            BinSerial.ReadFromStream(stream, _BendingMomentNode);
        }

    }
}
