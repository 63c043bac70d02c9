/*
 * Builds the C# source of an extended service class, <ClassName>SvrEx, that inherits the
 * <ClassName>Svr class and interface under the names ServerEngine emits, and adds key-based Add,
 * Del, Update<ClassName> and Get. The DBInfoList drives the generated bodies. The primary-key
 * column becomes the lookup field in Get and Update<ClassName>, and each other column is copied
 * during an update. As in ServerEngine, null inputs yield an error message instead of code.
 */
using System;

namespace AnalysisEngine
{
    using ModelSvr;
    internal class ServerExEngine
    {
        private DBInfoList _DBInfoListP;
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

   

        public ServerExEngine(DBInfoList dbinfolist,ProjectInfo projectinfo)
        {
            _DBInfoListP = dbinfolist;
            _ProjectInfoP = projectinfo;
        }

        ServerExEngine()
        {

        }

        /// <summary>
        /// Returns the first PrimeKey column's Param, or an empty string when no column is flagged.
        /// GetServerExReSource uses that empty value to choose how Update&lt;ClassName&gt; finds
        /// its record.
        /// </summary>
        string GetPrimaryKey()
        {
            foreach (DBInfo db in _DBInfoListP)//查找主键
                if (db.PrimeKey)
                    return db.Param;
            return "";//默认值
        }

         //生产代码
        public string GetServerExReSource()
        {
            if (_ProjectInfoP == null)
                return "ProjectInfo为空，请检查";
            if (_DBInfoListP == null)
                return "DBInfoList为空，请检查";
            string codeStr = string.Empty;
            #region 版本说明
            codeStr += "#region 版本说明\n";
            codeStr += "/*****************************************************************************\n";
            codeStr += "* \n";
            codeStr += "* 项    目 :\n";
            codeStr += "* 作    者 : 示例软件工作室 \n";
            codeStr += "* 创建时间 : " + System.DateTime.Now.ToString() + " \n";
            codeStr += "*\n";
            codeStr += "* Copyright (C) 2010 - 示例软件工作室";
            codeStr += " * \n";
            codeStr += " *****************************************************************************/\n";
            codeStr += "#endregion\n\n";
            #endregion

            #region Castle配置生成

            codeStr += "/*\n";
            codeStr += "      <component id=\"" + _ProjectInfoP.ClassName + "SvrEx\" type=\"" + _ProjectInfoP.Namespace + "." + _ProjectInfoP.ClassName + "SvrEx," + _ProjectInfoP.Asemmbly + "\" service=\"" + _ProjectInfoP.Namespace + ".I" + _ProjectInfoP.ClassName + "SvrEx," + _ProjectInfoP.Asemmbly + "\" lifestyle=\"Singleton\">\n";
            codeStr += "        <parameters>\n";
            codeStr += "        </parameters>\n";
            codeStr += "      </component>\n";
            codeStr += "*/\n";

            #endregion

            #region 生成使用的打开

            // Only system namespaces are imported. The base types are referenced without
            // qualification, so this file and the base service file must be generated with the
            // same ProjectInfo.Namespace.
            codeStr += "using System;\n";
            codeStr += "using System.Collections;\n";
            codeStr += "using System.Text;\n\n";

            #endregion

            #region nameSpace开始

            codeStr += "namespace " + _ProjectInfoP.Namespace + "\n";
            codeStr += "{\n";
            #endregion

            #region 接口生成

            // The interface extends I<ClassName>Svr, so the SvrEx class inherits the IDataProvider
            // members through <ClassName>Svr and adds only these four.
            codeStr += "    public interface I" + _ProjectInfoP.ClassName + "SvrEx"+" : I"+_ProjectInfoP.ClassName + "Svr\n";
            codeStr += "    {\n";

            codeStr += "        void Add(" + _ProjectInfoP.ClassName + " data);\n";
            codeStr += "        void Del(string guid);\n";
            codeStr += "        void Update" + _ProjectInfoP.ClassName + "(" + _ProjectInfoP.ClassName + " data);\n";
            codeStr += "        " + _ProjectInfoP.ClassName + " Get(string guid);\n";

            codeStr += "    }\n\n";
            #endregion

            #region Svr生成

            codeStr += "    public class " + _ProjectInfoP.ClassName + "SvrEx" + " : " + _ProjectInfoP.ClassName + "Svr, I" + _ProjectInfoP.ClassName + "SvrEx\n";
            codeStr += "    {\n";

            //添加，更新，删除方法
            codeStr += "        #region I" + _ProjectInfoP.ClassName + "SvrEx 成员\n";
            codeStr += "        public void Add(" + _ProjectInfoP.ClassName + " data)\n";
            codeStr += "        {\n";
            codeStr += "            Insert(data);\n";
            codeStr += "        }\n\n";

            codeStr += "        public void Del(string guid)\n";
            codeStr += "        {\n";
            // Del loads the record by key and deletes the loaded object. If Get finds nothing,
            // that null is what reaches Delete.
            codeStr += "            " + _ProjectInfoP.ClassName + " data = Get(guid);\n";
            codeStr += "            Delete(data);\n";
            codeStr += "        }\n\n";

            codeStr += "        public void Update" + _ProjectInfoP.ClassName + "(" + _ProjectInfoP.ClassName + " data)\n";
            codeStr += "        {\n";
            //写主键
            // With no key field there is no record to look up, so info is the given data itself
            // (info was left undeclared before, and the emitted code did not compile).
            string key = GetPrimaryKey();
            // With key Param Id and ClassName Order this writes: Order info = Get(data.Id);. Only
            // a stored record is then updated, and a key with no record is skipped by the null
            // check.
            codeStr += "            " + _ProjectInfoP.ClassName + " info = " + (key == "" ? "data" : "Get(data." + key + ")") + ";\n";
            // Inside the guard, each non-key column is copied from data onto info, leaving the key
            // as loaded. The merged object is then saved through Update.
            codeStr += "            if (info != null)\n";
            codeStr += "            {\n";
            //写属性
            foreach (DBInfo db in _DBInfoListP)
                if (!db.PrimeKey)
                    codeStr += "                info." + db.Param + " = data." + db.Param + ";\n";
            

           
            codeStr += "\n";
            codeStr += "                Update(info);\n";
            codeStr += "            }\n";
            codeStr += "        }\n\n";



            //取Guid方法
            codeStr += "        public " + _ProjectInfoP.ClassName + " Get(string guid)\n";
            codeStr += "        {\n";
            // Get builds a blank object, sets each PrimeKey column to the given string, and lets
            // GetDetail fill in the rest. With several key columns, all of them receive the same
            // value. The as cast yields null when GetDetail returns null or another type.
            codeStr += "            " + _ProjectInfoP.ClassName + " data = new " + _ProjectInfoP.ClassName + "();\n";
            //根据主键，取数据
            foreach (DBInfo db in _DBInfoListP)
                if (db.PrimeKey)
                    codeStr += "            data."+db.Param +" = guid;\n\n";
            
            codeStr += "            return GetDetail(data) as " + _ProjectInfoP.ClassName + ";\n";
            codeStr += "        }\n\n";




            codeStr += "        #endregion\n";
            codeStr += "    }\n";

            #endregion

            #region nameSpace结束

            // Closes the namespace. The class and interface braces written above must stay
            // balanced for the output to compile.
            codeStr += "}\n";

            #endregion

            return codeStr;
        }

    }
}
