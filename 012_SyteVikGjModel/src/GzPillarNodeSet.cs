/*
 * Groups four child packets, one for each constructional-column node case: T-shaped, non-T,
 * ground-floor door opening, and the tie-bar embedding point. It carries them through the
 * DataPacket life cycle as one unit. The constructor creates every child. Each override first runs
 * the base step, then forwards the same call to the children in the fixed order TNode, NotTNode,
 * dcMg, tcgz. XML stores each child under its own key, while the binary form relies on the write
 * order and the read order staying identical.
 */
using System.IO;
using SyteVik.Data;
using System.Xml;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 构造柱构造方案计算节点集
    /// </summary>
    public class GzPillarNodeSet : SyteVik.Data.DataPacket
    {
        private GjModel.gzPillar_TNode _TNode;
        /// <summary>
        /// 构造柱T型节点
        /// </summary>
        public GjModel.gzPillar_TNode TNode
        {
            get { return _TNode; }
            set { _TNode = value; }
        }
        private gzpillar_NotTNode _NotTNode;
        /// <summary>
        /// 非T形节点
        /// </summary>
        public gzpillar_NotTNode NotTNode
        {
            get { return _NotTNode; }
            set { _NotTNode = value; }
        }
        private gzpillar_dcmg _dcMg;
        /// <summary>
        /// 底层门洞
        /// </summary>
        public gzpillar_dcmg dcMg
        {
            get { return _dcMg; }
            set { _dcMg = value; }
        }
        private gzpillar_tcgzNode _tcgz;
        /// <summary>
        /// 砖砌体抹预埋拉结筋处
        /// </summary>     
        public gzpillar_tcgzNode tcgz
        {
            get { return _tcgz; }
            set { _tcgz = value; }
        }

        /// <summary>
        /// Every child must exist before Clear, AssignFrom or either serializer runs, because those
        /// methods call into the children without a null check. A replacement assigned through a
        /// property must likewise be a non-null instance.
        /// </summary>
        public GzPillarNodeSet()
        {
            _TNode = new GjModel.gzPillar_TNode();
            // gzpillar_NotTNode declares no members of its own, so this entry carries only what
            // GoujianPara stores.
            _NotTNode = new GjModel.gzpillar_NotTNode();
            _dcMg = new GjModel.gzpillar_dcmg();
            _tcgz = new GjModel.gzpillar_tcgzNode();
        }


        public override void Clear()
        {
            base.Clear();
            _TNode.Clear();
            _NotTNode.Clear();
            _dcMg.Clear();
            _tcgz.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);

            DataPacket.WriteXMLValue(node, "TNode", this._TNode);
            DataPacket.WriteXMLValue(node, "NotTNode", this._NotTNode);
            DataPacket.WriteXMLValue(node, "dcMg", this._dcMg);
            DataPacket.WriteXMLValue(node, "tcgz", this._tcgz);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);

            DataPacket.ReadXMLValue(node, "TNode", this._TNode);
            DataPacket.ReadXMLValue(node, "NotTNode", this._NotTNode);
            DataPacket.ReadXMLValue(node, "dcMg", this._dcMg);
            DataPacket.ReadXMLValue(node, "tcgz", this._tcgz);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);

            // A source of any other DataPacket type has only its base part copied. Children are
            // filled in place, so this object keeps its own child instances instead of sharing the
            // source's.
            GzPillarNodeSet src = sou as GzPillarNodeSet;
            if (src != null)
            {
                this._TNode.AssignFrom(src._TNode);
                this._NotTNode.AssignFrom(src._NotTNode);
                this._dcMg.AssignFrom(src._dcMg);
                this._tcgz.AssignFrom(src._tcgz);
                
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);

            BinSerial.WriteToStream(stream, this._TNode);
            BinSerial.WriteToStream(stream, this._NotTNode);
            BinSerial.WriteToStream(stream, this._dcMg);
            BinSerial.WriteToStream(stream, this._tcgz);

        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);

            // Reads back, after the base part, in exactly the order SaveToStream wrote. Reordering
            // either list on its own misaligns every later child.
            BinSerial.ReadFromStream(stream, this._TNode);
            BinSerial.ReadFromStream(stream, this._NotTNode);
            BinSerial.ReadFromStream(stream, this._dcMg);
            BinSerial.ReadFromStream(stream, this._tcgz);

        }
    }
}
