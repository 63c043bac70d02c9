/*
 * Builds one iBATIS SQL map XML document as a single string from a project description and a list
 * of column descriptors, with GetSQLMapReSource doing all the work once both inputs are set
 * through the constructor or the properties. The column list is walked again for each section: the
 * result map, the parameter maps, the count, single-row, sorted-list and filtered selects, and
 * then insert, delete and update. Each column's Param serves as both the entity property and the
 * column name. ClassName serves as the type alias, the prefix of every map and statement id, and
 * the table name. Only the first column flagged PrimeKey is ever used as the key.
 */
using System;
using System.Collections;

namespace AnalysisEngine
{
    /// <summary>
    /// 通过聚类、参数列表构建SQL Map资源
    /// 使用比较普通的string对象，类似于输出文件流，另一种方式是使用StringBuilder
    /// </summary>
    internal class SQLMapEngine
    {
        /// <summary>
        /// Column descriptors whose Param, DataType and PrimeKey drive every generated element;
        /// each section enumerates them in list order, so output order follows list order.
        /// </summary>
        ModelSvr.DBInfoList _DBInfoListP;
        /// <summary>
        /// Supplies Namespace, ClassName and Asemmbly; ClassName is reused as alias, id prefix and
        /// bracketed table name in every statement.
        /// </summary>
        ModelSvr.ProjectInfo _ProjectInfoP;

        public ModelSvr.DBInfoList DBInfoListP
        {
            get { return _DBInfoListP; }
            set { _DBInfoListP = value; }
        }

        public ModelSvr.ProjectInfo ProjectInfoP
        {
            get { return _ProjectInfoP; }
            set { _ProjectInfoP = value; }
        }

        public SQLMapEngine(ModelSvr.DBInfoList dbinfolist, ModelSvr.ProjectInfo projectinfo)
        {
            _DBInfoListP = dbinfolist;
            _ProjectInfoP = projectinfo;
        }

        /// <summary>
        /// Private, so instances come only from the two-argument constructor; the properties can
        /// still replace either input afterwards.
        /// </summary>
        private SQLMapEngine() { }

        /// <summary>
        /// Returns a plain message string, not XML, when either input is null; the ProjectInfo
        /// check runs first, so with both null its message is the one returned.
        /// </summary>
        public string GetSQLMapReSource()
        {
            if (_ProjectInfoP == null)
                return "ProjectInfo为空，请检查";

            if (_DBInfoListP == null)
                return "DBInfoList为空，请检查";

            string resource = string.Empty;
            resource += "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>\n\n";
            resource += "<sqlMap\n";
            resource += "\tnamespace=\"" + _ProjectInfoP.Namespace + "\"\n";
            resource += "\txmlns=\"http://ibatis.apache.org/mapping\" \n";
            resource += "\txmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\n\n";

            //将类型名和程序集进行衡名标记，可以在xxx.xml文件的任何部位直接引用到类型名称
            resource += "\t<alias>\n";
            // The alias lets the rest of the map name the class bare; e.g. Namespace "A.B",
            // ClassName "User", Asemmbly "Dal" gives type "A.B.User, Dal" and assembly "Dal.dll".
            resource += "\t\t<typeAlias alias=\"" + _ProjectInfoP.ClassName + "\" assembly=\"" + _ProjectInfoP.Asemmbly + ".dll\" type=\"" + _ProjectInfoP.Namespace + "." + _ProjectInfoP.ClassName + ", " + _ProjectInfoP.Asemmbly + "\" />\n";
            resource += "\t</alias>\n\n";

            //返回参数Map
            resource += "\t<resultMaps>\n\n";
            resource += "\t\t<resultMap id=\"" + _ProjectInfoP.ClassName + "Result\" class=\"" + _ProjectInfoP.ClassName + "\">\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                // For DateTime columns, nullValue makes the result map put this minimum date into
                // the property when the column is NULL, and the parameter map below send NULL when
                // the property holds it.
                if (dbinfo.DataType == "DateTime")
                {
                    resource += "\t\t\t<result property=\"" + dbinfo.Param + "\" column=\"" + dbinfo.Param + "\"  nullValue=\"01/01/0001 00:00:00\" />\n";
                }
                else
                {
                    resource += "\t\t\t<result property=\"" + dbinfo.Param + "\" column=\"" + dbinfo.Param + "\" />\n";
                }
            }
            resource += "\t\t</resultMap>\n\n";
            resource += "\t</resultMaps>\n\n";

