/*
 * Static helpers over XML files: reading the root element, a DataSet or one node's text from any
 * path, and adding, editing or removing child elements in Tree.xml in the startup folder. Each
 * call loads its file afresh, so nothing is cached between calls. The three Tree.xml methods each
 * save the whole document back. Tree.xml elements sit at BLRoot/Parent/Name and hold the
 * TreeAttribute values as attributes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TreeMgeSvr
{
    public class XmlHelper
    {
        /// <summary>
        /// 获取Xml文档根节点
        /// </summary>
        public static XmlNode GetXmlRoot(string xmlpath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops Load from fetching external resources such as DTDs.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(xmlpath);
            }
            catch (Exception)
            {
                // A load error is shown in a message box and becomes a null return rather than an
                // exception.
                MessageBox.Show("XML文件路径错误,或XML错误");
                return null;
            }

            // This also returns null when the document element is not named BLRoot.
            return xmlDoc.SelectSingleNode("BLRoot");
        }

        /// <summary>
        /// 获取Xml文档数据集
        /// </summary>
        public static DataSet GetXmlDataSet(string xmlpath)
        {
            DataSet ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            // Parse lets documents that contain a DTD load instead of throwing. With the null
            // resolver, external DTD files are not fetched.
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(xmlpath, settings))
            {
                // With no schema in the DataSet, ReadXml infers tables and columns from the
                // element structure.
                ds.ReadXml(reader);
            }

            return ds;
        }

        /// <summary>
        /// 获取某一节点
        /// </summary>
        public static string GetNodeValue(string sPath, string sXmlNode)
        {
            string sXmlValue = string.Empty;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            // Unlike GetXmlRoot, a load failure here passes to the caller.
            xmlDoc.Load(sPath);

            // The "//" prefix matches the first such element at any depth. If none matches, the
            // empty string is returned.
            XmlNode xn = xmlDoc.SelectSingleNode("//" + sXmlNode);
            if (xn != null)
            {
                sXmlValue = xn.InnerText;
            }

            xmlDoc = null;

            return sXmlValue;
        }

        /// <summary>
        /// 保存结点
        ///类名 ： XmlHelper
        /// 方法名：WriteNodeToTree
        /// </summary>
        /// <param name="attribute">节点属性</param>
        public static void WriteNodeToTree(TreeAttribute attribute)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            try
            {
                xd.Load(Application.StartupPath + "\\Tree.xml");
            }
            catch
            {
                // Any load failure, not only a missing file, becomes this same exception, and the
                // original one is dropped.
                throw new Exception("Tree文件丢失");
            }
            // Example: Parent "Dept" selects BLRoot/Dept, and the new element becomes its last
            // child.
            XmlNode xn = xd.SelectSingleNode("BLRoot/" + attribute.Parent);//新节点的父节点
            XmlElement xe = xd.CreateElement(attribute.Name);//创建新节点         
            xe.SetAttribute("Text", attribute.Text);
            xe.SetAttribute("Deep", attribute.Deep.ToString());
            xe.SetAttribute("Parent", attribute.Parent);
            xe.SetAttribute("Comment", attribute.Comment);
            xe.SetAttribute("Tag", attribute.Tag.ToString());
            xn.AppendChild(xe);//添加到父节点上
            
            // Saving rewrites the whole file with the new element added.
            xd.Save(Application.StartupPath + "\\Tree.xml");
        }

        /// <summary>
        /// 编辑节点
        /// </summary>
        /// <param name="attribute">节点属性</param>
        public static void EditNodeToTree(TreeAttribute attribute)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            try
            {
                xd.Load(Application.StartupPath + "\\Tree.xml" );
            }
            catch
            {
                throw new Exception("Tree文件丢失");
            }
            // Name and Parent only locate the element and are not changed, so an edit cannot move
            // or rename it.
            XmlElement xe = (XmlElement)xd.SelectSingleNode("BLRoot/" + attribute.Parent + "/" + attribute.Name);//获得要修改的节点
            // When nothing matches, nothing changes, but the file is still saved.
            if (xe != null)
            {
                xe.SetAttribute("Text", attribute.Text);//修改属性值
                xe.SetAttribute("Deep", attribute.Deep.ToString());
                xe.SetAttribute("Parent", attribute.Parent);
                xe.SetAttribute("Comment", attribute.Comment);
                xe.SetAttribute("Tag", attribute.Tag.ToString());
            }
            xd.Save(Application.StartupPath + "\\Tree.xml");
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="attribute">节点属性</param>
        public static bool DelNodeToTree(TreeAttribute attribute)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            try
            {
                xd.Load(Application.StartupPath + "\\Tree.xml");
            }
            catch
            {
                throw new Exception("Tree文件丢失");
            }
            // Only a direct child of BLRoot/Parent matches, and removing it also removes its whole
            // subtree.
            XmlNode xn = xd.SelectSingleNode("BLRoot/" + attribute.Parent + "/" + attribute.Name);//获得要删除的节点
            // False tells the caller that nothing matched, and the file is left unsaved.
            if (xn == null) return false;
            xn.ParentNode.RemoveChild(xn);//删除节点
            xd.Save(Application.StartupPath + "\\Tree.xml");
            return true;
        }
    }
}
