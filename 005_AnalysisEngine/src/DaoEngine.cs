/*
 * Builds the complete text of a C# data-access source file from a project description and a list
 * of field descriptors, and returns it as one string. A caller supplies both inputs through the
 * constructor or the properties and then calls GetDaoReSource. That method appends fixed template
 * text, filling in names from the project info and adding per-field fragments from several passes
 * over the field list. The text it produces holds a header, a commented configuration snippet, an
 * interface, an implementation class, a query-parameter class and an IComparer sorter. Nothing is
 * written anywhere; the returned string is the only output.
 */
using System;
using System.Collections;
using SyteVik.Data;

namespace AnalysisEngine
{
    /// <summary>
    /// 根据项目信息与字段信息生成 Dao 源代码。
    /// </summary>
    internal class DaoEngine
    {
        /// <summary>
        /// Field descriptors that drive every per-field loop below; the list is walked in order, so
        /// generated members, setter calls and switch cases appear in list order.
        /// </summary>
        private ModelSvr.DBInfoList _DBInfoListP;
        /// <summary>
        /// Supplies ClassName, Namespace, Asemmbly and the three Extention type names that are
        /// spliced into the generated text.
        /// </summary>
        private ModelSvr.ProjectInfo _ProjectInfoP;

        /// <summary>
        /// GetDaoReSource reads the backing fields at call time, so replacing the list here between
        /// calls changes the next generated file.
        /// </summary>
        public ModelSvr.DBInfoList DBInfoListP
        {
            get { return _DBInfoListP; }
            set { _DBInfoListP = value; }
        }

        /// <summary>
        /// Like DBInfoListP, a new value takes effect on the next GetDaoReSource call.
        /// </summary>
        public ModelSvr.ProjectInfo ProjectInfoP
        {
            get { return _ProjectInfoP; }
            set { _ProjectInfoP = value; }
        }

        /// <summary>
        /// No validation happens here; null inputs are accepted and only detected when
        /// GetDaoReSource runs.
        /// </summary>
        public DaoEngine(ModelSvr.DBInfoList dbinfolist, ModelSvr.ProjectInfo projectinfo)
        {
            _DBInfoListP = dbinfolist;
            _ProjectInfoP = projectinfo;
        }

        /// <summary>
        /// Private, so outside code cannot create an engine without passing the two inputs.
        /// </summary>
        private DaoEngine() { }

        /// <summary>
        /// Returns the Param of the first descriptor whose PrimeKey is true, or an empty string
        /// when none is flagged. For example, fields [Name, Id(key), Code(key)] give "Id". The list
        /// must not be null, because foreach over a null list throws NullReferenceException.
        /// </summary>
        private string GetPrimaryKey()
        {
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                if (info.PrimeKey) return info.Param;
            }
            return "";
        }

