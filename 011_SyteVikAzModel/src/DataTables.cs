using System;
using System.Collections;
using System.IO;
using System.Xml;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 三维模型集合
    /// </summary>
    public class Model3DList : NorDataList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Model3DList()
        {
            // ItemType tells the base list which element type to create when it loads.
            this.ItemType = typeof(Model3D);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="c">初始化内容</param>
        public Model3DList(ICollection c)
            : base(c)
        {
            // ItemType is set again because this constructor does not go through the default one.
            this.ItemType = typeof(Model3D);
        }
    }
    /// <summary>
    /// 3D模型文档数据表
    /// </summary>
    public class Model3DTable : SyteVik.Data.DataPageBase
    {
        /// <summary>
        /// Holds the 3D model documents. It is created in the constructor and filled in place by
        /// AssignFrom and the load methods.
        /// </summary>
        Model3DList _Models;
        ARect _MaxRange;


        /// <summary>
        /// 构造函数
        /// </summary>
        public Model3DTable()
        {
            // FileID, TableName and TableType identify this table to the data page base.
            this.FileID = ".DOC3D";
            this.TableName = "DOC3D";
            this.TableType = 0x847;
            _Models = new Model3DList();
            _MaxRange = new ARect();
            // This is the version written on save. LoadFromStream checks LoadVersion against it
            // for the MaxRange field.
            base.Version = 2002;
        }

        public Model3DList Models
        {
            get { return _Models; }
            set { _Models = value; }
        }
        public ARect MaxRange
        {
            get { return _MaxRange; }
            set { _MaxRange = value; }
        }

        /// <summary>
        /// 清除(清除后保留对象并恢复初始状态)
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Models.Clear();
            // The range is zeroed in place rather than replaced, so the same object stays in use.
            _MaxRange.Zero();
        }
        /// <summary>
        /// 编码到XML节点
        /// </summary>
        /// <param name="node">经过数据编码的XML节点</param>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Models", _Models);
            Primary.WriteXMLValue(node, "MaxRange", _MaxRange);
        }

        /// <summary>
        /// 从XML节点解码
        /// </summary>
        /// <param name="node">包含序列化数据的XML节点</param>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "Models", _Models);
            Primary.ReadXMLValue(node, "MaxRange", ref _MaxRange);
        }
        /// <summary>
        /// 从sou给本对象传送数据
        /// </summary>
        /// <param name="sou">源对象</param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Model3DTable t = sou as Model3DTable;
            if (t != null)
            {
                // Models are copied into the existing list, so callers that hold the list still
                // see the new content.
                _Models.AssignFrom(t._Models);
                _MaxRange = t._MaxRange;
            }
        }

        /// <summary>
        /// 保存到流
        /// </summary>
        /// <param name="stream">输出流</param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The models are written before MaxRange, and LoadFromStream relies on that order.
            BinSerial.WriteToStream(stream, _Models);
            BinSerial.WriteToStream(stream, _MaxRange);
        }
        /// <summary>
        ///    从流加载
        /// </summary>
        /// <param name="stream">数据流</param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Models);
            // Streams from before version 2002 contain no MaxRange, so it keeps its current value.
            // ARect is a struct: it loads itself in place (passed as IBinSerial a boxed copy would
            // be filled instead).
            if (this.LoadVersion >= 2002){
                _MaxRange.LoadFromStream(stream);
            }
        }
    }

    
}
