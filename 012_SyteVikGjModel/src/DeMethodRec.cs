/*
 * Holds one record of nine values (six strings, a double, a further string and a bool) on top of
 * the fields of SyteVik.Data.AdvStrRec. It moves them between memory, XML nodes, another record
 * and a binary stream. Every override hands control to the base class first and only then handles
 * its own fields, so the base portion always comes first in a node or stream. SaveToStream and
 * LoadFromStream write no field names and must visit the fields in the same order, while XMLEncode
 * and XMLDecode pair fields by key. Clear returns every field to its type default.
 */
using System.IO;
using System.Xml;
namespace SyteVik.GjModel
{
    /// <summary>
    /// 定额记录
    /// </summary>
    public class DeMethodRec : SyteVik.Data.AdvStrRec
    {
        /// <summary>
        /// 定额号
        /// </summary>
        private string _Code;
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 基价单位
        /// </summary>
        private string _BasicUnit;
        public string BasicUnit
        {
            get { return _BasicUnit; }
            set { _BasicUnit = value; }
        }

        /// <summary>
        /// 定额计算式
        /// </summary>
        private string _Expr;
        public string Expr
        {
            get { return _Expr; }
            set { _Expr = value; }
        }

        /// <summary>
        /// 计算说明
        /// </summary>
        private string _Instruction;
        public string Instruction
        {
            get { return _Instruction; }
            set { _Instruction = value; }
        }

        /// <summary>
        /// 变更记录
        /// </summary>
        private string _Change;
        public string Change
        {
            get { return _Change; }
            set { _Change = value; }
        }

        /// <summary>
        /// 工程量
        /// </summary>
        private double _Gcl;
        /// <summary>
        /// Unlike its string neighbours this is a double, so every serializer call for it resolves
        /// to the double overload; changing its type changes what is written and read.
        /// </summary>
        public double Gcl
        {
            get { return _Gcl; }
            set {  _Gcl=value; }
        }

        /// <summary>
        /// 工程量计算式
        /// </summary>
        private string _GclJss;
        public string GclJss
        {
            get { return _GclJss; }
            set { _GclJss = value; }
        }

        /// <summary>
        /// 措施项目
        /// </summary>
        private bool _IsCSXM;
        public bool IsCSXM
        {
            get { return _IsCSXM; }
            set { _IsCSXM = value; }
        }

        #region 记录集方法
        /// <summary>
        /// 清空记录
        /// </summary>
        public override void Clear() {
            // The inherited fields are reset before this class's own. Afterwards each field holds
            // the default of its type (null, 0 or false), the same values a new instance starts
            // with, since no field has an initializer.
            base.Clear();

            _Code=null;
            _Name=null;
            _BasicUnit=null;
            _Expr=null;
            _Instruction=null;
            _Change=null;
            _Gcl=0;
            _GclJss=null;
            _IsCSXM=false;
        }

        /// <summary>
        /// XML节点编码
        /// </summary>
        /// <param name="node">目标节点</param>
        public override void XMLEncode(XmlNode node)
        {
            // The base writes its values into the node first, then the nine keys below are added.
            // Each key must be spelled exactly as in XMLDecode, or that value will not be found
            // when the node is read back.
            base.XMLEncode(node);

            SyteVik.Data.DataPacket.WriteXMLValue(node,"Code", _Code);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"Name",_Name);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"BasicUnit", _BasicUnit);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Expr", _Expr);
            SyteVik.Data.DataPacket.WriteXMLValue(node, "Instruction", _Instruction);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"Change", _Change);
            // _Gcl and _IsCSXM are a double and a bool, so C# overload resolution picks the
            // WriteXMLValue overload for those static types rather than the string one.
            SyteVik.Data.DataPacket.WriteXMLValue(node,"Gcl",_Gcl);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"GclJss",_GclJss);
            SyteVik.Data.DataPacket.WriteXMLValue(node,"IsCSXM",_IsCSXM);
        }

        /// <summary>
        /// XML节点解码
        /// </summary>
        /// <param name="node">来源节点</param>
        public override void XMLDecode(XmlNode node)
        {
            // Each value is read back into its field through a ref argument, using the same keys
            // as XMLEncode. Nothing here clears the fields first, so a field the read does not
            // assign keeps whatever it held before.
            base.XMLDecode(node);

            SyteVik.Data.DataPacket.ReadXMLValue(node,"Code",ref _Code);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"Name",ref _Name);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"BasicUnit", ref _BasicUnit);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Expr", ref _Expr);
            SyteVik.Data.DataPacket.ReadXMLValue(node, "Instruction", ref _Instruction);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"Change", ref _Change);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"Gcl",ref _Gcl);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"GclJss",ref _GclJss);
            SyteVik.Data.DataPacket.ReadXMLValue(node,"IsCSXM",ref _IsCSXM);
        }

        /// <summary>
        /// 从来源数据包拷贝本数据包
        /// </summary>
        /// <param name="sou">来源数据包</param>
        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            // The base fields are copied whatever the runtime type of sou is.
            base.AssignFrom(sou);

            // The as-cast yields null when sou is not a DeMethodRec or a subclass of it. In that
            // case only the base copy above takes effect, and the nine fields below keep their
            // current values.
            DeMethodRec source = sou as DeMethodRec;
            if (source != null)
            {
                // These are plain assignments. The strings end up referring to the same instances
                // as the source's, which immutable C# strings make equivalent to a copy. The
                // double and the bool are copied by value.
                _Code = source._Code;
                _Name = source._Name;
                _BasicUnit = source._BasicUnit;
                _Expr = source._Expr;
                _Instruction = source._Instruction;
                _Change = source._Change;
                _Gcl = source._Gcl;
                _GclJss = source._GclJss;
                _IsCSXM = source._IsCSXM;
            }
        }

        /// <summary>
        /// 保存为二进制流
        /// </summary>
        /// <remarks>
        /// 当数据包的字段发生变化时，应重载以适应该数据包
        /// </remarks>
        /// <param name="stream">目标二进制流</param>
        public override void SaveToStream(Stream stream)
        {
            // Base data goes first, so LoadFromStream must consume it before these fields. Only
            // values are written, in this order and with no names or count. Adding, removing,
            // reordering or retyping a field here changes the layout, and LoadFromStream must
            // change in the same way.
            base.SaveToStream(stream);

            SyteVik.Data.BinSerial.WriteToStream(stream, _Code); 
            SyteVik.Data.BinSerial.WriteToStream(stream, _Name); 
            SyteVik.Data.BinSerial.WriteToStream(stream, _BasicUnit);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Expr);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Instruction);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Change);
            SyteVik.Data.BinSerial.WriteToStream(stream, _Gcl);
            SyteVik.Data.BinSerial.WriteToStream(stream, _GclJss);
            SyteVik.Data.BinSerial.WriteToStream(stream, _IsCSXM);
        }

        /// <summary>
        /// 从二进制流中装入
        /// </summary>
        /// <remarks>
        /// 当数据包的字段发生变化时，应重载以适应该数据包
        /// </remarks>
        /// <param name="stream">来源二进制流</param>
        public override void LoadFromStream(Stream stream)
        {
            // Reads in exactly the order SaveToStream wrote: base data, then Code through IsCSXM.
            // Each ReadFromStream overload is chosen by the ref field's type and must match the
            // type written. For example, _Gcl is read as a double because it was written as one.
            base.LoadFromStream(stream);

            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Code);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Name);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _BasicUnit);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Expr);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Instruction);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Change);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _Gcl);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _GclJss);
            SyteVik.Data.BinSerial.ReadFromStream(stream, ref _IsCSXM);
        }
        #endregion
    }
}
