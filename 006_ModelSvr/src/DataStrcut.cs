/*
 * Defines DataPacket subclasses that hold model settings as strings, ints and bools, plus
 * DBInfoList, a NorDataList whose two constructors set ItemType to DBInfo after the base
 * constructor has run. ProjectInfo and DBInfo follow the same four-step pattern. Clear resets
 * every field to its type default after the base clear, and XMLEncode writes each field as a named
 * XML attribute after the base encode. XMLDecode reads the same attribute names back by ref into
 * the fields. AssignFrom copies the fields only when the source casts to the same class.
 */
using System.Collections;
using System.Xml;
using SyteVik.Data;

namespace ModelSvr
{
     /// <summary>
    /// 数据集合
    /// </summary>
    public class DBInfoList : NorDataList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DBInfoList() : base()
        {
            //设置元素类型
            this.ItemType = typeof(DBInfo);
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="c">数据集合</param>
        public DBInfoList(ICollection c)
            : base(c)
        {
            //设置元素类型
            this.ItemType = typeof(DBInfo);
        }
    }


   
 /// <summary>
 /// 项目信息
 /// </summary>
public class ProjectInfo : DataPacket
{


    /// <summary>
    /// 作为树节点显示或者只作为存储对象
    /// </summary>
        private bool _Rec;
        /// <summary>
        /// 作为树节点显示或者只作为存储对象
        /// </summary>
        public bool Rec
        {
            // Rec is a plain bool with no logic of its own: XMLEncode writes it under the
            // attribute "Rec", XMLDecode reads it straight into _Rec by ref, and Clear sets it to
            // false.
            get { return _Rec; }
            // The setter stores the value without checks. XMLDecode, Clear and AssignFrom all
            // write _Rec directly, so logic added here would not run when the packet is loaded
            // from XML, cleared or copied.
            set { _Rec = value; }
        }

    /// <summary>
    /// C#数据对象类名
    /// </summary>
        private string _ClassName;
        /// <summary>
        /// C#数据对象类名
        /// </summary>
        public string ClassName
        {
            // ClassName round-trips under the key "ClassName". Clear leaves it null, and that null
            // is what XMLEncode passes to WriteXmlAttrValue if nothing sets it first.
            get { return _ClassName; }
            set { _ClassName = value; }
        }

    /// <summary>
    /// 复合数据集合对象的基类
    /// </summary>
        private string _BaseClass;
        /// <summary>
        /// 复合数据集合对象的基类
        /// </summary>
        public string BaseClass
        {
            // BaseClass is stored as given: nothing in this class checks that the string names an
            // existing type, so empty or arbitrary text survives encode and decode.
            get { return _BaseClass; }
            set { _BaseClass = value; }
        }

    /// <summary>
    /// 作为数据集合时的的数据对象
    /// </summary>
        private string _ChildDataType;
        /// <summary>
        /// 作为数据集合时的的数据对象
        /// </summary>
        public string ChildDataType
        {
            // ChildDataType is held as a string, not as a Type object, so it is persisted as plain
            // text under the attribute "ChildDataType".
            get { return _ChildDataType; }
            set { _ChildDataType = value; }
        }

    /// <summary>
    /// 数据对象类型
    /// </summary>
        private string _DataType;
        /// <summary>
        /// 数据对象类型
        /// </summary>
        public string DataType
        {
            // This DataType belongs to ProjectInfo and is unrelated to DBInfo.DataType. Both use
            // the attribute key "DataType", but each writes it to its own XML node.
            get { return _DataType; }
            set { _DataType = value; }
        }

    /// <summary>
    /// 作为树节点的显示名称
    /// </summary>
        private string _TableChildType;
        /// <summary>
        /// 作为树节点的显示名称
        /// </summary>
        public string TableChildType
        {
            // TableChildType appears in four places, Clear, XMLEncode, XMLDecode and AssignFrom.
            // Renaming or removing the field means changing all four together.
            get { return _TableChildType; }
            set { _TableChildType = value; }
        }

