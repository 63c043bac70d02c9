/*
 * Builds, as one string, the C# source of a data service class and its interface for the table
 * described by a ProjectInfo and a DBInfoList. The constructor stores both inputs.
 * GetServerReSource then reads ClassName, Namespace and Asemmbly from the ProjectInfo to name the
 * emitted types and the Castle component entry. It also scans the DBInfoList for the primary-key
 * column so that the generated insert methods fill that key. Nothing is written to disk or cached:
 * each call rebuilds the whole text, stamped with the current time.
 */
using System;
using System.Collections;
using SyteVik.Data;

namespace AnalysisEngine
{
    using ModelSvr;

    /// <summary>
    /// Holds the two inputs the generator reads. Both are plain get/set properties, so they can be
    /// replaced between calls to GetServerReSource to emit code for another table.
    /// </summary>
    internal class ServerEngine
    {
        /// <summary>
        /// Column descriptions. Each DBInfo gives a Param, which is written into the generated code
        /// as a property name, and a PrimeKey flag.
        /// </summary>
        private DBInfoList _DBInfoListP;
        /// <summary>
        /// Supplies ClassName, Namespace and Asemmbly. These are pasted unchanged into type names,
        /// the namespace line and assembly-qualified names, so they must already be valid C#
        /// identifiers and names.
        /// </summary>
        private ProjectInfo _ProjectInfoP;

        public DBInfoList DBInfoListP
        {
            get { return _DBInfoListP; }
            set { _DBInfoListP = value; }
        }

        public ProjectInfo ProjectInfoP
        {
            get { return _ProjectInfoP; }
            set { _ProjectInfoP = value; }
        }

   

        /// <summary>
        /// Stores the references as given, without checks. A null for either one is only caught
        /// later, when GetServerReSource returns an error message.
        /// </summary>
        public ServerEngine(DBInfoList dbinfolist,ProjectInfo projectinfo)
        {
            _DBInfoListP = dbinfolist;
            _ProjectInfoP = projectinfo;
        }

        /// <summary>
        /// Private and assigns nothing, so both fields start null. GetServerReSource then reports
        /// the missing ProjectInfo until the properties are set.
        /// </summary>
        ServerEngine()
        {

        }

        /// <summary>
        /// Returns the Param of the first column flagged PrimeKey, in list order. With no flagged
        /// column, or an empty list, the result is an empty string. Enumerating a null list throws,
        /// so DBInfoListP must be set first.
        /// </summary>
        string GetPrimaryKey()
        {
            foreach (DBInfo db in _DBInfoListP)//查找主键
                if (db.PrimeKey)
                    return db.Param;
            return "";//默认值
        }

