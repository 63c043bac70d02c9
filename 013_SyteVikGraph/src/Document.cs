/*
 * Holds one drawing's tables (blocks, layers, line types, text styles, entities, layouts), its
 * file name and version text, and a default view, and moves them together through the DataPacket
 * lifecycle. Clear, the XML pair, AssignFrom and the stream pair each call the base first, then
 * visit the members in one fixed order and hand every table to that table's own matching method.
 * The binary form carries the default view through two static helpers. The XML form leaves it out,
 * so an XML decode keeps whatever DefaultView held before.
 */
using System;
using System.IO;
using System.Xml;

using SyteVik.Base;

using SyteVik;
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// Four doubles for the default view, stored in the binary stream in the order OriginX,
    /// OriginY, ViewSize, ViewWidth.
    /// </summary>
    public struct ViewPosition2D
    {
        public double OriginX;
        public double OriginY;
        public double ViewSize;
        public double ViewWidth;

        /// <summary>
        /// Document.Clear calls this on the _DefaultView field itself; calling it through the
        /// DefaultView property would reset only a returned copy of the struct.
        /// </summary>
        public void Clear()
        {
            OriginX = 0;
            OriginY = 0;
            ViewSize = 0;
            ViewWidth = 0;
        }
    }

    /// <summary>
    /// CAXA文档类，继承自DataPacket类
    /// </summary>
    public class Document : SyteVik.Data.DataPacket
    {
        #region - - - - - - - - - - 成员变量 - - - - - - - - - -
        protected string _FileName;				//文档名称
        protected string _FileVersion;			//文档版本

        /// <summary>
        /// The constructor creates these tables, and Clear, AssignFrom and the load methods then
        /// empty or fill them in place instead of replacing them; those methods call into them
        /// directly, so each must be non-null, also after a setter is used.
        /// </summary>
        protected Blocks _Blocks;				// "块表"类型对象
        protected Layers _Layers;				// "图层表"类型对象
        protected LineTypes _LineTypes;			// "线型表"类型对象
        protected TextStyles _TextStyles;		// "文本表"类型对象
        protected ObjList _Entities;				// "实体表"类型对象
        protected ViewPosition2D _DefaultView;  // "默认视图位置"类型对象
        protected LayoutList _Layouts;
        #endregion


        #region - - - - - - - - - - 属性 - - - - - - - - - -
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public string FileVersion
        {
            get { return _FileVersion; }
            set { _FileVersion = value; }
        }

        public Blocks Blocks
        {
            get { return _Blocks; }
            set { _Blocks = value; }
        }

        public Layers Layers
        {
            get { return _Layers; }
            set { _Layers = value; }
        }

        public LineTypes LineTypes
        {
            get { return _LineTypes; }
            set { _LineTypes = value; }
        }

        public TextStyles TextStyles
        {
            get { return _TextStyles; }
            set { _TextStyles = value; }
        }

        public ObjList Entities
        {
            get { return _Entities; }
            set { _Entities = value; }
        }

        /// <summary>
        /// Returns a copy of the struct, so changing one value needs a get, a change and a set.
        /// </summary>
        public ViewPosition2D DefaultView
        {
            get { return _DefaultView; }
            set { _DefaultView = value; }
        }

        public LayoutList Layouts
        {
            get { return _Layouts; }
            set { _Layouts = value; }
        }
        #endregion

        #region - - - - - - - - - - 构造函数与析构函数 - - - - - - - - - -
        /// <summary>
        /// Every table starts empty, so the document is usable without any null checks.
        /// </summary>
        public Document()
        {
            // 初始化"块表"类型对象
            _Blocks = new Blocks();
            // 初始化"图层表"类型对象
            _Layers = new Layers();
            // 初始化"线型表"类型对象
            _LineTypes = new LineTypes();
            // 初始化"文本表"类型对象          
            _TextStyles = new TextStyles();
            // 初始化"实体表"类型对象
            _Entities = new ObjList();
            // 初始化"默认视图位置"类型对象
            _DefaultView = new ViewPosition2D();

            _Layouts = new LayoutList();

            // Version is a DataPacket member; in this class it is set only here.
            Version = 1011;
        }
        #endregion

        #region - - - - - - - - - - DataPacket中继承的方法 - - - - - - - - - -
        /// <summary>
        /// 清理数据对象
        /// </summary>
        public override void Clear()
        {
            // Strings go back to null while tables are emptied in place, so references to Blocks,
            // Layers and the rest held elsewhere stay valid and now see empty tables.
            base.Clear();
            _FileName = null;
            _FileVersion = null;
            _Blocks.Clear();
            _Layers.Clear();
            _LineTypes.Clear();
            _TextStyles.Clear();
            _Entities.Clear();
            _DefaultView.Clear();
            _Layouts.Clear();
        }

        /// <summary>
        /// 将数据对象中的所有属性保存到XML节点中
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(System.Xml.XmlNode node)
        {
            // The element names here must match those XMLDecode reads; DefaultView is not written.
            base.XMLEncode(node);

            WriteXMLValue(node, "FileName", _FileName);
            WriteXMLValue(node, "FileVersion", _FileVersion);
            WriteXMLValue(node, "Blocks", _Blocks);
            WriteXMLValue(node, "Layers", _Layers);
            WriteXMLValue(node, "LineTypes", _LineTypes);
            WriteXMLValue(node, "TextStyles", _TextStyles);
            WriteXMLValue(node, "Entities", _Entities);
            WriteXMLValue(node, "Layouts", _Layouts);
        }

        /// <summary>
        /// 从XML节点中读取其中所有的属性值给数据对象
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(System.Xml.XmlNode node)
        {
            base.XMLDecode(node);

            ReadXMLValue(node, "FileName", ref _FileName);
            ReadXMLValue(node, "FileVersion", ref _FileVersion);
            ReadXMLValue(node, "Blocks", _Blocks);
            ReadXMLValue(node, "Layers", _Layers);
            ReadXMLValue(node, "LineTypes", _LineTypes);
            ReadXMLValue(node, "TextStyles", _TextStyles);
            ReadXMLValue(node, "Entities", _Entities);
            ReadXMLValue(node, "Layouts", _Layouts);
        }

        /// <summary>
        /// 从sou所代表的文档对象复制其全部内容
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // If sou is not a Document, only the base part is copied and this document's own
            // members keep their values.
            Document doc = sou as Document;
            if (doc != null)
            {
                this._FileName = doc._FileName;
                this._FileVersion = doc._FileVersion;
                // Each table copies into this document's own table object, so the two documents do
                // not share table instances.
                this._Blocks.AssignFrom(doc._Blocks);
                this._Layers.AssignFrom(doc._Layers);
                this._LineTypes.AssignFrom(doc._LineTypes);
                this._TextStyles.AssignFrom(doc._TextStyles);
                this._Entities.AssignFrom(doc._Entities);
                // A plain assignment copies all four view values, since ViewPosition2D is a
                // struct.
                this._DefaultView = doc._DefaultView;
                this._Layouts.AssignFrom(doc._Layouts);
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            // This write order is the file layout, and LoadFromStream reads in exactly the same
            // order; adding, removing or moving a member in one method but not the other shifts
            // every later field.
            base.SaveToStream(stream);

            WriteToStream(stream, _FileName);
            WriteToStream(stream, _FileVersion);
            WriteToStream(stream, _Blocks);
            WriteToStream(stream, _Layers);
            WriteToStream(stream, _LineTypes);
            WriteToStream(stream, _TextStyles);
            // Entities go through Primary's Ex writer instead of this class's WriteToStream, and
            // LoadFromStream pairs it with Primary.ReadFromStreamEx at the same position.
            Primary.WriteToStreamEx(stream, _Entities);
            WriteToStream(stream, _DefaultView);
            WriteToStream(stream, _Layouts);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);

            ReadFromStream(stream, out _FileName);
            ReadFromStream(stream, out _FileVersion);
            ReadFromStream(stream, _Blocks);
            ReadFromStream(stream, _Layers);
            ReadFromStream(stream, _LineTypes);
            ReadFromStream(stream, _TextStyles);
            Primary.ReadFromStreamEx(stream, _Entities);
            ReadFromStream(stream, out _DefaultView);
            ReadFromStream(stream, _Layouts);
        }
        #endregion

        /// <summary>
        /// Giving each field as an out argument in turn makes the whole out struct definitely
        /// assigned; the order must match WriteToStream below.
        /// </summary>
        public static void ReadFromStream(Stream stream, out ViewPosition2D Val)
        {
            ReadFromStream(stream, out Val.OriginX);
            ReadFromStream(stream, out Val.OriginY);
            ReadFromStream(stream, out Val.ViewSize);
            ReadFromStream(stream, out Val.ViewWidth);
        }

        public static void WriteToStream(Stream stream, ViewPosition2D Val)
        {
            WriteToStream(stream, Val.OriginX);
            WriteToStream(stream, Val.OriginY);
            WriteToStream(stream, Val.ViewSize);
            WriteToStream(stream, Val.ViewWidth);
        }

        #region - - - - - - - - - - 添加实体和块 - - - - - - - - - -
        /// <summary>
        /// Appends through the Entities property, so the entity goes to whatever list that property
        /// currently holds.
        /// </summary>
        public void AddEntity(Entity entity)
        {
            Entities.Add(entity);
        }

        /// <summary>
        /// Empties only the block table; entities and the other tables are left as they are.
        /// </summary>
        public void ClearBlock()
        {
            this.Blocks.Clear();
        }
        #endregion
    }
}
