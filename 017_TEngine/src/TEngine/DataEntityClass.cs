/*
 * Two data packets, ProjectInfo with naming and type settings and DBInfo with per-entry width,
 * key, null, query, order and index settings, plus a typed list class for each. Each packet keeps
 * its state in private fields behind plain properties and overrides the DataPacket hooks Clear,
 * XMLEncode, XMLDecode and AssignFrom. Each override calls the base version first and then handles
 * every field in declaration order. EngineCoreSvr creates a ProjectInfo and a DBInfoList and fills
 * them from the ProjectInfo and DBInfoList elements under the model file's GARoot through
 * DataPacket.ReadXMLValue.
 */
using System;
using System.Xml;
using Server;
using System.Collections;
using System.Collections.Generic;
using SyteVik.Data;

namespace TEngine
{
    //一个类定义
    public class ProjectInfo : DataPacket
    {
        /// <summary>
        /// Rec is the only bool in ProjectInfo. Clear sets it back to false, and the encode and
        /// decode calls pass it through the bool overloads of the attribute helpers.
        /// </summary>
        private  bool _Rec;
        public bool Rec
        {
            get
            {
                return _Rec;
            }
            set
            {
                _Rec = value;
            }
        }
        /// <summary>
        /// Like the other string fields here, this starts as null and is reset to null by Clear, so
        /// code reading these properties after Clear, or before any decode, must allow null.
        /// </summary>
        private  String _ClassName;
        public String ClassName
        {
            get
            {
                return _ClassName;
            }
            set
            {
                _ClassName = value;
            }
        }
        private  String _BaseClass;
        public String BaseClass
        {
            get
            {
                return _BaseClass;
            }
            set
            {
                _BaseClass = value;
            }
        }
        private  String _ChildDataType;
        public String ChildDataType
        {
            get
            {
                return _ChildDataType;
            }
            set
            {
                _ChildDataType = value;
            }
        }
        private  String _DataType;
        public String DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                _DataType = value;
            }
        }
        private  String _TableChildType;
        public String TableChildType
        {
            get
            {
                return _TableChildType;
            }
            set
            {
                _TableChildType = value;
            }
        }
        private  String _Name;
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        private  String _DisplayName;
        public String DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }
        private  String _DataTableName;
        public String DataTableName
        {
            get
            {
                return _DataTableName;
            }
            set
            {
                _DataTableName = value;
            }
        }
        private  String _Namespace;
        public String Namespace
        {
            get
            {
                return _Namespace;
            }
            set
            {
                _Namespace = value;
            }
        }
        /// <summary>
        /// XMLDecode looks for an attribute spelled exactly Asemmbly, so renaming that string
        /// breaks reading files written with this spelling.
        /// </summary>
        private  String _Asemmbly;
        public String Asemmbly
        {
            get
            {
                return _Asemmbly;
            }
            set
            {
                _Asemmbly = value;
            }
        }


        #region "数据包定义"
        /// <summary>
        /// Returns the packet to the state of a new instance. base.Clear runs first, then every
        /// field gets its C# default. A field added to the class must also be added here, or its
        /// value survives Clear.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _Rec = false;
            _ClassName = null;
            _BaseClass = null;
            _ChildDataType = null;
            _DataType = null;
            _TableChildType = null;
            _Name = null;
            _DisplayName = null;
            _DataTableName = null;
            _Namespace = null;
            _Asemmbly = null;
        }

        /// <summary>
        /// Passes each field, with its property name as the attribute name, to WriteXmlAttrValue on
        /// node. XMLDecode uses the same eleven names, so adding or renaming a field means changing
        /// both lists together, or the value no longer comes back on decode.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXmlAttrValue(node, "Rec", _Rec);
            WriteXmlAttrValue(node, "ClassName", _ClassName);
            WriteXmlAttrValue(node, "BaseClass", _BaseClass);
            WriteXmlAttrValue(node, "ChildDataType", _ChildDataType);
            WriteXmlAttrValue(node, "DataType", _DataType);
            WriteXmlAttrValue(node, "TableChildType", _TableChildType);
            WriteXmlAttrValue(node, "Name", _Name);
            WriteXmlAttrValue(node, "DisplayName", _DisplayName);
            WriteXmlAttrValue(node, "DataTableName", _DataTableName);
            WriteXmlAttrValue(node, "Namespace", _Namespace);
            WriteXmlAttrValue(node, "Asemmbly", _Asemmbly);
        }
        /// <summary>
        /// The helpers receive the fields by ref, so decoded values go straight into the private
        /// fields without passing through the property setters.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXmlAttrValue(node, "Rec", ref _Rec);
            ReadXmlAttrValue(node, "ClassName", ref _ClassName);
            ReadXmlAttrValue(node, "BaseClass", ref _BaseClass);
            ReadXmlAttrValue(node, "ChildDataType", ref _ChildDataType);
            ReadXmlAttrValue(node, "DataType", ref _DataType);
            ReadXmlAttrValue(node, "TableChildType", ref _TableChildType);
            ReadXmlAttrValue(node, "Name", ref _Name);
            ReadXmlAttrValue(node, "DisplayName", ref _DisplayName);
            ReadXmlAttrValue(node, "DataTableName", ref _DataTableName);
            ReadXmlAttrValue(node, "Namespace", ref _Namespace);
            ReadXmlAttrValue(node, "Asemmbly", ref _Asemmbly);
        }
        /// <summary>
        /// Copies every field after base.AssignFrom has run. The string fields end up referring to
        /// the same string instances as the source.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // When sou is not a ProjectInfo, source is null and the block is skipped with no
            // exception. For example, passing a DBInfo leaves all eleven ProjectInfo fields as
            // they were, and only what base.AssignFrom copied changes.
            ProjectInfo source = sou as ProjectInfo;
            if (source != null)
            {
                _Rec = source._Rec;
                _ClassName = source._ClassName;
                _BaseClass = source._BaseClass;
                _ChildDataType = source._ChildDataType;
                _DataType = source._DataType;
                _TableChildType = source._TableChildType;
                _Name = source._Name;
                _DisplayName = source._DisplayName;
                _DataTableName = source._DataTableName;
                _Namespace = source._Namespace;
                _Asemmbly = source._Asemmbly;
            }
        }
        #endregion
    }

    //数据表字段定义
    public class DBInfo : DataPacket
    {
        /// <summary>
        /// The four string fields of DBInfo start as null and return to null on Clear.
        /// </summary>
        private  String _ID;
        public String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        private  String _DisplayName;
        public String DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }
        private  String _Param;
        public String Param
        {
            get
            {
                return _Param;
            }
            set
            {
                _Param = value;
            }
        }
        private  String _DataType;
        public String DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                _DataType = value;
            }
        }
        /// <summary>
        /// XmlNode and XmlAttribute are bool properties whose names match System.Xml types. Inside
        /// DBInfo, the parameter type in XMLEncode and XMLDecode still means System.Xml.XmlNode,
        /// because a type position looks up only types, not properties.
        /// </summary>
        private bool _XmlNode;
        public bool XmlNode
        {
            get
            {
                return _XmlNode;
            }
            set
            {
                _XmlNode = value;
            }
        }
        private bool _XmlAttribute;
        public bool XmlAttribute
        {
            get
            {
                return _XmlAttribute;
            }
            set
            {
                _XmlAttribute = value;
            }
        }
        /// <summary>
        /// Width and FloatLength are the two int fields. Clear sets both to 0, and no range is
        /// checked anywhere in this class, so negative values are stored as given.
        /// </summary>
        private  int _Width;
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        private  int _FloatLength;
        public int FloatLength
        {
            get
            {
                return _FloatLength;
            }
            set
            {
                _FloatLength = value;
            }
        }
        /// <summary>
        /// The flags from PrimeKey to IsIndex are independent bools. Nothing here ties one to
        /// another, so, for example, PrimeKey true with IsNotNull false is stored as given.
        /// </summary>
        private  bool _PrimeKey;
        public bool PrimeKey
        {
            get
            {
                return _PrimeKey;
            }
            set
            {
                _PrimeKey = value;
            }
        }
        private bool _IsNotNull;
        public bool IsNotNull
        {
            get
            {
                return _IsNotNull;
            }
            set
            {
                _IsNotNull = value;
            }
        }
        private bool _IsQuery;
        public bool IsQuery
        {
            get
            {
                return _IsQuery;
            }
            set
            {
                _IsQuery = value;
            }
        }
        private bool _IsOrderBy;
        public bool IsOrderBy
        {
            get
            {
                return _IsOrderBy;
            }
            set
            {
                _IsOrderBy = value;
            }
        }
        private bool _IsIndex;
        public bool IsIndex
        {
            get
            {
                return _IsIndex;
            }
            set
            {
                _IsIndex = value;
            }
        }

        #region "数据包定义"
        /// <summary>
        /// Same pattern as ProjectInfo.Clear: base first, then the four strings to null, the two
        /// ints to 0 and the seven bools to false.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _ID = null;
            _DisplayName = null;
            _Param = null;
            _DataType = null;
            _XmlNode = false;
            _XmlAttribute = false;
            _Width = 0;
            _FloatLength = 0;
            _PrimeKey = false;
            _IsNotNull = false;
            _IsQuery = false;
            _IsOrderBy = false;
            _IsIndex = false;
        }

        /// <summary>
        /// Thirteen attribute names, one per field in declaration order, which XMLDecode must
        /// repeat exactly. The strings "XmlNode" and "XmlAttribute" here are attribute names, not
        /// types. Each field's C# type picks the helper overload.
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXmlAttrValue(node, "ID", _ID);
            WriteXmlAttrValue(node, "DisplayName", _DisplayName);
            WriteXmlAttrValue(node, "Param", _Param);
            WriteXmlAttrValue(node, "DataType", _DataType);
            WriteXmlAttrValue(node, "XmlNode", _XmlNode);
            WriteXmlAttrValue(node, "XmlAttribute", _XmlAttribute);
            WriteXmlAttrValue(node, "Width", _Width);
            WriteXmlAttrValue(node, "FloatLength", _FloatLength);
            WriteXmlAttrValue(node, "PrimeKey", _PrimeKey);
            WriteXmlAttrValue(node, "IsNotNull", _IsNotNull);
            WriteXmlAttrValue(node, "IsQuery", _IsQuery);
            WriteXmlAttrValue(node, "IsOrderBy", _IsOrderBy);
            WriteXmlAttrValue(node, "IsIndex", _IsIndex);
        }
        /// <summary>
        /// Reads the thirteen names back by ref into the fields. Changing a field's type, such as
        /// Width from int to string, changes which overload runs here and in XMLEncode.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXmlAttrValue(node, "ID", ref _ID);
            ReadXmlAttrValue(node, "DisplayName", ref _DisplayName);
            ReadXmlAttrValue(node, "Param", ref _Param);
            ReadXmlAttrValue(node, "DataType", ref _DataType);
            ReadXmlAttrValue(node, "XmlNode", ref _XmlNode);
            ReadXmlAttrValue(node, "XmlAttribute", ref _XmlAttribute);
            ReadXmlAttrValue(node, "Width", ref _Width);
            ReadXmlAttrValue(node, "FloatLength", ref _FloatLength);
            ReadXmlAttrValue(node, "PrimeKey", ref _PrimeKey);
            ReadXmlAttrValue(node, "IsNotNull", ref _IsNotNull);
            ReadXmlAttrValue(node, "IsQuery", ref _IsQuery);
            ReadXmlAttrValue(node, "IsOrderBy", ref _IsOrderBy);
            ReadXmlAttrValue(node, "IsIndex", ref _IsIndex);
        }
        /// <summary>
        /// Copies all thirteen fields after base.AssignFrom.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source that is not a DBInfo gives null here, so only the base part is copied and
            // no exception is thrown.
            DBInfo source = sou as DBInfo;
            if (source != null)
            {
                _ID = source._ID;
                _DisplayName = source._DisplayName;
                _Param = source._Param;
                _DataType = source._DataType;
                _XmlNode = source._XmlNode;
                _XmlAttribute = source._XmlAttribute;
                _Width = source._Width;
                _FloatLength = source._FloatLength;
                _PrimeKey = source._PrimeKey;
                _IsNotNull = source._IsNotNull;
                _IsQuery = source._IsQuery;
                _IsOrderBy = source._IsOrderBy;
                _IsIndex = source._IsIndex;
            }
        }
        #endregion
    }

    /// <summary>
    /// Typed list of ProjectInfo packets. All it adds to NorDataList is setting ItemType in both
    /// constructors.
    /// </summary>
    public class ProjectInfoList : NorDataList
    {
        public ProjectInfoList()
            : base()
        {
            ItemType = typeof(ProjectInfo);
        }

        /// <summary>
        /// The base constructor runs with c first, and ItemType is assigned only after it returns,
        /// so whatever NorDataList does with c happens before ItemType is set to ProjectInfo.
        /// </summary>
        public ProjectInfoList(ICollection c)
            : base(c)
        {
            ItemType = typeof(ProjectInfo);
        }

    }
    /// <summary>
    /// EngineCoreSvr creates one empty DBInfoList and fills it from the DBInfoList element under
    /// the model root through DataPacket.ReadXMLValue.
    /// </summary>
    public class DBInfoList : NorDataList
    {
        public DBInfoList()
            : base()
        {
            ItemType = typeof(DBInfo);
        }

        /// <summary>
        /// As in ProjectInfoList, base(c) finishes before ItemType is set, and either constructor
        /// leaves ItemType equal to typeof(DBInfo).
        /// </summary>
        public DBInfoList(ICollection c)
            : base(c)
        {
            ItemType = typeof(DBInfo);
        }

    }
}