        /// <summary>
        /// Concatenates the whole generated file in a fixed order and returns it. The two null
        /// checks return a plain message string instead of source code, so a caller that saves the
        /// result directly saves that message.
        /// </summary>
        public string GetDaoReSource()
        {
            // ProjectInfo is checked first, so when both inputs are null the ProjectInfo message
            // is the one returned.
            if (_ProjectInfoP == null) return "ProjectInfo为空，请检查";
            if (_DBInfoListP == null) return "DBInfoList为空，请检查";
            // Strings are immutable, so each += below allocates a new string holding everything
            // built so far.
            string str = string.Empty;
            str += "#region 版本说明\n";
            str += "/*****************************************************************************\n";
            str += "* \n";
            str += "* 项    目 :\n";
            str += "* 作    者 : 示例软件公司 \n";
            // DateTime.Now.ToString() formats with the current culture, so the header timestamp
            // differs between machines and between runs.
            str += "* 创建时间 : " + DateTime.Now.ToString() + " \n";
            str += "*\n";
            str += "* Copyright (C) 2010 - 示例软件公司";
            str += " * \n";
            str += " *****************************************************************************/\n";
            str += "#endregion\n\n";

            // The factory configuration is emitted inside a block comment, so the generated file
            // still compiles while it carries text to copy into configuration. With Namespace
            // "Shop.Data", ClassName "Order" and Asemmbly "Shop", it reads assembly="Shop.dll" and
            // interface="Shop.Data.IOrderDao, Shop.Data".
            str += "/*\n";
            str += "    <daoFactory assembly=\"" + _ProjectInfoP.Asemmbly + ".dll\">\n";
            str += "      <dao\n";
            str += "        interface=\"" + _ProjectInfoP.Namespace + ".I" + _ProjectInfoP.ClassName + "Dao, " + _ProjectInfoP.Namespace + "\"\n";
            str += "        implementation=\"" + _ProjectInfoP.Namespace + "." + _ProjectInfoP.ClassName + "Dao," + _ProjectInfoP.Namespace + "\" />\n";
            str += "    </daoFactory>\n";
            str += "*/\n\n";

            // These imports must cover every type the generated code refers to: Hashtable,
            // IComparer and Comparer from System.Collections, plus DataPacket, DataList,
            // NorDataList, QueryParameter and BaseSqlMapDao from the remaining namespaces.
            str += "using System;\n";
            str += "using System.Collections;\n";
            str += "using System.Text;\n";
            str += "using SyteVik.Data;\n";
            str += "using SyteVik.db;\n";
            str += "using SyteVik.db.IBatis;\n";
            str += "using IBatisNet.DataAccess;\n";
            str += "using IBatisNet.DataAccess.DaoSessionHandlers;\n";
            str += "using IBatisNet.DataAccess.Interfaces;\n";
            str += "using IBatisNet.DataMapper;\n\n";
            str += "namespace " + _ProjectInfoP.Namespace + "\n";
            str += "{\n";
            str += "    /// <summary>\n";
            str += "    /// I" + _ProjectInfoP.ClassName + "Dao接口定主义。\n";
            str += "    /// </summary>\n";
            // The generated interface declares no members of its own, so its whole contract comes
            // from IDataProvider.
            str += "    public interface I" + _ProjectInfoP.ClassName + "Dao : IDataProvider\n";
            str += "    {\n";
            str += "    }\n\n";
            str += "    /// <summary>\n";
            str += "    /// " + _ProjectInfoP.ClassName + "Dao实现, 从BaseSqlMapDao继承。\n";
            str += "    /// </summary>\n";
            // The implementation inherits BaseSqlMapDao, which supplies the ExecuteQueryForObject,
            // ExecuteQueryForList, ExecuteInsert, ExecuteUpdate and ExecuteDelete calls made in
            // the generated bodies.
            str += "      public class " + _ProjectInfoP.ClassName + "Dao : BaseSqlMapDao,I" + _ProjectInfoP.ClassName + "Dao \n";
            str += "    {\n";
            str += "        #region 私有函数\n\n";
            str += "        /// <summary>\n";
            str += "        /// 初始化数据对象的Null值属性\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            // The generated InitialNullValue runs before every generated insert and update, so
            // that required fields reach the mapped statement as "" and not as null.
            str += "        private void InitialNullValue(DataPacket Data)\n";
            str += "        {\n";
            str += "            " + _ProjectInfoP.ClassName + " data = Data as " + _ProjectInfoP.ClassName +";\n";
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                // Only fields that are not the primary key and are flagged IsNotNull get a
                // null-to-empty line. For example, Id(key, IsNotNull), Name(IsNotNull) and Age
                // produce only the line for Name. Assigning "" requires the field to be a string
                // in the generated class, or the generated file will not compile.
                if (!info.PrimeKey && info.IsNotNull) str += "            if (data." + info.Param + " == null) data." + info.Param + " = \"\";\n";
            }
            str += "        }\n\n";
            str += "        #endregion\n\n";

            str += "        #region 公共函数\n\n";
            str += "        /// <summary>\n";
            str += "        /// 根据条件对象取得条件 Hashtable\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">条件对象</param>\n";
            str += "        /// <param name=\"Order\">排序字段</param>\n";
            str += "        /// <returns>条件Hashtable</returns>\n";
            // Every generated query method builds its condition table through this static helper,
            // so the keys that reach the mapped statement are the ones the QueryPara setters add.
            str += "        public static QueryParameter GetParaHashTable(" + _ProjectInfoP.ClassName +
                   " Data, string Order)\n";
            str += "        {\n";
            str += "            return new " + _ProjectInfoP.ClassName + "QueryPara(Data, Order);\n";
            str += "        }\n\n";
            str += "        #endregion\n\n";

