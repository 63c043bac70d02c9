/*
 * Builds the C# source text of a data class from a project description (ProjectInfo) and an
 * ordered list of field descriptions (DBInfoList). GetDomainReSource checks both inputs, writes a
 * header, using directives and a namespace, and then takes one of two shapes depending on
 * BaseClass. The first is a list class whose two constructors only set ItemType. The second is a
 * record class with private fields, a constructor, properties and overrides of Clear, XMLEncode,
 * XMLDecode and AssignFrom. Each per-field section loops over the same DBInfoList, so fields
 * appear in the same order in every section. The only shared state is the two inputs, which are
 * read fresh on each call.
 */
using System;
using System.Collections.Generic;
using ModelSvr;

namespace AnalysisEngine
{
    /// <summary>
    /// Holds the two inputs for GetDomainReSource; nothing it generates is cached, and each call
    /// rebuilds the whole text.
    /// </summary>
    class DomainEngine
    {
        /// <summary>
        /// Can be replaced through the property between calls; the generator reads whatever value
        /// is present when GetDomainReSource runs.
        /// </summary>
        private DBInfoList _DBInfoListP;
        public DBInfoList DBInfoListP
        {
            get { return _DBInfoListP; }
            set { _DBInfoListP = value; }
        }
        private ProjectInfo _ProjectInfoP;
        public ProjectInfo ProjectInfoP
        {
            get { return _ProjectInfoP; }
            set { _ProjectInfoP = value; }
        }

        /// <summary>
        /// Neither argument is checked here; a null input is reported only later, as the text
        /// returned by GetDomainReSource.
        /// </summary>
        public DomainEngine(DBInfoList dbinfolist, ProjectInfo projectinfo)
        {
            _DBInfoListP = dbinfolist;
            _ProjectInfoP = projectinfo;
        }
        /// <summary>
        /// Being private, it blocks outside code from creating an engine without inputs, though the
        /// property setters can still set them to null afterwards.
        /// </summary>
        private DomainEngine()
        {
        }

