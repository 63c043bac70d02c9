///
///@file basis_LiangNodeset_knbjmNodeNode.cs
///@brief 定义 basis_LiangNodeset_knbjmNodeNode 数据体类
///

using System.Xml;
using System.IO;
namespace SyteVik.GjModel
{
    /// <summary>
    /// The base class is GoujianPara rather than DataPacket directly. Every override below calls
    /// the base first, so the GoujianPara data precedes these four strings in XML, in copies and in
    /// the binary stream.
    /// </summary>
    public class basis_LiangNodeset_knbjmNodeNode:GoujianPara
    {
        private string _LaeB1;
        private string _LaeB2;
        private string _LaeT1;
        private string _LaeT2;
        /// <summary>
        /// Properties and keys pair up like this: BottomAnchor1 uses "LaeB1", BottomAnchor2
        /// "LaeB2", TopAnchor1 "LaeT1" and TopAnchor2 "LaeT2". Renaming a property leaves saved
        /// data readable, but changing a key does not.
        /// </summary>
        public string BottomAnchor1{get{return _LaeB1;}set{_LaeB1=value;}}
        public string BottomAnchor2{get{return _LaeB2;}set{_LaeB2=value;}}
        public string TopAnchor1{get{return _LaeT1;}set{_LaeT1=value;}}
        public string TopAnchor2{get{return _LaeT2;}set{_LaeT2=value;}}
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            // After the base reset, all four strings become null.
            base.Clear();
            _LaeB1=null;
            _LaeB2=null;
            _LaeT1=null;
            _LaeT2=null;
        }
        /// <summary>
        /// XML 序列化
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            // The keys are written in the order B1, B2, T1, T2, each holding its string as it
            // stands.
            base.XMLEncode(node);
            WriteXMLValue(node,"LaeB1",_LaeB1);
            WriteXMLValue(node,"LaeB2",_LaeB2);
            WriteXMLValue(node,"LaeT1",_LaeT1);
            WriteXMLValue(node,"LaeT2",_LaeT2);
        }
        /// <summary>
        /// XML 反序列化
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // Each string is passed by ref so the reader can overwrite the field.
            ReadXMLValue(node,"LaeB1",ref _LaeB1);
            ReadXMLValue(node,"LaeB2",ref _LaeB2);
            ReadXMLValue(node,"LaeT1",ref _LaeT1);
            ReadXMLValue(node,"LaeT2",ref _LaeT2);
        }
        /// <summary>
        /// 复制
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket type, the as-cast yields null and only the
            // GoujianPara part is copied; the four strings keep their old values.
            basis_LiangNodeset_knbjmNodeNode node=sou as basis_LiangNodeset_knbjmNodeNode;
            if(node!=null)
            {
                // Strings are immutable, so assigning the source's references is a full copy.
                _LaeB1=node._LaeB1;
                _LaeB2=node._LaeB2;
                _LaeT1=node._LaeT1;
                _LaeT2=node._LaeT2;
            }
        }
        /// <summary>
        /// 串行化到二进制流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            // The binary form holds the four strings positionally after the base data: B1, B2, T1,
            // T2.
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream,_LaeB1);
            SyteVik.Data.BinSerial.WriteToStream(stream,_LaeB2);
            SyteVik.Data.BinSerial.WriteToStream(stream,_LaeT1);
            SyteVik.Data.BinSerial.WriteToStream(stream,_LaeT2);
        }
        /// <summary>
        /// 从二进制流反串行化
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            // The reads must follow the same B1, B2, T1, T2 order; reading in any other order
            // would load each value into the wrong field.
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _LaeB1);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _LaeB2);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _LaeT1);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _LaeT2);
        }
    }
}