            str += "        #region IPagedDataProvider 成员\n\n";
            str += "        /// <summary>\n";
            str += "        /// 查询记录数,条件表参见 <see cref=\"SyteVik.db.IDataProvider\"/>\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"queryPar\">条件表</param>\n";
            str += "        /// <returns>记录数</returns>\n";
            str += "        public int QueryCount(Hashtable queryPar)\n";
            str += "        {\n";
            // Statement names are formed as verb plus ClassName: QueryXCount, QueryXList, InsertX,
            // UpdateX, GetX and DeleteX. With ClassName "Order" this is "QueryOrderCount", and
            // each such id must exist in the mapping configuration.
            str += "            return QueryCount(\"Query" + _ProjectInfoP.ClassName + "Count\", queryPar);\n";
            str += "        }\n";

            str += "        /// <summary>\n";
            str += "        /// 查询列表,条件表参见 <see cref=\"SyteVik.db.IDataProvider\"/>\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"queryPar\">条件表</param>\n";
            str += "        /// <param name=\"Start\">起始记录</param>\n";
            str += "        /// <param name=\"PageSize\">页长度</param>\n";
            str += "        /// <returns>列表</returns>\n";
            str += "        public DataList QueryList(Hashtable queryPar, int Start, int PageSize)\n";
            str += "        {\n";
            str += "            return QueryList(\"Query" + _ProjectInfoP.ClassName + "List\", queryPar, Start, PageSize);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 查询记录数\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"queryPara\">查询条件对象</param>\n";
            str += "        /// <returns>记录数</returns>\n";
            str += "        public int QueryCount(string statementName, Hashtable queryPara)\n";
            str += "        {\n";
            // The generated (int) cast unboxes the returned object, so the count statement must
            // produce a boxed int exactly; another numeric type such as long throws
            // InvalidCastException.
            str += "            return (int)ExecuteQueryForObject(statementName, queryPara);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 查询列表\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"queryPara\">查询条件对象</param>\n";
            str += "        /// <param name=\"Start\">起始记录</param>\n";
            str += "        /// <param name=\"PageSize\">页长度</param>\n";
            str += "        /// <returns>列表</returns>\n";
            str += "        public DataList QueryList(string statementName, Hashtable queryPara, int Start, int PageSize)\n";
            str += "        {\n";
            // The generated cast throws at runtime if the list returned by ExecuteQueryForList is
            // not a NorDataList.
            str += "            NorDataList list = (NorDataList)ExecuteQueryForList(statementName, queryPara, Start, PageSize);\n\n";
            str += "            return list;\n";
            str += "        }\n\n";

            str += "        #endregion\n\n";

            str += "        #region IDataProvider 成员\n\n";

