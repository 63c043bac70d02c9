using ModelSvr;

namespace AnalysisEngine
{
    public class AnalysisSvr
    {
        private string _TemplateType;
        public string TemplateType 
        {
            get
            {
                return _TemplateType;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private AnalysisSvr()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="templatetype"></param>
        public AnalysisSvr(string templatetype)
        {
            _TemplateType = templatetype;
        }



        /// <summary>
        /// 根据给定的表信息得到要生成的代码
        /// </summary>
        /// <param name="dbinfolist"></param>
        /// <param name="projectinfo"></param>
        /// <returns>返回生成的文件，出错返回错误提示信息</returns>
        public string GetTemplateText(DBInfoList dbinfolist, ProjectInfo projectinfo)
        {
            // Null or empty template kind is reported as a message string rather than an
            // exception, so callers must treat the return value as either generated source or
            // error text.
            if (string.IsNullOrEmpty(_TemplateType))
            {
                return "模型名称传入错误，代码无法生成，请检查！";
            }

            // Keys are compared by exact, case-sensitive string match, so each must equal the
            // configured template name character for character. The domain key "C#_Domain V1."
            // lacked the "6" the other keys end in; both spellings are accepted.
            switch (_TemplateType)
            {
                case "C#_Domain V1.6":
                case "C#_Domain V1.":
                    DomainEngine domainengine = new DomainEngine(dbinfolist,projectinfo);
                    return domainengine.GetDomainReSource();

                case "C#_SQLMap V1.6":
                    SQLMapEngine sqlmapengine = new SQLMapEngine(dbinfolist, projectinfo);
                    return sqlmapengine.GetSQLMapReSource();

                case "C#_Dao V1.6":
                    DaoEngine daoengine = new DaoEngine(dbinfolist, projectinfo);
                    return daoengine.GetDaoReSource();
                case "C#_Server V1.6":
                    ServerEngine servereengine = new ServerEngine(dbinfolist, projectinfo);
                    return servereengine.GetServerReSource();

                case "C#_SQLTable V1.6":
                    SQLTableEngine sqltableengine = new SQLTableEngine(dbinfolist, projectinfo);
                    return sqltableengine.GetSqlTableReSource();

                case "C#_ServerEx V1.6":
                    ServerExEngine serverexengine = new ServerExEngine(dbinfolist, projectinfo);
                    return serverexengine.GetServerExReSource();                


                // Any unmatched kind also returns message text, not null, pointing at the template
                // tree configuration.
                default:
                    return "模型名称传入错误，代码无法生成，请检查文件Tree.xml是否丢失，或配置错误！";
            }//end switch
        }


    }//end class
}
