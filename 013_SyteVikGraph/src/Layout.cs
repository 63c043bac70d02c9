/*
 * Layout groups a Block, a Viewports collection, a name, an order number and an EntityCollection;
 * LayoutList and LayoutEntities are NorDataList types whose item types are Layout and Entity. The
 * constructor creates the three object members, and afterwards they are filled or emptied in
 * place. Clear, AssignFrom, XMLDecode and LoadFromStream all work on those existing instances.
 * After the base data, both the XML and the binary form write Block, Viewports, LayoutName,
 * OrderTab and Entities in that order.
 */
using System.Collections;
using System.Collections.Generic;
using SyteVik.Data;


namespace SyteVik.Graph
{
    /// <summary>
    /// 布局，布局对应一个块记录，简单说明：布局可以看成是一张图放置到另一张图纸上.对于用户意味着：布局能控制按什么比例在什么样的图纸上出图。
    /// </summary>
    public class Layout :SyteVik.Data.DataPacket 
    {
        private Block _Block;

        private Viewports _Viewports;  //浮动文本窗口集合，专有结构，以便于支持浮动模型空间
        /// <summary>
        /// 布局对应的块定义
        /// </summary>         
        public Block Block
        {
            get { return _Block; }
            set { _Block = value; }
        }
        /// <summary>
        /// 浮动文本窗口集合
        /// </summary>
        public Viewports Viewports
        {
            get { return _Viewports; }
            set { _Viewports = value; }
        }
        private string _LayoutName;
        /// <summary>
        /// 布局对应的名称
        /// </summary>
        public string LayoutName
        {
            get { return _LayoutName; }
            set { _LayoutName = value; }
        }
        private int _OrderTab;
        /// <summary>
        /// 布局顺序号
        /// </summary>
        public int OrderTab
        {
            get { return _OrderTab; }
            set { _OrderTab = value; }
        }
        private EntityCollection _Entities;
        /// <summary>
        /// 图纸空间范围内所有实体
        /// </summary>
        public EntityCollection Entities
        {
            get { return _Entities; }
            set { _Entities = value; }
        }
        public Layout()
        {
            _Block = new Block();
            _Viewports = new Viewports();
            _Entities = new EntityCollection();
        }
        public override void Clear()
        {
            base.Clear();
            // Block is cleared first, then Viewports. The cast on Viewports makes that call bind
            // to the Clear member as seen through DataPacket.
            _Block.Clear();
            ((SyteVik.Data.DataPacket)_Viewports).Clear();
            // A new instance starts with zero and null, but Clear leaves OrderTab at -1 and
            // LayoutName as an empty string.
            _OrderTab = -1;
            _LayoutName = "";
            _Entities.Clear();
        }

        public override void XMLEncode(System.Xml.XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "Block", _Block);
            WriteXMLValue(node, "Viewports", _Viewports);
            WriteXMLValue(node, "LayoutName", _LayoutName);
            WriteXMLValue(node, "OrderTab", _OrderTab);
            WriteXMLValue(node, "Entities", _Entities);
        }
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);
            // Block, Viewports and Entities are passed without ref, so their content is read into
            // the objects this layout already holds.
            ReadXMLValue(node, "Block", _Block);
            ReadXMLValue(node, "Viewports", _Viewports);
            ReadXMLValue(node, "LayoutName", ref _LayoutName);
            ReadXMLValue(node, "OrderTab", ref _OrderTab);
            ReadXMLValue(node, "Entities", _Entities);

        }

        public override void AssignFrom(SyteVik.Data.DataPacket sou)
        {
            base.AssignFrom(sou);
            // Only a Layout source updates the layout fields; any other DataPacket copies just the
            // base part.
            Layout sou1 = sou as Layout;
            if (sou1 != null)
            {
                _Block.AssignFrom(sou1._Block);
                _Viewports.AssignFrom(sou1._Viewports);
                _OrderTab = sou1._OrderTab;
                _LayoutName = sou1._LayoutName;
                // Entities are copied into this layout's existing collection. Block and Viewports
                // are likewise copied into this layout's own instances.
                _Entities.AssignFrom(sou1._Entities);
            }
        }
        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // LoadFromStream reads these five values in exactly this order, so any change here
            // must be made there too.
            BinSerial.WriteToStream(stream, _Block);
            BinSerial.WriteToStream(stream, _Viewports);
            BinSerial.WriteToStream(stream, _LayoutName);
            BinSerial.WriteToStream(stream, _OrderTab);
            BinSerial.WriteToStream(stream, _Entities);
        }
        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, _Block);
            BinSerial.ReadFromStream(stream, _Viewports);
            BinSerial.ReadFromStream(stream, out _LayoutName);
            BinSerial.ReadFromStream(stream, out _OrderTab);
            BinSerial.ReadFromStream(stream, _Entities);
        }


    }
    /// <summary>
    /// LayoutList holds Layout items. Both constructors set ItemType, and the ICollection form does
    /// so after base(c) has run.
    /// </summary>
    public class LayoutList : SyteVik.Data.NorDataList
    {
        public LayoutList() 
        {
            ItemType = typeof(Layout);
        }
        public LayoutList(ICollection c)
            : base(c)
        {
            ItemType = typeof(Layout);
        }
    }

    /// <summary>
    /// LayoutEntities differs from LayoutList only in its item type, Entity.
    /// </summary>
    public class LayoutEntities  : SyteVik.Data.NorDataList
    {
        public LayoutEntities() 
        {
            ItemType = typeof(Entity);
        }
        public LayoutEntities(ICollection c)
            : base(c)
        {
            ItemType = typeof(Entity);
        }    
    }
}