            str += "        /// <summary>\n";
            str += "        /// 取记录数\n";
            str += "        /// </summary>\n";
            str += "        public int GetCount()\n";
            str += "        {\n";
            // With null data and a null order, the generated GetCount adds no field conditions and
            // no _OrderBy key, so it counts everything the count statement selects.
            str += "            Hashtable para = GetParaHashTable(null, null);\n\n";
            str += "            return QueryCount(para);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 取列表\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Start\">起始记录</param>\n";
            str += "        /// <param name=\"PageSize\">页长度</param>\n";
            str += "        /// <param name=\"OrderByField\">排序字段</param>\n";
            str += "        public DataList GetList(int Start, int PageSize, string OrderByField)\n";
            str += "        {\n";
            // The generated GetList filters on nothing and passes only the order, which is added
            // under _OrderBy when it is non-empty.
            str += "            Hashtable para = GetParaHashTable(null, OrderByField);\n\n";
            str += "            return QueryList(para, Start, PageSize);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 查询记录数\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">条件对象</param>\n";
            str += "        /// <returns>记录数</returns>\n";
            str += "        public int QueryCount(DataPacket Data)\n";
            str += "        {\n";
            // The 'as' cast turns a DataPacket of another type into null, and SetQueryPara then
            // adds no field conditions for it.
            str += "            Hashtable para = GetParaHashTable(Data as " + _ProjectInfoP.ClassName + ", null);\n\n";
            str += "            return QueryCount(para);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 查询列表\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">条件对象</param>\n";
            str += "        /// <param name=\"Start\">起始记录</param>\n";
            str += "        /// <param name=\"PageSize\">页长度</param>\n";
            str += "        /// <returns>列表</returns>\n";
            str += "        /// <param name=\"OrderByField\">排序字段</param>\n";
            str += "        public DataList QueryList(DataPacket Data, int Start, int PageSize, string OrderByField)\n";
            str += "        {\n";
            str += "            Hashtable para = GetParaHashTable(Data as " + _ProjectInfoP.ClassName + ", OrderByField);\n";
            str += "            return QueryList(para, Start, PageSize);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 添加新记录\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <returns>返回对象</returns>\n";
            str += "        public object Insert(DataPacket Data)\n";
            str += "        {\n";
            // The short overloads pass a fixed statement name to the statementName overloads, so
            // InitialNullValue runs on both paths.
            str += "            return Insert(\"Insert" + _ProjectInfoP.ClassName + "\", Data);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 添加新记录\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <returns>返回对象</returns>\n";
            str += "        public object Insert(string statementName, DataPacket Data)\n";
            str += "        {\n";
            // The null fields are normalised before ExecuteInsert, so the insert statement sees ""
            // for each required string field.
            str += "            InitialNullValue(Data);\n\n";
            str += "            object ret = ExecuteInsert(statementName, Data);\n";
            str += "            return ret;\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 更新记录\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <returns>无</returns>\n";
            str += "        public int Update(DataPacket Data)\n";
            str += "        {\n";
            // Passes the fixed statement name "Update" plus ClassName to the statementName
            // overload below.
            str += "            return Update(\"Update" + _ProjectInfoP.ClassName + "\", Data);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 更新记录\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <param name=\"detail\">更新明细数据</param>\n";
            str += "        /// <returns>无</returns>\n";
            str += "        public int Update(DataPacket Data, bool detail)\n";
            str += "        {\n";
            str += "            return Update(\"Update" + _ProjectInfoP.ClassName + "\", Data, detail);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 更新记录, 指定 sqlMap 映射语句\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <returns>更新记录数</returns>\n";
            str += "        public int Update(string statementName, DataPacket Data)\n";
            str += "        {\n";
            // The two-argument statementName overload passes detail = true to the full overload.
            str += "            return Update(statementName, Data, true);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 更新记录, 指定 sqlMap 映射语句\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"Data\">数据对象</param>\n";
            str += "        /// <param name=\"detail\">更新明细数据</param>\n";
            str += "        /// <returns>更新记录数</returns>\n";
            str += "        public int Update(string statementName, DataPacket Data, bool detail)\n";
            str += "        {\n";
            // Update applies the same normalisation as Insert before calling ExecuteUpdate, and
            // returns the count that ExecuteUpdate gives back.
            str += "            InitialNullValue(Data);\n\n";
            str += "            int ret = ExecuteUpdate(statementName, Data);\n\n";
            str += "            return ret;\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 取详细数据\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"data\">条件对象</param>\n";
            str += "        /// <returns>数据对象</returns>\n";
            str += "        public DataPacket GetDetail(DataPacket data)\n";
            str += "        {\n";
            // GetDetail(data) passes detail = true, and the next overload supplies the statement
            // name "Get" plus ClassName.
            str += "            return GetDetail(data, true);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 取数据\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"data\">条件对象</param>\n";
            str += "        /// <param name=\"detail\">取明细数据</param>\n";
            str += "        /// <returns>数据对象</returns>\n";
            str += "        public DataPacket GetDetail(DataPacket data, bool detail)\n";
            str += "        {\n";
            str += "            return GetDetail(\"Get" + _ProjectInfoP.ClassName + "\", data, detail);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 取数据\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            str += "        /// <param name=\"Data\">条件对象</param>\n";
            str += "        /// <param name=\"detail\">取明细数据</param>\n";
            str += "        /// <returns>数据对象</returns>\n";
            str += "        public DataPacket GetDetail(string statementName, DataPacket Data, bool detail)\n";
            str += "        {\n";
            // Casting a null reference to a class type yields null, so a lookup that finds no row
            // returns null from the generated GetDetail instead of throwing.
            str += "            return (" + _ProjectInfoP.ClassName + ")ExecuteQueryForObject(statementName, Data);\n";
            str += "        }\n\n";

