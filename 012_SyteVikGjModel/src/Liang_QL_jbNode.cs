/*
 * Adds two strings to GoujianPara, stored in XML as "Lae" and "Wzcd", and handles them after the
 * base class when clearing, copying and streaming.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 梁 普通节点详细情况
    /// </summary>
    public class Liang_QL_jbNode : GoujianPara
    {
        private string _Length;
        private string _Position;

        /// <summary>
        /// Lae
        /// </summary>
        public string Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public override void Clear()
        {
            base.Clear();
            // Both strings go back to null rather than to empty text.
            this._Length = null;
            this._Position = null;
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            // The Position property is written under "Wzcd", not under its own name; XMLDecode
            // reads the same two tags.
            DataPacket.WriteXMLValue(node, "Lae", this._Length);
            DataPacket.WriteXMLValue(node, "Wzcd", this._Position);
        }

        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "Lae", ref _Length);
            DataPacket.ReadXMLValue(node, "Wzcd", ref _Position);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A sou of another type gives null here, so only GoujianPara data is copied and both
            // strings stay unchanged.
            Liang_QL_jbNode s = sou as Liang_QL_jbNode;
            if (s != null)
            {
                this._Length = s._Length;
                this._Position = s._Position;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // Length is written before Position and read back in that order by LoadFromStream; the
            // pair follows all of the base data in the stream.
            BinSerial.WriteToStream(stream, this._Length);
            BinSerial.WriteToStream(stream, this._Position);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _Length);
            BinSerial.ReadFromStream(stream, ref _Position);
        }
    }
}
