/*
 * Holds the ground-floor door-opening node settings: an anchorage value Lae1 and a detail
 * reference M2, with no M1, unlike the T-shaped node. Every override processes the GoujianPara
 * part first, then Lae1 before M2.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    public class gzpillar_dcmg : GoujianPara  //底层门洞 构造方案计算节点集
    {
        private string _Lae1;
        /// <summary>
        /// A点设置锚固性能
        /// </summary>
        public string Lae1
        {
            get { return _Lae1; }
            set { _Lae1 = value; }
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

        public override void Clear()
        {
            base.Clear();
            _Lae1 = null;
            _M2 = null;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "Lae1", this._Lae1);
            DataPacket.WriteXMLValue(node, "M2", this._M2);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            // Passed by ref so the string fields themselves are replaced by the stored values.
            DataPacket.ReadXMLValue(node, "Lae1", ref this._Lae1);
            DataPacket.ReadXMLValue(node, "M2", ref this._M2);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // Copying from any other GoujianPara type copies only the base part and leaves Lae1
            // and M2 as they were.
            gzpillar_dcmg src = sou as gzpillar_dcmg;
            if (src != null)
            {
                this._Lae1 = src._Lae1;
                this._M2 = src._M2;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);

            // LoadFromStream reads Lae1 then M2 in this same order; both lists must change
            // together.
            BinSerial.WriteToStream(stream, this._Lae1);
            BinSerial.WriteToStream(stream, this._M2);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            BinSerial.ReadFromStream(stream, ref this._Lae1);
            BinSerial.ReadFromStream(stream, ref this._M2);
        }
    }
}
