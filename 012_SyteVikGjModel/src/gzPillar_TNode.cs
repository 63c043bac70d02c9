/*
 * Holds the T-shaped constructional-column node settings: one anchorage value and two
 * detail-drawing references, all strings. Each override handles the GoujianPara part first, then
 * Lae1, M1 and M2 in that order. That order is the same for reset, copy, XML keys and binary
 * layout.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    public class gzPillar_TNode : GoujianPara // 构造柱T型节点 构造方案计算节点集
    {
        private string _Lae1;
        /// <summary>
        /// A处设置锚固性能
        /// </summary>
        public string Lae1
        {
            get { return _Lae1; }
            set { _Lae1 = value; }
        }
        private string _M1;
        /// <summary>
        /// M1处构造详图
        /// </summary>
        public string M1
        {
            get { return _M1; }
            set { _M1 = value; }
        }
        private string _M2;
        /// <summary>
        /// M2处构造详图
        /// </summary>
        public string M2
        {
            get { return _M2; }
            set { _M2 = value; }
        }

        /// <summary>
        /// Null is the same state a new instance starts in, since the class has no constructor that
        /// sets these fields.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Lae1 = null;
            _M1 = null;
            _M2 = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "Lae1", this._Lae1);
            DataPacket.WriteXMLValue(node, "M1", this._M1);
            DataPacket.WriteXMLValue(node, "M2", this._M2);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // The keys match those in XMLEncode, and the fields are passed by ref so the call can
            // replace them.
            DataPacket.ReadXMLValue(node, "Lae1", ref this._Lae1);
            DataPacket.ReadXMLValue(node, "M1", ref this._M1);
            DataPacket.ReadXMLValue(node, "M2", ref this._M2);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // A source of another type leaves these three fields unchanged; only the base part is
            // copied.
            gzPillar_TNode src = sou as gzPillar_TNode;
            if (src != null)
            {
                this._Lae1 = src._Lae1;
                this._M1 = src._M1;
                this._M2 = src._M2;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, this._Lae1);
            BinSerial.WriteToStream(stream, this._M1);
            BinSerial.WriteToStream(stream, this._M2);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            // Same order as SaveToStream after the base part, so Lae1 is read first and M2 last.
            BinSerial.ReadFromStream(stream, ref this._Lae1);
            BinSerial.ReadFromStream(stream, ref this._M1);
            BinSerial.ReadFromStream(stream, ref this._M2);
        }
    }
}
