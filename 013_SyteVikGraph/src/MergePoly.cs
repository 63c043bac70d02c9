/*
 * A Poly that also carries a collection of inner polygons. The collection is created once in the
 * constructor. Afterwards it is cleared, filled by AssignFrom and read from XML or a stream in
 * place, always after the base Poly data. Writing uses the same order.
 */
using SyteVik.Data;
using System.IO;
using System.Xml;

namespace SyteVik.Graph
{
    /// <summary>
    /// Poly合并闭合多边形
    /// 作用：1.针对内部交叉Poly进行合并形成边界。2.可以针对内部错误轮廓进行清洗。
    /// 图形输出填充以全部边界
    /// </summary>
    public class MergePoly : Poly
    {
        private EntityCollection _InnerPolys;

        public MergePoly() { _InnerPolys=new EntityCollection(); }

        /// <summary>
        /// 组成此区概念的多边形集合
        /// </summary>
        public EntityCollection InnerPolys
        {
            get { return _InnerPolys; }
            // Clear, AssignFrom and the serializers all call into this collection directly, so it
            // must not be set to null.
            set { _InnerPolys = value; }
        }

        public override void Clear()
        {
            base.Clear();
            _InnerPolys.Clear();
        }

        //数据编码到XML节点
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "InnerPolys", _InnerPolys);
        }

        //XML节点中解码数据
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "InnerPolys", _InnerPolys);
        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            MergePoly s = sou as MergePoly;
            if (s != null)
            {
                // Fills this instance's own collection from the source's instead of taking the
                // source's reference.
                _InnerPolys.AssignFrom(s._InnerPolys);
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _InnerPolys);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // The collection is passed without ref or out, so it is read into the existing
            // instance, which must already exist.
            BinSerial.ReadFromStream(stream, _InnerPolys);
        }
    }
}
