///
///@file basis_HntTJNodeSet.cs
///@brief 定义 basis_HntTJNodeSet 数据体类
///

using System.Xml;
using System.IO;
namespace SyteVik.GjModel
{
    public class basis_HntTJNodeSet : SyteVik.Data.DataPacket
    {
        /// <summary>
        /// The nested node is created up front because Clear, XMLDecode, AssignFrom and
        /// LoadFromStream all call into _mdjxx and never create it themselves.
        /// </summary>
        public basis_HntTJNodeSet()
        {
            _mdjxx=new basis_FaXing_FJ_MdjxxNode (  );
        }
        private basis_FaXing_FJ_MdjxxNode _mdjxx;
        /// <summary>
        /// The setter replaces the nested object outright. Clear and AssignFrom call methods on
        /// _mdjxx directly, so assigning null here makes them throw NullReferenceException.
        /// </summary>
        public basis_FaXing_FJ_MdjxxNode NodeModel{get{return _mdjxx;}set{_mdjxx=value;}}
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _mdjxx.Clear();
        }
        /// <summary>
        /// XML 序列化
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node,"mdjxx",_mdjxx);
        }
        /// <summary>
        /// XML 反序列化
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // _mdjxx is passed by value, so this call can only fill the existing object; the field
            // keeps pointing at the same instance that NodeModel returns.
            ReadXMLValue(node,"mdjxx",_mdjxx);
        }
        /// <summary>
        /// 复制
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            basis_HntTJNodeSet node=sou as basis_HntTJNodeSet;
            if(node!=null)
            {
                // The nested node copies through its own AssignFrom instead of taking the source's
                // reference, so each holder keeps its own nested object.
                _mdjxx.AssignFrom(node._mdjxx);
            }
        }
        /// <summary>
        /// 串行化到二进制流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream,_mdjxx);
        }
        /// <summary>
        /// 从二进制流反串行化
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            // The read order matches SaveToStream: base data first, then the nested node.
            SyteVik.Data.BinSerial.ReadFromStream(stream,_mdjxx);
        }
    }
}