        //生产代码
        public string GetServerReSource()
        {
            // These checks return a message in place of code, so the caller gets a string either
            // way and can only tell the two apart by content. ProjectInfo is checked first, so
            // when both are null only its message comes back.
            if (_ProjectInfoP == null)
                return "ProjectInfo为空，请检查";
            if (_DBInfoListP == null)
                return "DBInfoList为空，请检查";
            // The text grows by concatenation in emission order, so the order of the regions below
            // is the layout of the generated file.
            string codeStr = string.Empty;
            #region 版本说明
            codeStr += "#region 版本说明\n";
            codeStr += "/*****************************************************************************\n";
            codeStr += "* \n";
            codeStr += "* 项    目 :\n";
            codeStr += "* 作    者 : 示例软件工作室 \n";
            // DateTime.Now gives local time in the current culture's format, so the header differs
            // between runs and between machines with different culture settings.
            codeStr += "* 创建时间 : " + System.DateTime.Now.ToString() + " \n";
            codeStr += "*\n";
            codeStr += "* Copyright (C) 2010 - 示例软件工作室";
            codeStr += " * \n";
            codeStr += " *****************************************************************************/\n";
            codeStr += "#endregion\n\n";
            #endregion

            #region Castle配置生成

            // The Castle entry is emitted inside a block comment, so it is not compiled with the
            // code. For ClassName Order, Namespace Shop and Asemmbly ShopLib it reads: id
            // OrderSvr, type Shop.OrderSvr,ShopLib and service Shop.IOrderSvr,ShopLib, with a
            // Singleton lifestyle.
            codeStr += "/*\n";
            codeStr += "      <component id=\"" + _ProjectInfoP.ClassName + "Svr\" type=\"" + _ProjectInfoP.Namespace + "." + _ProjectInfoP.ClassName + "Svr," + _ProjectInfoP.Asemmbly + "\" service=\"" + _ProjectInfoP.Namespace + ".I" + _ProjectInfoP.ClassName + "Svr," + _ProjectInfoP.Asemmbly + "\" lifestyle=\"Singleton\">\n";
            codeStr += "        <parameters>\n";
            codeStr += "        </parameters>\n";
            codeStr += "      </component>\n";
            codeStr += "*/\n";

            #endregion

            #region 生成使用的打开

            // These using directives are fixed. The emitted class takes Hashtable from
            // System.Collections and IDaoManager from IBatisNet.DataAccess, and every other type
            // it names must resolve through the remaining namespaces.
            codeStr += "using System;\n";
            codeStr += "using System.Collections;\n";
            codeStr += "using System.Text;\n";
            codeStr += "using IBatisNet.DataAccess;\n";
            codeStr += "using SyteVik.Data;\n";
            codeStr += "using SyteVik.db;\n";
            codeStr += "using SyteVik.db.IBatis;\n\n";

            #endregion

            #region nameSpace开始

            codeStr += "namespace " + _ProjectInfoP.Namespace + "\n";
            codeStr += "{\n";
            codeStr += "    /// <summary>\n";
            codeStr += "    /// I" + _ProjectInfoP.ClassName + "Svr接口定主义。\n";
            codeStr += "    /// </summary>\n";
            // The emitted interface declares no members of its own and only extends IDataProvider.
            // The class below therefore implements exactly that contract under a table-specific
            // name.
            codeStr += "    public interface I" + _ProjectInfoP.ClassName + "Svr : IDataProvider\n";
            codeStr += "    {\n";
            codeStr += "    }\n\n";
            #endregion

            #region Svr生成

            codeStr += "    /// <summary>\n";
            codeStr += "   /// " + _ProjectInfoP.ClassName + "Svr实现。\n";
            codeStr += "    /// </summary>\n";
            codeStr += "    // 如果使用[AutoSession(\"<SqlMapDao名称>\")],构造函数中需加上相应名称\n";
            codeStr += "    [AutoSession]\n";
            codeStr += "    public class " + _ProjectInfoP.ClassName + "Svr : ";
            codeStr += "I" + _ProjectInfoP.ClassName + "Svr ";
            codeStr += "{\n\n";
            codeStr += "        #region 私有字段\n\n";
            codeStr += "        private IDaoManager _daoManager = null;\n";
            // The DAO field is typed as I<ClassName>Dao, which is not emitted here. The output
            // compiles only next to code that declares that interface with the methods called
            // below, plus a static GetParaHashTable on <ClassName>Dao.
            codeStr += "        private I" + _ProjectInfoP.ClassName + "Dao _" + _ProjectInfoP.ClassName + "Dao = null;\n\n";
            codeStr += "        #endregion\n\n";
            codeStr += "        #region 属性\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 取得 DaoManager 实例。\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        public IDaoManager DaoManager\n";
            codeStr += "        {\n";
            codeStr += "            get { return _daoManager; }\n";
            codeStr += "        }\n\n";
            codeStr += "        #endregion\n\n";
            codeStr += "        #region 构造函数\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 构造函数\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        public " + _ProjectInfoP.ClassName + "Svr() \n";
            codeStr += "        {\n";
            codeStr += "            // [AutoSession(\"<SqlMapDao名称>\")]时, DaoManager(\"<SqlMapDao名称>\"),加上相应名称\n";
            // The generated constructor fetches the DAO once, from ServiceConfig's DaoManager
            // through GetDao with the interface type, and casts it. Every emitted method then
            // forwards to that stored instance.
            codeStr += "            _daoManager = ServiceConfig.GetInstance().DaoManager;\n";
            codeStr += "            _" + _ProjectInfoP.ClassName + "Dao = (I" + _ProjectInfoP.ClassName + "Dao)_daoManager.GetDao(typeof(I" + _ProjectInfoP.ClassName + "Dao));\n";
            codeStr += "         }\n\n";
            codeStr += "        #endregion\n\n";
            codeStr += "        #region IDataProvider 成员\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 取记录数\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        public int GetCount()\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.GetCount();\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 取列表\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Start\">起始记录</param>\n";
            codeStr += "        /// <param name=\"PageSize\">页长度</param>\n";
            codeStr += "        /// <param name=\"OrderByField\">排序字段</param>\n";
            codeStr += "        public DataList GetList(int Start, int PageSize, string OrderByField)\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.GetList(Start, PageSize, OrderByField);";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 查询记录数,条件表参见 <see cref=\"SyteVik.db.IDataProvider\"/>\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"queryPar\">条件表</param>\n";
            codeStr += "        /// <returns>记录数</returns>\n";
            codeStr += "        public int QueryCount(Hashtable queryPar)\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.QueryCount(queryPar);";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 查询列表,条件表参见 <see cref=\"SyteVik.db.IDataProvider\"/>\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"queryPar\">条件表</param>\n";
            codeStr += "        /// <param name=\"Start\">起始记录</param>\n";
            codeStr += "        /// <param name=\"PageSize\">页长度</param>\n";
            codeStr += "        /// <returns>列表</returns>\n";
            codeStr += "        public DataList QueryList(Hashtable queryPar, int Start, int PageSize)\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.QueryList(queryPar, Start, PageSize);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 查询记录数\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">条件对象</param>\n";
            codeStr += "        /// <returns>记录数</returns>\n";
            codeStr += "        public int QueryCount(DataPacket Data)\n";
            codeStr += "        {\n";
            // Both DataPacket overloads convert the packet to a Hashtable with an as cast, so a
            // packet of another type reaches GetParaHashTable as null. QueryCount passes null as
            // the sort field while QueryList passes OrderByField, and each then calls its
            // Hashtable overload.
            codeStr += "            Hashtable para = " + _ProjectInfoP.ClassName + "Dao.GetParaHashTable(Data as " + _ProjectInfoP.ClassName + ", null);\n\n";
            codeStr += "            return QueryCount(para);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 查询列表\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">条件对象</param>\n";
            codeStr += "        /// <param name=\"Start\">起始记录</param>\n";
            codeStr += "        /// <param name=\"PageSize\">页长度</param>\n";
            codeStr += "        /// <returns>列表</returns>\n";
            codeStr += "        /// <param name=\"OrderByField\">排序字段</param>\n";
            codeStr += "        public DataList QueryList(DataPacket Data, int Start, int PageSize, string OrderByField)\n";
            codeStr += "        {\n";
            codeStr += "            Hashtable para = " + _ProjectInfoP.ClassName + "Dao.GetParaHashTable(Data as " + _ProjectInfoP.ClassName + ", OrderByField);\n\n";
            codeStr += "            return QueryList(para, Start, PageSize);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 添加新记录\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">数据对象</param>\n";
            codeStr += "        /// <returns>返回对象</returns>\n";
            codeStr += "        public object Insert(DataPacket Data)\n";
            codeStr += "        {\n";
            // Before the DAO insert, the emitted code assigns a fresh key from GetGuid to the
            // first PrimeKey column only, then stops the loop. For key Param Id and ClassName
            // Order the line is (Data as Order).Id= GetGuid();. With no key column, no assignment
            // is written and Data is inserted unchanged.
            foreach (DBInfo db in _DBInfoListP)
                if (db.PrimeKey)
                {
                    codeStr += "            (Data as " + _ProjectInfoP.ClassName + ")." + db.Param + "= GetGuid(); //Guid.NewGuid().ToString();\n";
                    break;
                }
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.Insert(Data);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 添加新记录, 指定 sqlMap 映射语句\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            codeStr += "        /// <param name=\"Data\">数据对象</param>\n";
            codeStr += "        /// <returns>返回对象</returns>\n";
            codeStr += "        public object Insert(string statementName, DataPacket Data)\n";
            codeStr += "        {\n";
            foreach (DBInfo db in _DBInfoListP)
                if (db.PrimeKey)
                {
                    // This is the same key assignment for the overload that names a sqlMap
                    // statement, so rows inserted either way get a generated key. The loop again
                    // stops at the first key column.
                    codeStr += "            (Data as " + _ProjectInfoP.ClassName + ")." + db.Param + "=GetGuid();// Guid.NewGuid().ToString();\n";
                    break;
                }

            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.Insert(statementName, Data);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 更新记录\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">数据对象</param>\n";
            codeStr += "        /// <returns>无</returns>\n";
            codeStr += "        public int Update(DataPacket Data)\n";
            codeStr += "        {\n";
            // Update returns the DAO's int result. Delete below returns nothing, so callers of the
            // generated class cannot learn from it how many rows were removed.
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.Update(Data);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 更新记录, 指定 sqlMap 映射语句\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"statementName\">sqlMap 映射语句</param>\n";
            codeStr += "        /// <param name=\"Data\">数据对象</param>\n";
            codeStr += "        /// <returns>更新记录数</returns>\n";
            codeStr += "        public int Update(string statementName, DataPacket Data)\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.Update(statementName, Data);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 取客户详情\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">条件对象</param>\n";
            codeStr += "        /// <returns>客户数据</returns>\n";
            codeStr += "        public DataPacket GetDetail(DataPacket Data)\n";
            codeStr += "        {\n";
            codeStr += "            return _" + _ProjectInfoP.ClassName + "Dao.GetDetail(Data);\n";
            codeStr += "        }\n\n";
            codeStr += "        /// <summary>\n";
            codeStr += "        /// 删除记录\n";
            codeStr += "        /// </summary>\n";
            codeStr += "        /// <param name=\"Data\">条件对象</param>\n";
            codeStr += "        public void Delete(DataPacket Data)\n";
            codeStr += "        {\n";
            codeStr += "            _" + _ProjectInfoP.ClassName + "Dao.Delete(Data);\n";
            codeStr += "        }\n\n";

            //guid生成

            codeStr += "        public string GetGuid()\n";
            codeStr += "        {\n";
            // A Guid per call keeps the keys unique; its "N" form has 32 characters, so it fits a
            // key column as narrow as 32.
            codeStr += "            return Guid.NewGuid().ToString(\"N\");\n";
            codeStr += "        }\n";

            codeStr += "\n\n";
            codeStr += "        #endregion\n";
            codeStr += "    }\n";

            #endregion

            #region nameSpace结束

            // Closes the namespace. The braces written across the regions must stay balanced,
            // because nothing checks the emitted text before it is returned.
            codeStr += "}\n";

            #endregion
            // The file comes back as one string whose line endings are all bare \n characters.
            return codeStr;
        }

    }
}
