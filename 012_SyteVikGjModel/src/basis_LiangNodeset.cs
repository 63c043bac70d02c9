///
///@file basis_LiangNodeset.cs
///@brief 定义 basis_LiangNodeset 数据体类
///

using System.Xml;
using System.IO;
namespace SyteVik.GjModel
{
    /// <summary>
    /// Three nested parameter nodes are grouped here, and every lifecycle operation goes to them in
    /// the fixed order _wsGz, _wwsGz, _knbjmNode, after the base part.
    /// </summary>
    public class basis_LiangNodeset:SyteVik.Data.DataPacket
    {
        /// <summary>
        /// All three nodes are created here because no method below creates them. Each method calls
        /// into them directly or reads into them in place.
        /// </summary>
        public basis_LiangNodeset()
        {
            _wsGz=new basis_LiangNodeset_WsgzNode ();
            _wwsGz=new basis_LiangNodeset_WwsgzNode ();
            _knbjmNode=new basis_LiangNodeset_knbjmNodeNode ();
        }
        private basis_LiangNodeset_WsgzNode _wsGz;
        /// <summary>
        /// The setters replace the nested object. Clear and AssignFrom call methods on these fields
        /// directly, so a null assigned through any of the three setters makes them throw
        /// NullReferenceException.
        /// </summary>
        public basis_LiangNodeset_WsgzNode ShearNodes{get{return _wsGz;}set{_wsGz=value;}}
        private basis_LiangNodeset_WwsgzNode _wwsGz;
        public basis_LiangNodeset_WwsgzNode NonShearNodes{get{return _wwsGz;}set{_wwsGz=value;}}
        private basis_LiangNodeset_knbjmNodeNode _knbjmNode;
        public basis_LiangNodeset_knbjmNodeNode knbjmNode{get{return _knbjmNode;}set{_knbjmNode=value;}}
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _wsGz.Clear();
            _wwsGz.Clear();
            _knbjmNode.Clear();
        }
        /// <summary>
        /// XML 序列化
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The XML keys are the field names without the underscore, not the property names:
            // ShearNodes is stored under "wsGz" and NonShearNodes under "wwsGz".
            WriteXMLValue(node,"wsGz",_wsGz);
            WriteXMLValue(node,"wwsGz",_wwsGz);
            WriteXMLValue(node,"knbjmNode",_knbjmNode);
        }
        /// <summary>
        /// XML 反序列化
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // The nodes are passed by value, so each one is filled in place and references
            // obtained through the properties stay attached.
            ReadXMLValue(node,"wsGz",_wsGz);
            ReadXMLValue(node,"wwsGz",_wwsGz);
            ReadXMLValue(node,"knbjmNode",_knbjmNode);
        }
        /// <summary>
        /// 复制
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket type, the as-cast yields null and only the base part
            // is copied.
            basis_LiangNodeset node=sou as basis_LiangNodeset;
            if(node!=null)
            {
                // Each node copies through its own AssignFrom, so this instance never shares
                // nested objects with the source.
                _wsGz.AssignFrom(node._wsGz);
                _wwsGz.AssignFrom(node._wwsGz);
                _knbjmNode.AssignFrom(node._knbjmNode);
            }
        }
        /// <summary>
        /// 串行化到二进制流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // The binary form is positional: base data, then the three nodes in this order.
            // LoadFromStream reads them back in the same sequence, and reordering either side
            // feeds one node's bytes to another.
            SyteVik.Data.BinSerial.WriteToStream(stream,_wsGz);
            SyteVik.Data.BinSerial.WriteToStream(stream,_wwsGz);
            SyteVik.Data.BinSerial.WriteToStream(stream,_knbjmNode);
        }
        /// <summary>
        /// 从二进制流反串行化
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_wsGz);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_wwsGz);
            SyteVik.Data.BinSerial.ReadFromStream(stream,_knbjmNode);
        }
    }
}