            str += "        /// <summary>\n";
            str += "        /// 删除记录\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Data\">条件对象</param>\n";
            str += "        public void Delete(DataPacket Data)\n";
            str += "        {\n";
            // The generated Delete discards whatever ExecuteDelete returns.
            str += "            ExecuteDelete(\"Delete" + _ProjectInfoP.ClassName + "\", Data);\n";
            str += "        }\n\n";
            str += "        #endregion\n";
            str += "    }\n\n";

            str += "    /// <summary>\n";
            str += "    /// " + _ProjectInfoP.ClassName + " 查询参数\n";
            str += "    /// </summary>\n";
            // The generated QueryPara class gathers conditions and the sort order for the mapped
            // statements, using the inherited AddCondition, AddDateRange and Add methods.
            str += "    public class " + _ProjectInfoP.ClassName + "QueryPara : QueryParameter\n";
            str += "    {\n";
            str += "        #region 排序常量\n\n";
            // Each IsOrderBy field gets two constants: the ascending value is Param and the
            // descending value is Param plus "_D". For example, Param "Price" gives OrderByPrice =
            // "Price" and OrderByPrice_desc = "Price_D". These values are what SetOrderByField
            // stores and what the comparer's switch matches.
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                if (info.IsOrderBy)
                {
                    str += "        /// <summary>按" + info.Param + "排序</summary>\n";
                    str += "        public const string OrderBy" + info.Param + " = \"" + info.Param + "\";\n";
                    str += "        /// <summary>按" + info.Param + "排序,降序</summary>\n";
                    str += "        public const string OrderBy" + info.Param + "_desc = \"" + info.Param + "_D\";\n";
                }
            }
            str += "\n";
            str += "        #endregion\n";
            str += "        #region 查询条件常量\n";
            // Each IsQuery field gets a QueryKey_ constant equal to Param, which is the same key
            // its setter passes to AddCondition.
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                if (info.IsQuery)
                {
                    str += "        /// <summary>查询 " + info.Param + " 条件键名称</summary>\n";
                    str += "        public const string QueryKey_" + info.Param + " = \"" + info.Param + "\";\n";
                }
            }
            str += "\n";
            str += "        #endregion\n";
            str += "        #region 构造函数\n\n";
            str += "        /// <summary>\n";
            str += "        /// 构造函数\n";
            str += "        /// </summary>\n";
            str += "        public " + _ProjectInfoP.ClassName + "QueryPara()\n";
            str += "        {\n";
            str += "        }\n\n";
            str += "        /// <summary>\n";
            str += "        /// 构造函数,指定参数对象及排序字段\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"data\">查询参数对象</param>\n";
            str += "        /// <param name=\"order\">排序字段</param>\n";
            str += "        public " + _ProjectInfoP.ClassName + "QueryPara(" + _ProjectInfoP.ClassName + " data, string order)\n";
            str += "        {\n";
            // The data-and-order constructor just forwards to SetQueryPara.
            str += "            SetQueryPara(data, order);\n";
            str += "        }\n\n";
            str += "        #endregion\n\n";
            str += "        #region 公共函数\n\n";
            str += "        /// <summary>\n";
            str += "        /// 指定查询参数对象及排序字段\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"data\">查询参数对象</param>\n";
            str += "        /// <param name=\"order\">排序字段</param>\n";
            str += "        public void SetQueryPara(" + _ProjectInfoP.ClassName + " data, string order)\n";
            str += "        {\n";
            str += "            if (data != null)\n";
            str += "            {\n";
            // SetQueryPara calls the setter of every field, not only the IsQuery ones, so every
            // property of a non-null data object is handed to AddCondition. How null or default
            // values are treated is decided inside AddCondition.
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                str += "                Set" + info.Param + "(data." + info.Param + ");\n";
            }
            str += "            }\n";
            // The order is applied whether or not data was null.
            str += "            SetOrderByField(order);\n";
            str += "        }\n\n";
            //add set para method by info.
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                // Each field gets a single-value setter, whose parameter type is chosen below.
                str += "        /// <summary>\n";
                str += "        /// 设 " + info.DisplayName + " 条件\n";
                str += "        /// </summary>\n";
                str += "        /// <param name=\"" + info.Param + "\">" + info.DisplayName + "</param>\n";
                // Contains is a substring test, and the switch then needs an exact "Extention1",
                // "Extention2" or "Extention3" to replace the placeholder with the matching
                // project-info type name. For example, DataType "Extention2" with Extention2 =
                // "OrderStatus" gives SetStatus(OrderStatus Status). Any other DataType is written
                // out verbatim as the parameter type.
                if (info.DataType.Contains("Extention"))
                {
                    switch (info.DataType)
                    {
                        case "Extention1":
                            str += "        public void Set" + info.Param + "(" + _ProjectInfoP.Extention1 + " " + info.Param + ")\n";
                            break;
                        case "Extention2":
                            str += "        public void Set" + info.Param + "(" + _ProjectInfoP.Extention2 + " " + info.Param +
                                   ")\n";
                            break;
                        case "Extention3":
                            str += "        public void Set" + info.Param + "(" + _ProjectInfoP.Extention3 + " " + info.Param +
                                   ")\n";
                            break;
                    }
                }
                else str += "        public void Set" + info.Param + "(" + info.DataType + " " + info.Param + ")\n";
                str += "        {\n";
                // The condition key is Param itself, matching the QueryKey_ constant when one
                // exists.
                str += "            AddCondition(\"" + info.Param + "\", " + info.Param + ");\n";
                str += "        }\n";
                // Only an exact DataType of "DateTime" adds a range overload, which stores a start
                // and end under the same key through AddDateRange; a spelling such as
                // "System.DateTime" gets no range setter.
                if (info.DataType == "DateTime")
                {
                    str += "        /// <summary>\n";
                    str += "        /// 设 " + info.DisplayName + " 范围条件\n";
                    str += "        /// </summary>\n";
                    str += "        /// <param name=\"StartDate\">起始日期</param>\n";
                    str += "        /// <param name=\"EndDate\">结束日期</param>\n";
                    str += "        public void Set" + info.Param + "(DateTime StartDate, DateTime EndDate)\n";
                    str += "        {\n";
                    str += "            AddDateRange(\"" + info.Param + "\", StartDate, EndDate);\n";
                    str += "        }\n";
                }
                str += "\n";
            }
            str += "\n";
            str += "        /// <summary>\n";
            str += "        /// 设 Sql构建字符串 条件\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"O_SqlBuilder\">Sql构建字符串</param>\n";
            // This setter is emitted whatever the field list holds, and it stores its string under
            // the fixed key "O_SqlBuilder".
            str += "        public void SetO_SqlBuilder(string O_SqlBuilder)\n";
            str += "        {\n";
            str += "            AddCondition(\"O_SqlBuilder\", O_SqlBuilder);\n";
            str += "        }\n\n";
            str += "        /// <summary>\n";
            str += "        /// 设排序字段\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"Order\">排序字段</param>\n";
            str += "        public void SetOrderByField(string Order)\n";
            str += "        {\n";
            // A null or empty order leaves the _OrderBy key out of the table entirely.
            str += "            if (!string.IsNullOrEmpty(Order))\n";
            str += "            {\n";
            str += "                Add(\"_OrderBy\", Order);\n";
            str += "            }\n";
            str += "        }\n";
            str += "        #endregion\n";
            str += "    }\n\n";
            str += "    /// <summary>\n";
            str += "    /// " + _ProjectInfoP.ClassName + " 排序比较器\n";
            str += "    /// </summary>\n";
            // The generated comparer sorts objects of the generated class in memory by the field
            // selected through an OrderBy constant value.
            str += "    public class Comparer" + _ProjectInfoP.ClassName + " : IComparer\n";
            str += "    {\n";
            str += "        #region 私有字段\n\n";
            str += "        private string _sortField;\n\n";
            str += "        #endregion\n\n";
            str += "        #region 属性\n\n";
            str += "        /// <summary>\n";
            str += "        /// 排序字段\n";
            str += "        /// </summary>\n";
            str += "        public string SortField\n";
            str += "        {\n";
            str += "            get { return _sortField; }\n";
            str += "            set { _sortField = value; }\n";
            str += "        }\n\n";
            str += "        #endregion\n\n";
            str += "        #region 构造函数\n\n";
            str += "        /// <summary>\n";
            str += "        /// 创建实例,并初始化排序字段\n";
            str += "       /// </summary>\n";
            str += "        /// <param name=\"sortField\">排序字段</param>\n";
            str += "        public Comparer" + _ProjectInfoP.ClassName + "(string sortField)\n";
            str += "        {\n";
            str += "            _sortField = sortField;\n";
            str += "        }\n\n";
            str += "        #endregion\n\n";
            str += "        #region IComparer 成员\n\n";
            str += "        /// <summary>\n";
            str += "        /// 比较两个 <see cref=\"" + _ProjectInfoP.ClassName + "\"/> 对象并返回一个值，指示一个对象是小于、等于还是大于另一个对象。\n";
            str += "        /// </summary>\n";
            str += "        /// <param name=\"x\">要比较的第一个对象。</param>\n";
            str += "        /// <param name=\"y\">要比较的第二个对象。</param>\n";
            str += "        /// <returns>值 条件 小于零 x 小于 y。 零 x 等于 y。 大于零 x 大于 y。</returns>\n";
            str += "        public int Compare(object x, object y)\n";
            str += "        {\n";
            str += "            int ret = 0;\n";
            str += "            " + _ProjectInfoP.ClassName + " x1, y1;\n\n";
            // These direct casts throw InvalidCastException when an element is of another type.
            str += "            x1 = (" + _ProjectInfoP.ClassName + ")x;\n";
            str += "            y1 = (" + _ProjectInfoP.ClassName + ")y;\n\n";
            // The case labels are the QueryPara OrderBy constants, so SortField must hold one of
            // those values, such as "Price" or "Price_D", to match a case.
            str += "            switch (_sortField)\n";
            str += "            {\n";
            foreach (ModelSvr.DBInfo info in _DBInfoListP)
            {
                // Primary-key fields get no cases here even when IsOrderBy is set, so sorting by
                // their constants reaches default and throws.
                if (!info.PrimeKey && info.IsOrderBy)
                {
                    // For string fields the generated line calls the static Compare on the type
                    // name, for example string.Compare(x1.Name, y1.Name); the _desc case swaps the
                    // arguments to reverse the order.
                    if (info.DataType == "string" || info.DataType == "DataTime")
                    {
                        str += "                case " + _ProjectInfoP.ClassName + "QueryPara.OrderBy" + info.Param + ":\n";
                        str += "                    ret = " + info.DataType + ".Compare(x1." + info.Param + ", y1." +
                               info.Param + ");\n";
                        str += "                    break;\n";
                        str += "                case " + _ProjectInfoP.ClassName + "QueryPara.OrderBy" + info.Param + "_desc:\n";
                        str += "                    ret = " + info.DataType + ".Compare(y1." + info.Param + ", x1." + info.Param +
                               ");\n";
                        str += "                    break;\n";
                    }
                    else
                    {
                        str += "                case " + _ProjectInfoP.ClassName + "QueryPara.OrderBy" + info.Param + ":\n";
                        // Other types use Comparer.Default, which requires the values to implement
                        // IComparable. For example, Price 5 against 9 gives a negative result
                        // ascending, and the _desc case swaps the arguments so the result is
                        // positive.
                        str += "                    ret = Comparer.Default.Compare(x1." + info.Param + ", y1." + info.Param + ");\n";
                        str += "                    break;\n";
                        str += "                case " + _ProjectInfoP.ClassName + "QueryPara.OrderBy" + info.Param + "_desc:\n";
                        str += "                    ret = Comparer.Default.Compare(y1." + info.Param + ", x1." + info.Param + ");\n";
                        str += "                    break;\n";
                    }
                }
            }
            // Any unmatched sort field throws with its name. When no field qualifies for a case,
            // every Compare call ends up here.
            str += "                default:\n";
            str += "                    throw new Exception(\"未知的排序字段 \" + _sortField);\n";
            str += "                    //break;\n";
            str += "            }\n\n";
            str += "            return ret;\n";
            str += "        }\n\n";
            str += "        #endregion\n";
            str += "    }\n";
            str += "}\n";
            // The full generated file text, with newline-only line endings.
            return str;
        }
    }
}
