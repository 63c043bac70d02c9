using System;
using System.Xml;
using Server;
using SyteVik.Data;

namespace TEngine
{
    /// <summary>
    /// 代码生成引擎
    /// </summary>
    /// <Date>2016-05-02 20:55</Date>
    public class EngineCoreSvr
    {
        /// <summary>
        /// Private so that an engine can only be built from a model XML and a template XML through
        /// the public constructor.
        /// </summary>
        private EngineCoreSvr() { }

        /// <summary>
        /// 代码生成引擎构造函数
        /// </summary>
        /// <param name="modelXml">数据模型</param>
        /// <param name="templateXml">代码模板</param>
        public EngineCoreSvr(String modelXml, string templateXml)
        {
            // The model file's GARoot holds a ProjectInfo element and a DBInfoList element of
            // Item elements, in the form their XMLEncode writes. Another root loads nothing.
            _ModelRoot = XmlHelperSvr.GetXmlRoot(modelXml);
            InitProjectInfo();
            InitDBInfoList();
        }

        /// <summary>
        /// 初始化类信息
        /// </summary>
        private void InitProjectInfo()
        {
            _TProjectInfo = new ProjectInfo();
            if (_ModelRoot != null)
                DataPacket.ReadXMLValue(_ModelRoot, "ProjectInfo", _TProjectInfo);
        }

        /// <summary>
        /// 初始化数据表信息
        /// </summary>
        private void InitDBInfoList()
        {
            _TDBInfoList = new DBInfoList();
            if (_ModelRoot != null)
                DataPacket.ReadXMLValue(_ModelRoot, "DBInfoList", _TDBInfoList);
        }

        private XmlNode _ModelRoot;

        private ProjectInfo _TProjectInfo;
        private DBInfoList _TDBInfoList;
    }
}
