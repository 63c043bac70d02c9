/*
 * Static helpers that load XML files from disk. One returns the GARoot element, one reads a file
 * into a DataSet, and one appends a copy of an element under an XPath-selected node and writes the
 * file back. Each call opens the file itself, and nothing is kept between calls.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;

namespace Server
{
    /// <summary>
    /// XmlHelperSvr 的摘要说明
    /// </summary>
    public static class XmlHelperSvr
    {
        /// <summary>
        /// 获取本地Xml根节点
        /// </summary>
        /// <param name="xmlpath">Xml路径</param>
        /// <returns></returns>
        public static XmlNode GetXmlRoot(string xmlpath)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With a null resolver, external DTDs or entities referenced by the file are not
            // fetched while loading.
            xmldoc.XmlResolver = null;
            try
            {
                xmldoc.Load(xmlpath);
            }
            catch (Exception)
            {
                throw new Exception("XML文件路径错误,或XML错误");
            }
            // SelectSingleNode returns null when the top element is not named GARoot, so callers
            // must handle a null result.
            return xmldoc.SelectSingleNode("GARoot");
        }

        /// <summary>
        /// 获取本地XML型数据集
        /// </summary>
        /// <param name="xmlpath">XML路径</param>
        /// <returns></returns>
        public static DataSet GetXmlDataSet(string xmlpath)
        {
            DataSet ds = new DataSet();
            // ReadXml infers tables and columns from the file, and its exceptions reach the caller
            // unwrapped, unlike in GetXmlRoot.
            ds.ReadXml(xmlpath);
            return ds;
        }

        /// <summary>
        /// 向XML中添加一个节点
        /// </summary>
        /// <param name="fullPath">XML路径</param>
        /// <param name="xe">指定添加节点</param>
        /// <param name="xmlpath">添加节点的父节点</param>
        public static void AddNode(string fullPath, XmlElement xe, string xmlpath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(fullPath);
            }
            catch
            {
                throw new Exception("Xml文件不存在");
            }

            //添加Xmlnode 
            XmlNode paranode = xmlDoc.SelectSingleNode(xmlpath);
            // ImportNode makes a deep copy of xe owned by xmlDoc, because AppendChild rejects a
            // node from another document. xmlpath must select an existing node, or paranode is
            // null and AppendChild throws before Save. Save then overwrites fullPath.
            paranode.AppendChild(xmlDoc.ImportNode(xe, true));
            xmlDoc.Save(fullPath);
        }
    }
}