    /// <summary>
    /// 为C#类定义的名称
    /// </summary>
        private string _Name;
        /// <summary>
        /// 为C#类定义的名称
        /// </summary>
        public string Name
        {
            // Name, ClassName and DisplayName are three separate fields with their own attribute
            // keys, so setting one never changes the others.
            get { return _Name; }
            set { _Name = value; }
        }

    /// <summary>
    /// 类显示名称
    /// </summary>
        private string _DisplayName;
        /// <summary>
        /// 类显示名称
        /// </summary>
        public string DisplayName
        {
            // DisplayName is persisted under "DisplayName". AssignFrom copies the string
            // reference, which is enough because .NET strings are immutable.
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

    /// <summary>
    /// 数据对象在数据库中生成的表名
    /// </summary>
        private string _DataTableName;
        /// <summary>
        /// 数据对象在数据库中生成的表名
        /// </summary>
        public string DataTableName
        {
            // DataTableName is kept exactly as set, with no trimming or case change, so the same
            // text is what XMLEncode writes out.
            get { return _DataTableName; }
            set { _DataTableName = value; }
        }

    /// <summary>
    /// 命名空间
    /// </summary>
        private string _Namespace;
        /// <summary>
        /// 命名空间
        /// </summary>
        public string Namespace
        {
            // Namespace is a plain string. After Clear and before any decode or assignment, the
            // getter returns null rather than an empty string.
            get { return _Namespace; }
            set { _Namespace = value; }
        }

    /// <summary>
    /// 集合
    /// </summary>
        private string _Asemmbly;
        /// <summary>
        /// 集合
        /// </summary>
        public string Asemmbly
        {
            // The property and its attribute key are both spelled Asemmbly. XML already written
            // carries that exact key, so changing the string in XMLEncode but not in XMLDecode, or
            // the reverse, stops this value from round-tripping.
            get { return _Asemmbly; }
            set { _Asemmbly = value; }
        }

    /// <summary>
    /// 扩展属性1
    /// </summary>
        private string _Extention1;
        /// <summary>
        /// 扩展属性1
        /// </summary>
        public string Extention1
        {
            // Extention1 to Extention3 are free-form strings that this class gives no meaning to.
            // Each is saved, loaded, cleared and copied exactly like the named fields.
            get { return _Extention1; }
            set { _Extention1 = value; }
        }

    /// <summary>
    /// 扩展属性2
    /// </summary>
        private string _Extention2;
        /// <summary>
        /// 扩展属性2
        /// </summary>
        public string Extention2
        {
            // The key "Extention2" in XMLEncode must match the key XMLDecode reads; a mismatch
            // leaves the field unread on load.
            get { return _Extention2; }
            set { _Extention2 = value; }
        }

    /// <summary>
    /// 扩展属性3
    /// </summary>
        private string _Extention3;
        /// <summary>
        /// 扩展属性3
        /// </summary>
        public string Extention3
        {
            // Extention3 is the last field handled by Clear, XMLEncode, XMLDecode and AssignFrom.
            // A new field needs a matching line in each of those four methods.
            get { return _Extention3; }
            set { _Extention3 = value; }
        }

    /// <summary>
    /// 清除数据
    /// </summary>
    public override void Clear()
    {
        //调用基类方法
        base.Clear();

        //作为树节点显示或者只作为存储对象
        _Rec = default(bool);

        //C#数据对象类名
        _ClassName = default(string);

        //复合数据集合对象的基类
        _BaseClass = default(string);

        //作为数据集合时的的数据对象
        _ChildDataType = default(string);

        //数据对象类型
        _DataType = default(string);

        //作为树节点的显示名称
        _TableChildType = default(string);

        //为C#类定义的名称
        _Name = default(string);

        //类显示名称
        _DisplayName = default(string);

        //数据对象在数据库中生成的表名
        _DataTableName = default(string);

        //命名空间
        _Namespace = default(string);

        //集合
        _Asemmbly = default(string);

        //扩展属性1
        _Extention1 = default(string);

        //扩展属性2
        _Extention2 = default(string);

        //扩展属性3
        _Extention3 = default(string);
    }

    /// <summary>
    /// 编码为XML节点表示的数据对象
    /// </summary>
    /// <param name="node">数据对象的XML表示节点</param>
    public override void XMLEncode(XmlNode node)
        {
            //调用基类方法
            base.XMLEncode(node);

            //作为树节点显示或者只作为存储对象
            DataPacket.WriteXmlAttrValue(node, "Rec", _Rec);

            //C#数据对象类名
            DataPacket.WriteXmlAttrValue(node, "ClassName", _ClassName);

            //复合数据集合对象的基类
            DataPacket.WriteXmlAttrValue(node, "BaseClass", _BaseClass);

            //作为数据集合时的的数据对象
            DataPacket.WriteXmlAttrValue(node, "ChildDataType", _ChildDataType);

            //数据对象类型
            DataPacket.WriteXmlAttrValue(node, "DataType", _DataType);

            //作为树节点的显示名称
            DataPacket.WriteXmlAttrValue(node, "TableChildType", _TableChildType);

            //为C#类定义的名称
            DataPacket.WriteXmlAttrValue(node, "Name", _Name);

            //类显示名称
            DataPacket.WriteXmlAttrValue(node, "DisplayName", _DisplayName);

            //数据对象在数据库中生成的表名
            DataPacket.WriteXmlAttrValue(node, "DataTableName", _DataTableName);

            //命名空间
            DataPacket.WriteXmlAttrValue(node, "Namespace", _Namespace);

            //集合
            DataPacket.WriteXmlAttrValue(node, "Asemmbly", _Asemmbly);

            //扩展属性1
            DataPacket.WriteXmlAttrValue(node, "Extention1", _Extention1);

            //扩展属性2
            DataPacket.WriteXmlAttrValue(node, "Extention2", _Extention2);

            //扩展属性3
            DataPacket.WriteXmlAttrValue(node, "Extention3", _Extention3);
        }


    /// <summary>
    /// 从XML节点中解码数据对象
    /// </summary>
    /// <param name="node">数据对象的XML表示节点</param>
    public override void XMLDecode(XmlNode node)
        {
            //调用基类方法
            base.XMLDecode(node);

            //作为树节点显示或者只作为存储对象
            DataPacket.ReadXmlAttrValue(node, "Rec", ref _Rec);

            //C#数据对象类名
            DataPacket.ReadXmlAttrValue(node, "ClassName", ref _ClassName);

            //复合数据集合对象的基类
            DataPacket.ReadXmlAttrValue(node, "BaseClass", ref _BaseClass);

            //作为数据集合时的的数据对象
            DataPacket.ReadXmlAttrValue(node, "ChildDataType", ref _ChildDataType);

            //数据对象类型
            DataPacket.ReadXmlAttrValue(node, "DataType", ref _DataType);

            //作为树节点的显示名称
            DataPacket.ReadXmlAttrValue(node, "TableChildType", ref _TableChildType);

            //为C#类定义的名称
            DataPacket.ReadXmlAttrValue(node, "Name", ref _Name);

            //类显示名称
            DataPacket.ReadXmlAttrValue(node, "DisplayName", ref _DisplayName);

            //数据对象在数据库中生成的表名
            DataPacket.ReadXmlAttrValue(node, "DataTableName", ref _DataTableName);

            //命名空间
            DataPacket.ReadXmlAttrValue(node, "Namespace", ref _Namespace);

            //集合
            DataPacket.ReadXmlAttrValue(node, "Asemmbly", ref _Asemmbly);

            //扩展属性1
            DataPacket.ReadXmlAttrValue(node, "Extention1", ref _Extention1);

            //扩展属性2
            DataPacket.ReadXmlAttrValue(node, "Extention2", ref _Extention2);

            //扩展属性3
            DataPacket.ReadXmlAttrValue(node, "Extention3", ref _Extention3);
        }

    /// <summary>
    /// 从源赋值
    /// </summary>
    /// <param name="sou">源</param>
    public override void AssignFrom(DataPacket sou)
        {
            //基类赋值
            base.AssignFrom(sou);

            //转换为数据类型
            ProjectInfo tsou = sou as ProjectInfo;

            //当源可以转换时
            if (tsou != null)
            {
                
                //作为树节点显示或者只作为存储对象
                _Rec = tsou._Rec;

                //C#数据对象类名
                _ClassName = tsou._ClassName;

                //复合数据集合对象的基类
                _BaseClass = tsou._BaseClass;

                //作为数据集合时的的数据对象
                _ChildDataType = tsou._ChildDataType;

                //数据对象类型
                _DataType = tsou._DataType;

                //作为树节点的显示名称
                _TableChildType = tsou._TableChildType;

                //为C#类定义的名称
                _Name = tsou._Name;

                //类显示名称
                _DisplayName = tsou._DisplayName;

                //数据对象在数据库中生成的表名
                _DataTableName = tsou._DataTableName;

                //命名空间
                _Namespace = tsou._Namespace;

                //集合
                _Asemmbly = tsou._Asemmbly;

                //扩展属性1
                _Extention1 = tsou._Extention1;

                //扩展属性2
                _Extention2 = tsou._Extention2;

                //扩展属性3
                _Extention3 = tsou._Extention3;
            }

        }

    }