        /// <summary>
        /// Returns the generated source, or an error message in its place when an input is missing;
        /// the return type is the same in both cases, so callers can tell them apart only by the
        /// content.
        /// </summary>
        public string GetDomainReSource()
        {
            // ProjectInfo is checked first, so when both inputs are null only its message is
            // returned.
            if (_ProjectInfoP == null)
            {
                return "ProjectInfo为空，请检查";
            }
            if (_DBInfoListP == null)
            {
                return "DBInfoList为空，请检查";
            }
            String ReSource = String.Empty;
            ReSource += "#region 版本说明\n";
            ReSource += "/*****************************************************************************\n";
            ReSource += "* \n";
            ReSource += "* 项    目 :\n";
            ReSource += "* 作    者 : 示例单位 \n";
            // DateTime.Now.ToString() uses the current culture's format, so the header text
            // changes with the machine's locale and with every call.
            ReSource += "* 创建时间 : " + DateTime.Now.ToString() + " \n";
            ReSource += "*\n";
            ReSource += "* Copyright (C) 2010 - 示例单位";
            ReSource += " * \n";
            ReSource += " *****************************************************************************/\n";
            ReSource += "#endregion\n\n";
            // The emitted class refers to its base class and to DataPacket without qualification,
            // so those names must resolve through these using directives or through the target
            // namespace.
            ReSource += "using System;\nusing System.Collections;\nusing System.Text;\nusing SyteVik.Data;\nusing SyteVik.WorkZoneData;\n\n";
            // The namespace is inserted verbatim with no check; an empty or malformed value
            // produces emitted text that does not compile.
            ReSource += "namespace "+_ProjectInfoP.Namespace+ "\n";
            ReSource += "{\n";
            ReSource += "    /// <summary>\n";
            // When Rec is set, the emitted class name gains a "Rec" suffix in the summary and
            // declaration; the constructors and the cast in AssignFrom take the same name, so
            // the emitted class compiles.
            string className = _ProjectInfoP.ClassName + (_ProjectInfoP.Rec ? "Rec" : "");
            if (_ProjectInfoP.Rec)
            {
                ReSource += "    /// " + _ProjectInfoP.ClassName + "Rec " + _ProjectInfoP.DisplayName + "的摘要说明。\n";
            }
            else
            {
                ReSource += "    /// " + _ProjectInfoP.ClassName + " " + _ProjectInfoP.DisplayName + "的摘要说明。\n";
            }
            ReSource += "    /// </summary>\n";
            // The comparison is exact and case-sensitive; any other BaseClass value, including
            // null, takes the record-class branch below.
            if (_ProjectInfoP.BaseClass == "NorDataList")
            {
                if (_ProjectInfoP.Rec)
                {   
                    ReSource += "    public class "+_ProjectInfoP.ClassName+ "Rec:"+_ProjectInfoP.BaseClass+ "\n";
                }
                else
                {
                    ReSource += "    public class " + _ProjectInfoP.ClassName + ":" + _ProjectInfoP.BaseClass + "\n"; 
                }
                ReSource += "    {\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 初始化新实例 \n";
                ReSource += "        /// </summary>\n";
                ReSource += "        public " + className + "()\n";
                ReSource += "        {\n";
                // ProjectInfo.DataType here is the element type of the list, not a field type; it
                // goes into typeof as written.
                ReSource += "            ItemType = typeof(" + _ProjectInfoP.DataType + ");\n";
                ReSource += "        }\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 初始化新实例，该实例包含从指定集合复制的元素并且具有与所复制的元素数相同的初始容量。\n";
                ReSource += "        /// </summary>\n";
                ReSource += "        /// <param name=\"c\"></param>\n";
                // The base constructor copies the collection first, and ItemType is set only after
                // that.
                ReSource += "        public " + className + "(ICollection c): base(c) \n";
                ReSource += "        {\n\n";
                ReSource += "            ItemType = typeof(" + _ProjectInfoP.DataType + ");\n";
                ReSource += "        }\n\n";
                // The list class opens no region, so no "#endregion" is written (an unmatched one
                // did not compile).
                // The list branch closes the class and namespace here and writes no fields,
                // properties or methods, so the field list does not affect it.
                ReSource += "    }\n";
                ReSource += "}\n";
            }
            else
            {
                if (_ProjectInfoP.Rec)
                {
                    ReSource += "    public class " + _ProjectInfoP.ClassName + "Rec:" + _ProjectInfoP.BaseClass + "\n";
                }
                else
                {
                    ReSource += "    public class " + _ProjectInfoP.ClassName + ":" + _ProjectInfoP.BaseClass + "\n";
                }
                ReSource += "    {\n";
                ReSource += "        #region 私有字段\n\n";
                // First of several passes over the same list, this one writing one private field
                // per entry, named "_" plus Param. DataType must be non-null, because Contains is
                // called on it. For example, DataType "Extention2" with ProjectInfo.Extention2 set
                // to "OrderList" and Param "Items" gives "private OrderList   _Items      ;
                // // " followed by the DisplayName.
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    ReSource += "        private ";
                    // A DataType that contains "Extention" but matches none of the three cases,
                    // such as "Extention4", adds no type text at all.
                    if (dbiter.DataType.Contains("Extention"))
                    {
                        switch (dbiter.DataType)
                        {
                            case "Extention1": ReSource += _ProjectInfoP.Extention1 + "   "; break;
                            case "Extention2": ReSource += _ProjectInfoP.Extention2 + "   "; break;
                            case "Extention3": ReSource += _ProjectInfoP.Extention3 + "   "; break;
                        }
                    }
                    else
                    {
                        ReSource += dbiter.DataType + "   ";
                    }
                    ReSource += "_" + dbiter.Param;
                    // The DisplayName is written as a trailing line comment, so the emitted line
                    // cannot hold more code after it.
                    ReSource += "      ;      // ";
                    ReSource += dbiter.DisplayName + "\n";
                }
                ReSource += "\n";
                ReSource += "        #endregion\n\n";
                ReSource += "        #region 构造函数\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 初始化新实例 \n";
                ReSource += "        /// </summary>\n";
                ReSource += "        public " + className + "()\n";
                ReSource += "        {\n";
                // The constructor creates an instance only for extension-typed fields, using a
                // parameterless "new". The type named in ProjectInfo must therefore have an
                // accessible parameterless constructor. All other fields keep their C# default
                // values.
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    if (dbiter.DataType.Contains("Extention"))
                    {
                        switch (dbiter.DataType)
                        {
                            case "Extention1": ReSource += "            _" + dbiter.Param + "       = new " + _ProjectInfoP.Extention1 + "();\n"; break;
                            case "Extention2": ReSource += "            _" + dbiter.Param + "       = new " + _ProjectInfoP.Extention2 + "();\n"; break;
                            case "Extention3": ReSource += "            _" + dbiter.Param + "       = new " + _ProjectInfoP.Extention3 + "();\n"; break;
                        }
                    }
                }
                ReSource += "        }\n\n";
                ReSource += "        #endregion\n\n";
                ReSource += "        #region 属性定义\n\n";
                // Each property is public, takes the bare Param as its name, and wraps the
                // underscored field. For example, Param "Name" with DataType "string" gives
                // "public string Name { get { return _Name ;} set { _Name = value; } }".
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    ReSource += "        /// <summary>\n";
                    ReSource += "        /// " + dbiter.DisplayName + "\n";
                    ReSource += "        /// </summary>\n";
                    if (dbiter.DataType.Contains("Extention"))
                    {
                        switch (dbiter.DataType)
                        {
                            case "Extention1": ReSource += "        public " + _ProjectInfoP.Extention1 + "           " + dbiter.Param; break;
                            case "Extention2": ReSource += "        public " + _ProjectInfoP.Extention2 + "           " + dbiter.Param; break;
                            case "Extention3": ReSource += "        public " + _ProjectInfoP.Extention3 + "           " + dbiter.Param; break;
                        }
                    }
                    else
                    {
                        // A plain DataType is copied as written, so it must be a valid C# type
                        // name that is visible from the target namespace.
                        ReSource += "        public " + dbiter.DataType + "           " + dbiter.Param;
                    }
                    ReSource += "        { get { return _" + dbiter.Param + "       ;} set { _";
                    ReSource += dbiter.Param + "        = value; } }\n";
                }
                ReSource += "\n        #endregion\n\n";
                ReSource += "        #region 重载公共函数\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 清除所有数据。\n";
                ReSource += "        /// </summary>\n";
                ReSource += "        public override void Clear()\n";
                ReSource += "        {\n";
                ReSource += "            base.Clear ();\n\n";
                // Clear calls the base Clear first and then resets every field in list order.
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    // Clear matches on the raw DataType. Extension fields call Clear() on the field;
                    // any other type not listed, such as decimal or byte[], gets its default value.
                    switch (dbiter.DataType)
                    {
                        // The literal 0 is an int; the same emitted line compiles for short and
                        // byte as well, because an in-range constant converts to them implicitly.
                        case "int": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        case "double": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        case "float": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        // DateTime fields reset to DateTime.MinValue, not to null, because
                        // DateTime is a value type.
                        case "DateTime": ReSource += "            _" + dbiter.Param + "        = DateTime.MinValue;\n"; break;
                        case "bool": ReSource += "            _" + dbiter.Param + "        = false;\n"; break;
                        case "long": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        case "short": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        case "byte": ReSource += "            _" + dbiter.Param + "        = 0;\n"; break;
                        case "string": ReSource += "            _" + dbiter.Param + "        = null;\n"; break;
                        default: ReSource += "            _" + dbiter.Param + (dbiter.DataType.Contains("Extention") ? "        .Clear();\n" : "        = default(" + dbiter.DataType + ");\n"); break;
                    }
                }
                ReSource += "        }\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 用指定节点序列化整个数据对象。\n";
                ReSource += "        /// </summary>\n";
                ReSource += "        /// <param name=\"node\">用于序列化的 XmlNode 节点。</param>\n";
                ReSource += "        public override void XMLEncode(System.Xml.XmlNode node)\n";
                ReSource += "        {\n";
                ReSource += "            base.XMLEncode (node);\n\n";
                // The XmlNode and XmlAttribute flags choose the writer. The four conditions
                // exclude one another, so each field produces exactly one call.
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    if (!dbiter.XmlNode && !dbiter.XmlAttribute)
                    {
                        ReSource += "            WriteXMLValue(node, \"" + dbiter.Param + "\", _" + dbiter.Param + ");\n";
                    }
                    if (dbiter.XmlNode && !dbiter.XmlAttribute)
                    {
                        ReSource += "            WriteXmlNodeValue(node, \"" + dbiter.Param + "\", _" + dbiter.Param + ");\n";
                    }
                    if (!dbiter.XmlNode && dbiter.XmlAttribute)
                    {
                        ReSource += "            WriteXmlAttrValue(node, \"" + dbiter.Param + "\", _" + dbiter.Param + ");\n";
                    }
                    // When both flags are set, XmlNode wins, and the result is the same call as
                    // XmlNode alone.
                    if (dbiter.XmlNode && dbiter.XmlAttribute)
                    {
                        ReSource += "            WriteXmlNodeValue(node, \"" + dbiter.Param + "\", _" + dbiter.Param + ");\n";
                    }
                }
                ReSource += "        }\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 用指定节点反序列化整个数据对象。\n";
                ReSource += "        /// </summary>\n";
                ReSource += "        /// <param name=\"node\">用于反序列化的 XmlNode 节点。</param>\n";
                ReSource += "        public override void XMLDecode(System.Xml.XmlNode node)\n";
                ReSource += "        {\n";
                ReSource += "            base.XMLDecode (node);\n\n";
                // Decoding uses the same flag-to-method mapping as encoding, so a field written as
                // an attribute is read back as an attribute. Changing one table without the other
                // breaks the round trip.
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    if (!dbiter.XmlNode && !dbiter.XmlAttribute)
                    {
                        // Each field is passed by ref, so the reader assigns the private field
                        // directly and skips the property setter.
                        ReSource += "            ReadXMLValue(node, \"" + dbiter.Param + "\", ref  _" + dbiter.Param + ");\n";
                    }
                    if (dbiter.XmlNode && !dbiter.XmlAttribute)
                    {
                        ReSource += "            ReadXmlNodeValue(node, \"" + dbiter.Param + "\", ref _" + dbiter.Param + ");\n";
                    }
                    if (!dbiter.XmlNode && dbiter.XmlAttribute)
                    {
                        ReSource += "            ReadXmlAttrValue(node, \"" + dbiter.Param + "\", ref  _" + dbiter.Param + ");\n";
                    }
                    if (dbiter.XmlNode && dbiter.XmlAttribute)
                    {
                        ReSource += "            ReadXmlNodeValue(node, \"" + dbiter.Param + "\", ref  _" + dbiter.Param + ");\n";
                    }
                }
                ReSource += "        }\n\n";
                ReSource += "        /// <summary>\n";
                ReSource += "        /// 复制数据对象\n";
                ReSource += "        /// </summary>\n";
                ReSource += "        /// <param name=\"sou\">源对象,需从DataPacket继承</param>\n";
                // The base data is copied first; the cast with "as" then decides whether the
                // fields are copied too.
                ReSource += "        public override void AssignFrom(DataPacket sou)\n";
                ReSource += "        {\n";
                ReSource += "            base.AssignFrom (sou);\n\n";
                // If sou is not an instance of this class or a subclass, s is null, and only the
                // base part of the object is copied.
                ReSource += "            " + className + " s = sou as " + className + ";\n";
                ReSource += "            if (s != null)\n";
                ReSource += "            {\n";
                foreach (DBInfo dbiter in _DBInfoListP)
                {
                    // Fields are copied by plain assignment. For class-typed fields, this leaves
                    // the two objects sharing the same instance. Reading the private field s._X is
                    // allowed because s is the same class.
                    ReSource += "                _" + dbiter.Param + "        = s._" + dbiter.Param + "       ;\n";
                }
                ReSource += "            }\n";
                ReSource += "        }\n\n";
                ReSource += "        #endregion\n";
                ReSource += "    }\n";
                // Both branches close the class and namespace themselves, so the returned text is
                // complete whichever branch ran.
                ReSource += "}\n";
            }      
            return ReSource;
        }
    }
}