            //输入参数Map
            resource += "\t<parameterMaps>\n\n";
            resource += "\t\t<parameterMap id=\"" + _ProjectInfoP.ClassName + "Params\" class=\"" + _ProjectInfoP.ClassName + "\">\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.DataType == "DateTime")
                {
                    resource += "\t\t\t<parameter property=\"" + dbinfo.Param + "\" column=\"" + dbinfo.Param + "\" nullValue=\"01/01/0001 00:00:00\" />\n";
                }
                else
                {
                    resource += "\t\t\t<parameter property=\"" + dbinfo.Param + "\" column=\"" + dbinfo.Param + "\" />\n";
                }
            }
            resource += "\t\t</parameterMap>\n\n";

            // Extends the full parameter map and appends only the first PrimeKey column, giving
            // the positional order that the UPDATE's SET placeholders and then its WHERE
            // placeholder consume; with no key column nothing is appended.
            resource += "\t\t<parameterMap id=\"Update" + _ProjectInfoP.ClassName + "Params\" extends=\"" + _ProjectInfoP.ClassName + "Params\" class=\"" + _ProjectInfoP.ClassName + "\">\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.PrimeKey)
                {
                    resource += "\t\t\t<parameter property=\"" + dbinfo.Param + "\" column=\"" + dbinfo.Param + "\" />\n";
                    break;
                }
            }
            resource += "\t\t\t</parameterMap>\n\n";


            resource += "\t</parameterMaps>\n\n";

            //SQL语句操作
            resource += "\t<statements>\n\n";

            //初始化系统小技巧
            resource += "\t\t<select id=\"Get" + _ProjectInfoP.ClassName + "Count\"  resultClass=\"int\">\n";
            resource += "\t\t  SELECT count(*)\n";
            resource += "\t\t  FROM [" + _ProjectInfoP.ClassName + "];\n";
            resource += "\t\t</select>\n\n";

            resource += "\t\t<select id=\"Get" + _ProjectInfoP.ClassName + "\"  parameterClass=\"" + _ProjectInfoP.ClassName + "\" resultMap=\"" + _ProjectInfoP.ClassName + "Result\">\n";
            resource += "\t\t\tSELECT *\n";
            resource += "\t\t\tFROM [" + _ProjectInfoP.ClassName + "]\n";
            // Only the first PrimeKey column forms the WHERE; with no key column the select has no
            // WHERE and returns every row.
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.PrimeKey)
                {
                    resource += "\t\t\tWHERE ([" + dbinfo.Param + "] = #" + dbinfo.Param + "#) ;\n";
                    break;
                }
            }
            resource += "\t\t</select>\n\n";

            // The string parameter picks the sort: for column Name, "Name" sorts ascending and
            // "Name_D" descending; any other value matches no isEqual, so the dynamic block adds
            // no ORDER BY.
            resource += "\t\t<select id=\"Get" + _ProjectInfoP.ClassName + "List\" parameterClass=\"string\" resultMap=\"" + _ProjectInfoP.ClassName + "Result\" listClass=\"NorDataList\">\n";
            resource += "\t\t\tSELECT *\n";
            resource += "\t\t\tFROM [" + _ProjectInfoP.ClassName + "]\n";
            resource += "\t\t\t<dynamic prepend=\"Order By\" >\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                //升序
                resource += "\t\t\t    <isEqual compareValue=\"" + dbinfo.Param + "\">\n";
                resource += "\t\t\t    [" + dbinfo.Param + "]\n";
                resource += "\t\t\t    </isEqual>\n";
                //降序
                resource += "\t\t\t    <isEqual compareValue=\"" + dbinfo.Param + "_D\">\n";
                resource += "\t\t\t    [" + dbinfo.Param + "] desc\n";
                resource += "\t\t\t    </isEqual>\n";
            }
            resource += "\t\t\t</dynamic>\n";
            resource += "\t\t</select>\n\n";

            //查询实现技巧
            resource += "    <select id=\"Query" + _ProjectInfoP.ClassName + "Count\" parameterClass=\"Hashtable\" resultClass=\"int\">\n";
            resource += "      SELECT count(*)\n";
            resource += "      FROM [" + _ProjectInfoP.ClassName + "]\n";
            resource += "      <dynamic prepend=\"WHERE\" >\n";
            //查询条件
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                // For a column Birth, key Birth matches the same calendar day, while Birth_S and
                // Birth_E bound an inclusive day range that is applied only when Birth_S is set,
                // so Birth_E must come with it.
                if (dbinfo.DataType == "DateTime")
                {
                    //特殊 时间类型查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    resource += "          (Datediff(day,[" + dbinfo.Param + "],#" + dbinfo.Param + "#) = 0)\n";
                    resource += "        </isNotEmpty>\n";
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "_S\" >\n";
                    // CDATA keeps the >= and <= signs from being read as XML markup.
                    resource += "          <![CDATA[ (Datediff(day, #" + dbinfo.Param + "_S#, [" + dbinfo.Param + "]) >= 0) and (Datediff(day, #" + dbinfo.Param + "_E#, [" + dbinfo.Param + "]) <= 0) ]]>\n";
                    resource += "        </isNotEmpty>\n";
                }
                else if (dbinfo.DataType == "string")
                {
                    //变成模糊查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    // The value is passed to like as given, so wildcards come from the caller;
                    // e.g. Name = "%li%" matches any name containing li.
                    resource += "          [" + dbinfo.Param + "] like #" + dbinfo.Param + "#\n";
                    resource += "        </isNotEmpty>\n";
                }
                else
                {
                    //精确匹配查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    resource += "          [" + dbinfo.Param + "] = #" + dbinfo.Param + "#\n";
                    resource += "        </isNotEmpty>\n";
                }
            }
            // O_SqlBuilder is inlined by $...$ text substitution rather than bound as a parameter,
            // letting a caller add a raw SQL fragment, wrapped in parentheses, to the generated
            // filters.
            resource += "        <isNotEmpty prepend=\"AND\" property=\"O_SqlBuilder\" >\n";
            resource += "          ($O_SqlBuilder$)\n";
            resource += "        </isNotEmpty>\n";
            resource += "      </dynamic>\n";
            resource += "    </select>\n\n";

            // Uses the same filter clauses as the count query above, clause for clause; sorting
            // here reads the _OrderBy key from the same Hashtable, e.g. _OrderBy = "Age_D" orders
            // by Age descending.
            resource += "    <select id=\"Query" + _ProjectInfoP.ClassName + "List\" parameterClass=\"Hashtable\" resultMap=\"" + _ProjectInfoP.ClassName + "Result\" listClass=\"NorDataList\">\n";
            resource += "      SELECT *\n";
            resource += "      FROM [" + _ProjectInfoP.ClassName + "]\n";
            resource += "      <dynamic prepend=\"WHERE\" >\n";
            //查询条件
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.DataType == "DateTime")
                {
                    //特殊 时间类型查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    resource += "          (Datediff(day,[" + dbinfo.Param + "],#" + dbinfo.Param + "#) = 0)\n";
                    resource += "        </isNotEmpty>\n";
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "_S\" >\n";
                    resource += "          <![CDATA[ (Datediff(day, #" + dbinfo.Param + "_S#, [" + dbinfo.Param + "]) >= 0) and (Datediff(day, #" + dbinfo.Param + "_E#, [" + dbinfo.Param + "]) <= 0) ]]>\n";
                    resource += "        </isNotEmpty>\n";
                }
                else if (dbinfo.DataType == "string")
                {
                    //变成模糊查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    resource += "          [" + dbinfo.Param + "] like #" + dbinfo.Param + "#\n";
                    resource += "        </isNotEmpty>\n";
                }
                else
                {
                    //精确匹配查询
                    resource += "        <isNotEmpty prepend=\"AND\" property=\"" + dbinfo.Param + "\" >\n";
                    resource += "          [" + dbinfo.Param + "] = #" + dbinfo.Param + "#\n";
                    resource += "        </isNotEmpty>\n";
                }
            }
            resource += "        <isNotEmpty prepend=\"AND\" property=\"O_SqlBuilder\" >\n";
            resource += "          ($O_SqlBuilder$)\n";
            resource += "        </isNotEmpty>\n";
            resource += "      </dynamic>\n";
            //结尾排序
            resource += "      <dynamic prepend=\"Order By\" >\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                //升序
                resource += "        <isEqual compareValue=\"" + dbinfo.Param + "\" property=\"_OrderBy\">\n";
                resource += "          [" + dbinfo.Param + "]\n";
                resource += "        </isEqual>\n";
                //降序
                resource += "        <isEqual compareValue=\"" + dbinfo.Param + "_D\" property=\"_OrderBy\">\n";
                resource += "          [" + dbinfo.Param + "] desc\n";
                resource += "        </isEqual>\n";
            }
            resource += "      </dynamic>\n";
            resource += "    </select>\n\n";

            // The generate element builds the INSERT from the full parameter map, so every listed
            // column is inserted.
            resource += "\t\t<insert id=\"Insert" + _ProjectInfoP.ClassName + "\" parameterMap=\"" + _ProjectInfoP.ClassName + "Params\">\n";
            resource += "      <generate table=\"" + _ProjectInfoP.ClassName + "\" />\n";
            resource += "\t\t</insert>\n\n";

            resource += "\t\t<delete id=\"Delete" + _ProjectInfoP.ClassName + "\" parameterClass=\"" + _ProjectInfoP.ClassName + "\">\n";
            resource += "\t\t\tDELETE FROM [" + _ProjectInfoP.ClassName + "]\n";
            // Set by the delete loop and read again by the update, since both look for the same
            // first PrimeKey column.
            bool hasPrimeKey = false;
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.PrimeKey)
                {
                    resource += "\t\t\tWHERE ([" + dbinfo.Param + "] = #" + dbinfo.Param + "#)\n";
                    hasPrimeKey = true;
                    break;
                }
            }
            // Without a key column, WHERE (1 = 0) makes the delete match no rows instead of
            // emptying the table.
            if (!hasPrimeKey)
                resource += "\t\t\tWHERE (1 = 0)\n";
            resource += "\t\t</delete>\n\n";

            resource += "\t\t<update id=\"Update" + _ProjectInfoP.ClassName + "\" parameterMap=\"Update" + _ProjectInfoP.ClassName + "Params\">\n";
            resource += "\t\t\tUPDATE [" + _ProjectInfoP.ClassName + "] SET\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                // Every column, key included, gets a positional ? in list order, matching the
                // Update parameter map before its appended key.
                resource += "        [" + dbinfo.Param + "] = ?,\n";
            }
            // Drops the trailing comma and newline of the last SET line; e.g. "[Age] = ?,\n"
            // becomes "[Age] = ?", and the next line restores the newline.
            resource = resource.Substring(0, resource.Length - 2);
            resource += "\n";
            foreach (ModelSvr.DBInfo dbinfo in _DBInfoListP)
            {
                if (dbinfo.PrimeKey)
                {
                    // This final ? takes the key value appended at the end of the Update parameter
                    // map.
                    resource += "\t\t\tWHERE " + dbinfo.Param + " = ?;\n";
                    break;
                }
            }
            if (!hasPrimeKey)
                resource += "\t\t\tWHERE 1 = 0;\n";
            resource += "\t\t</update>\n\n";

            resource += "\t</statements>\n\n";
            resource += "</sqlMap>\n";

            return resource;
        }
    }
}