    /// <summary>
    /// 数据对象信息
    /// </summary>
    public class DBInfo : DataPacket
    {
        /// <summary>
        /// 对象标识
        /// </summary>
        private string _ID;

        /// <summary>
        /// 对象标识
        /// </summary>
        public string ID
        {
            // The ID setter accepts any string, including null or a value another DBInfo already
            // uses, because nothing in this class enforces uniqueness.
            set { _ID = value; }
            // ID is written as the attribute "ID" on encode and read back by ref on decode, so the
            // decode bypasses this property.
            get { return _ID; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        private string _DisplayName;

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            // DBInfo.DisplayName is a field separate from ProjectInfo.DisplayName, and each packet
            // writes it on its own XML node.
            set { _DisplayName = value; }
            get { return _DisplayName; }
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        private string _Param;

        /// <summary>
        /// 参数名称
        /// </summary>
        public string Param
        {
            // Param is a plain string that Clear sets to null, AssignFrom copies and the XML
            // methods persist under "Param".
            set { _Param = value; }
            get { return _Param; }
        }

        /// <summary>
        /// 属性类型
        /// </summary>
        private string _DataType;

        /// <summary>
        /// 属性类型
        /// </summary>
        public string DataType
        {
            // DataType is kept as text, for example "int" stays the string "int". Nothing in this
            // class ties it to the Width or FloatLength values.
            set { _DataType = value; }
            get { return _DataType; }
        }

        /// <summary>
        /// XML节点
        /// </summary>
        private bool _XmlNode;

        /// <summary>
        /// XML节点
        /// </summary>
        public bool XmlNode
        {
            // The bool property XmlNode shares its name with the System.Xml.XmlNode type used as
            // the method parameter type. C# still resolves that parameter as the type, because
            // lookup in a type position considers only types.
            set { _XmlNode = value; }
            // XmlNode defaults to false and is written with the same WriteXmlAttrValue helper as
            // the string fields, this time passing a bool.
            get { return _XmlNode; }
        }

        /// <summary>
        /// XML属性
        /// </summary>
        private bool _XmlAttribute;

        /// <summary>
        /// XML属性
        /// </summary>
        public bool XmlAttribute
        {
            // XmlAttribute is independent of XmlNode. Both may be true or both false, because no
            // code here keeps them mutually exclusive.
            set { _XmlAttribute = value; }
            get { return _XmlAttribute; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        private int _Width;

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            // Width is an int with no range check. Zero, which is the Clear default, or a negative
            // value is stored and encoded exactly as given.
            set { _Width = value; }
            get { return _Width; }
        }

        /// <summary>
        /// 浮点数不精度
        /// </summary>
        private int _FloatLength;

        /// <summary>
        /// 浮点数不精度
        /// </summary>
        public int FloatLength
        {
            // FloatLength, like Width, goes to 0 on Clear. For example, a packet with Width 18 and
            // FloatLength 2 holds 0 and 0 after Clear.
            set { _FloatLength = value; }
            get { return _FloatLength; }
        }

        /// <summary>
        /// 是否主键
        /// </summary>
        private bool _PrimeKey;

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool PrimeKey
        {
            // PrimeKey is a flag on each item. Several DBInfo entries in a list can all have it
            // true, since no code here counts them.
            set { _PrimeKey = value; }
            get { return _PrimeKey; }
        }

        /// <summary>
        /// 不为空
        /// </summary>
        private bool _IsNotNull;

        /// <summary>
        /// 不为空
        /// </summary>
        public bool IsNotNull
        {
            // IsNotNull is cleared to false, copied by AssignFrom and round-tripped under the key
            // "IsNotNull", like the other flags.
            set { _IsNotNull = value; }
            get { return _IsNotNull; }
        }

        /// <summary>
        /// 是否查询条件
        /// </summary>
        private bool _IsQuery;

        /// <summary>
        /// 是否查询条件
        /// </summary>
        public bool IsQuery
        {
            // IsQuery, IsOrderBy and IsIndex are independent flags, each persisted under an
            // attribute named exactly like its property.
            set { _IsQuery = value; }
            get { return _IsQuery; }
        }

        /// <summary>
        /// 是否排序字段
        /// </summary>
        private bool _IsOrderBy;

        /// <summary>
        /// 是否排序字段
        /// </summary>
        public bool IsOrderBy
        {
            set { _IsOrderBy = value; }
            get { return _IsOrderBy; }
        }

        /// <summary>
        /// 是否索引
        /// </summary>
        private bool _IsIndex;

        /// <summary>
        /// 是否索引
        /// </summary>
        public bool IsIndex
        {
            // IsIndex is the last field in each DBInfo override. AssignFrom copies the DBInfo
            // fields only when sou casts to DBInfo. Assigning from a ProjectInfo therefore runs
            // base.AssignFrom but leaves every DBInfo field, including this one, at its previous
            // value.
            set { _IsIndex = value; }
            get { return _IsIndex; }
        }

        /// <summary>
        ///  清空内部数据
        /// </summary>
        public override void Clear()
        {
            //调用基类方法
            base.Clear();

            //对象标识
            _ID = default(string);

            //显示名称
            _DisplayName = default(string);

            //参数名称
            _Param = default(string);

            //属性类型
            _DataType = default(string);

            //XML节点
            _XmlNode = default(bool);

            //XML属性
            _XmlAttribute = default(bool);

            //宽度
            _Width = default(int);

            //浮点数不精度
            _FloatLength = default(int);

            //是否主键
            _PrimeKey = default(bool);

            //不为空
            _IsNotNull = default(bool);

            //是否查询条件
            _IsQuery = default(bool);

            //是否排序字段
            _IsOrderBy = default(bool);

            //是否索引
            _IsIndex = default(bool);
        }

        /// <summary>
        ///  对象内部信息编码为XML节点
        /// </summary>
        /// <param name="node">XML节点</param>
        public override void XMLEncode(XmlNode node)
        {
            //调用基类方法
            base.XMLEncode(node);

            
            //对象标识
            DataPacket.WriteXmlAttrValue(node,"ID",_ID);

            
            //显示名称
            DataPacket.WriteXmlAttrValue(node,"DisplayName",_DisplayName);

            
            //参数名称
            DataPacket.WriteXmlAttrValue(node,"Param",_Param);

            
            //属性类型
            DataPacket.WriteXmlAttrValue(node,"DataType",_DataType);

            
            //XML节点
            DataPacket.WriteXmlAttrValue(node,"XmlNode",_XmlNode);

            
            //XML属性
            DataPacket.WriteXmlAttrValue(node,"XmlAttribute",_XmlAttribute);

            
            //宽度
            DataPacket.WriteXmlAttrValue(node,"Width",_Width);

            
            //浮点数不精度
            DataPacket.WriteXmlAttrValue(node,"FloatLength",_FloatLength);

            
            //是否主键
            DataPacket.WriteXmlAttrValue(node,"PrimeKey",_PrimeKey);

            
            //不为空
            DataPacket.WriteXmlAttrValue(node,"IsNotNull",_IsNotNull);

            
            //是否查询条件
            DataPacket.WriteXmlAttrValue(node,"IsQuery",_IsQuery);

            
            //是否排序字段
            DataPacket.WriteXmlAttrValue(node,"IsOrderBy",_IsOrderBy);

            
            //是否索引
            DataPacket.WriteXmlAttrValue(node,"IsIndex",_IsIndex);

        }

        /// <summary>
        /// XML节点解码为对象内容
        /// </summary>
        /// <param name="node">XML节点</param>
        public override void XMLDecode(XmlNode node)
        {
            //调用基类方法
            base.XMLDecode(node);

            
            //对象标识
            DataPacket.ReadXmlAttrValue(node,"ID",ref _ID);

            
            //显示名称
            DataPacket.ReadXmlAttrValue(node,"DisplayName",ref _DisplayName);

            
            //参数名称
            DataPacket.ReadXmlAttrValue(node,"Param",ref _Param);

            
            //属性类型
            DataPacket.ReadXmlAttrValue(node,"DataType",ref _DataType);

            
            //XML节点
            DataPacket.ReadXmlAttrValue(node,"XmlNode",ref _XmlNode);

            
            //XML属性
            DataPacket.ReadXmlAttrValue(node,"XmlAttribute",ref _XmlAttribute);

            
            //宽度
            DataPacket.ReadXmlAttrValue(node,"Width",ref _Width);

            
            //浮点数不精度
            DataPacket.ReadXmlAttrValue(node,"FloatLength",ref _FloatLength);

            
            //是否主键
            DataPacket.ReadXmlAttrValue(node,"PrimeKey",ref _PrimeKey);

            
            //不为空
            DataPacket.ReadXmlAttrValue(node,"IsNotNull",ref _IsNotNull);

            
            //是否查询条件
            DataPacket.ReadXmlAttrValue(node,"IsQuery",ref _IsQuery);

            
            //是否排序字段
            DataPacket.ReadXmlAttrValue(node,"IsOrderBy",ref _IsOrderBy);

            
            //是否索引
            DataPacket.ReadXmlAttrValue(node,"IsIndex",ref _IsIndex);

        }

        /// <summary>
        /// 从另一个对象赋值
        /// </summary>
        /// <param name="sou">另一个对象</param>
        public override void AssignFrom(DataPacket sou)
        {
            //调用基类方法
            base.AssignFrom(sou);

            //转换为DBInfo类型
            DBInfo tsou = sou as DBInfo;

            //当转换成功时
            if (tsou != null)
            {
                
                //对象标识
                this._ID = tsou._ID;

                
                //显示名称
                this._DisplayName = tsou._DisplayName;

                
                //参数名称
                this._Param = tsou._Param;

                
                //属性类型
                this._DataType = tsou._DataType;

                
                //XML节点
                this._XmlNode = tsou._XmlNode;

                
                //XML属性
                this._XmlAttribute = tsou._XmlAttribute;

                
                //宽度
                this._Width = tsou._Width;

                
                //浮点数不精度
                this._FloatLength = tsou._FloatLength;

                
                //是否主键
                this._PrimeKey = tsou._PrimeKey;

                
                //不为空
                this._IsNotNull = tsou._IsNotNull;

                
                //是否查询条件
                this._IsQuery = tsou._IsQuery;

                
                //是否排序字段
                this._IsOrderBy = tsou._IsOrderBy;

                
                //是否索引
                this._IsIndex = tsou._IsIndex;

            }

        }
    }
}
