///
///@file basis_HntTJCalcSet.cs
///@brief 定义 basis_HntTJCalcSet 数据体类
///

using System.Xml;
using System.IO;
namespace SyteVik.GjModel
{
    public class basis_HntTJCalcSet:SyteVik.Data.DataPacket
    {
        private string _mdjBzfs;
        private string _gjqbjl;
        /// <summary>
        /// The public names differ from the stored keys: CalcMode is written and read under
        /// "mdjBzfs" and BarType under "gjqbjl". Renaming a property leaves saved XML compatible,
        /// but changing a key string does not.
        /// </summary>
        public string CalcMode{get{return _mdjBzfs;}set{_mdjBzfs=value;}}
        public string BarType{get{return _gjqbjl;}set{_gjqbjl=value;}}
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            // The base part is reset first, then both strings go to null rather than to any
            // default text.
            base.Clear();
            _mdjBzfs=null;
            _gjqbjl=null;
        }
        /// <summary>
        /// XML 序列化
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node,"mdjBzfs",_mdjBzfs);
            WriteXMLValue(node,"gjqbjl",_gjqbjl);
        }
        /// <summary>
        /// XML 反序列化
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node,"mdjBzfs",ref _mdjBzfs);
            ReadXMLValue(node,"gjqbjl",ref _gjqbjl);
        }
        /// <summary>
        /// 复制
        /// </summary>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is some other DataPacket type, the as-cast yields null and only the base part
            // is copied, so both strings keep their old values.
            basis_HntTJCalcSet node=sou as basis_HntTJCalcSet;
            if(node!=null)
            {
                // Strings are immutable, so sharing the source's references is enough to copy
                // them.
                _mdjBzfs=node._mdjBzfs;
                _gjqbjl=node._gjqbjl;
            }
        }
        /// <summary>
        /// 串行化到二进制流
        /// </summary>
        public override void SaveToStream(System.IO.Stream stream)
        {
            // The binary form is positional with no keys: base data, then _mdjBzfs, then _gjqbjl.
            // LoadFromStream reads in exactly this order, and swapping either side misreads the
            // fields.
            base.SaveToStream(stream);
            SyteVik.Data.BinSerial.WriteToStream(stream,_mdjBzfs);
            SyteVik.Data.BinSerial.WriteToStream(stream,_gjqbjl);
        }
        /// <summary>
        /// 从二进制流反串行化
        /// </summary>
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _mdjBzfs);
            SyteVik.Data.BinSerial.ReadFromStream(stream,ref _gjqbjl);
        }
    }
}
