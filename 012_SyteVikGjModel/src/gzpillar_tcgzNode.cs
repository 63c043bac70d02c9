/*
 * Holds the settings for the point where tie bars are pre-embedded in brick masonry: two detail
 * references, M1 and M2, and an anchorage value, Lae1. gzPillar_TNode stores the same three names,
 * but every method here handles them in the order M1, M2, Lae1. The binary layouts of the two
 * classes therefore differ even though their fields match.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    public class gzpillar_tcgzNode : GoujianPara //砖砌体抹预埋拉结筋处 构造方案计算节点集
    {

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
        private string _Lae1;
        /// <summary>
        /// 设置锚固性能
        /// </summary>
        public string Lae1
        {
            get { return _Lae1; }
            set { _Lae1 = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // The order here has no effect; only the serializers depend on field order.
            _M1 = null;
            _M2 = null;
            _Lae1 = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "M1", this._M1);
            DataPacket.WriteXMLValue(node, "M2", this._M2);
            DataPacket.WriteXMLValue(node, "Lae1", this._Lae1);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // The keys are the same strings XMLEncode writes, and the fields are passed by ref so
            // the call can overwrite them.
            DataPacket.ReadXMLValue(node, "M1", ref this._M1);
            DataPacket.ReadXMLValue(node, "M2", ref this._M2);
            DataPacket.ReadXMLValue(node, "Lae1", ref this._Lae1);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Only a gzpillar_tcgzNode source, or a subclass of it, has its three strings copied.
            gzpillar_tcgzNode src = sou as gzpillar_tcgzNode;
            if (src != null)
            {
                this._M1 = src._M1;
                this._M2 = src._M2;
                this._Lae1 = src._Lae1;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, this._M1);
            BinSerial.WriteToStream(stream, this._M2);
            BinSerial.WriteToStream(stream, this._Lae1);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            // Reads M1, M2, then Lae1 after the base part, matching SaveToStream exactly.
            BinSerial.ReadFromStream(stream, ref this._M1);
            BinSerial.ReadFromStream(stream, ref this._M2);
            BinSerial.ReadFromStream(stream, ref this._Lae1);
        }
    }
}
