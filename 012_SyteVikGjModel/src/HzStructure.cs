/*
 * Extends GrpElement with one GjHzZLList and carries it through clearing, XML encode and decode,
 * copying, and binary save and load, in each case after the base class has handled its own part.
 */
using SyteVik.Data;

namespace SyteVik.GjModel {
    /// <summary>
    /// 楼层构件汇总对象
    /// </summary>
    public class HzStructure : GrpElement
    {
        /// <summary>
        /// Created in the constructor; the methods below work on this instance in place, so it must
        /// not be null.
        /// </summary>
        private GjHzZLList _HzItems;

        /// <summary>
        /// 构造函数
        /// </summary>
        public HzStructure()
        {
            _HzItems = new GjHzZLList();
        }

        /// <summary>
        /// 汇总重量
        /// </summary>
        public GjHzZLList HzItems
        {
            // The setter swaps the instance that Clear, XMLDecode, AssignFrom and LoadFromStream
            // later fill; assigning null would make those calls throw.
            get { return _HzItems; } set { _HzItems = value; }
        }

        public override void Clear() {
            base.Clear();
            _HzItems.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node) {
            base.XMLEncode(node);
            // Stored under the tag "HzZL"; XMLDecode reads the same tag, so both strings must
            // change together.
            DataPacket.WriteXMLValue(node, "HzZL", this._HzItems);
        }

        public override void XMLDecode(System.Xml.XmlNode node) {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "HzZL", _HzItems);
        }

        public override void AssignFrom(DataPacket sou) {
            base.AssignFrom(sou);
            HzStructure s = sou as HzStructure;
            if (s != null) {
                // The contents are copied into this object's own list rather than taking over the
                // source's list; if sou is not an HzStructure, only the base part is copied.
                this._HzItems.AssignFrom(s._HzItems);
            }
        }

        public override void SaveToStream(System.IO.Stream stream) {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, this._HzItems);
        }

        public override void LoadFromStream(System.IO.Stream stream) {
            base.LoadFromStream(stream);
            // Read after the base data, in the same position SaveToStream writes it, so the two
            // methods must keep the same order.
            BinSerial.ReadFromStream(stream, _HzItems);
        }
    }
}
