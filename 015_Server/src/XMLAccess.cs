/*
 * Keeps a tree of entries in Tree.xml in the application startup folder, each entry an element
 * beneath the GARoot element whose attributes mirror a TreeAttribute. The add, edit and delete
 * methods each load the whole file, find an element by an XPath built from Parent and Name, change
 * it and save the file again. GetXmlRoot and GetXmlDataSet read any XML path, and FolderState
 * selects the backup folder used by IOAccess.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

///<summary>
/// 树节点属性结构
///</summary>
public struct TreeAttribute
{
    /// <summary>
    /// Used as the element name, so it must be a valid XML name; together with Parent it also forms
    /// the lookup path.
    /// </summary>
    public string Name;
    public string Text;
    public int Deep;
    /// <summary>
    /// Path of the parent element below GARoot, which may hold several steps such as "A/B".
    /// </summary>
    public string Parent;
    /// <summary>
    /// Stored in the SourceURL attribute.
    /// </summary>
    public string SouceURL;
    public string GAURL;
    public string Extention;
}

///<summary>
/// 数据校验返回状态
///</summary>
public enum eDateVerify
{
    DeepError,
    GAURLError,
    SourceURLError,
    ParentError,
    TextError,
    OK
}

///<summary>
/// 明细栏当前状态
///</summary>
public enum DetailStatus
{
    New,
    Edit,
};

/// <summary>
/// Chooses between the Source and GA backup folders in IOAccess.MoveBakFileToFolder.
/// </summary>
public enum FolderState
{
    Source,
    GA,
}

namespace Server
{
    ///<summary>
    /// XMLAccess类
    /// 提供XML访问的全部方法：
    /// 获取根对象、数据集
    /// 向树XML文件对象添加/删除/编辑节点(公式)
    ///</summary>
    public static class XMLAccess
    {

        /// <summary>
        /// 获取根对象
        /// </summary>
        public static XmlNode GetXmlRoot(string xmlpath)
        {
            XmlDocument xmldoc = new XmlDocument();
            
            try
            {
                xmldoc.Load(xmlpath);
            }
            catch (Exception)
            {
                // A missing or malformed file is reported to the user and yields null; a document
                // whose top element is not GARoot also yields null.
                MessageBox.Show("XML文件路径错误,或XML错误");
                return null;
            }
            return xmldoc.SelectSingleNode("GARoot");
        }


        /// <summary>
        /// 获取数据集
        /// </summary>
        public static DataSet GetXmlDataSet(string xmlpath)
        {
            DataSet dataSet = new DataSet();
            // Unlike GetXmlRoot, read errors here are not caught and reach the caller.
            dataSet.ReadXml(xmlpath);
            return dataSet;    
        }

        /// <summary>
        /// 向Tree.xml文件添加节点
        /// </summary>
        public static void WriteNodeToTree(TreeAttribute attribute)
        {
            XmlDocument doc = new XmlDocument();
 
            try
            {
                doc.Load(Application.StartupPath + @"\Tree.xml");
            }
            catch
            {
                // Any load failure, including malformed XML, becomes this generic exception and
                // the original error is dropped.
                throw new Exception("Tree文件丢失");
            }

            // The XPath is built by concatenation, so Parent must be a valid element path; an
            // empty Parent leaves an invalid path, and SelectSingleNode throws an XPathException.
            XmlNode xn = doc.SelectSingleNode("GARoot/" + attribute.Parent);
            XmlElement xe1 = doc.CreateElement(attribute.Name);
            xe1.SetAttribute("Text", attribute.Text);
            xe1.SetAttribute("Deep", attribute.Deep.ToString());
            xe1.SetAttribute("Parent", attribute.Parent);
            xe1.SetAttribute("GAURL", attribute.GAURL);
            xe1.SetAttribute("SourceURL", attribute.SouceURL);
            xe1.SetAttribute("Extention", attribute.Extention);
            xn .AppendChild(xe1);
            doc.Save(Application.StartupPath + @"\Tree.xml");
        }

        /// <summary>
        /// 编辑Tree.xml的节点
        /// </summary>
        public static void EditNodeToTree(TreeAttribute attribute)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                doc.Load(Application.StartupPath + @"\Tree.xml");
            }
            catch
            {
                throw new Exception("Tree文件丢失");
            }

            

            // Lookup uses the current Name and Parent, so this method can change attributes but
            // cannot rename or move an element; the Parent attribute is rewritten with the same
            // value.
            XmlElement xe = (XmlElement) doc.SelectSingleNode("GARoot/" + attribute.Parent + "/" + attribute.Name);

            if (xe != null)
            {
                xe.SetAttribute("Text", attribute.Text);
                xe.SetAttribute("Deep", attribute.Deep.ToString());
                xe.SetAttribute("Parent", attribute.Parent);
                xe.SetAttribute("GAURL", attribute.GAURL);
                xe.SetAttribute("SourceURL", attribute.SouceURL);
                xe.SetAttribute("Extention", attribute.Extention);
            }
            
            // The file is rewritten even when no element matched.
            doc.Save(Application.StartupPath + @"\Tree.xml");
        }

        /// <summary>
        /// 删除Tree.xml节点
        /// </summary>
        public static bool DelNodeToTree(TreeAttribute attribute)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Application.StartupPath + @"\Tree.xml");
            }
            catch
            {
                throw new Exception("Tree文件丢失");
            }
            
            XmlNode xn = doc.SelectSingleNode("GARoot/" + attribute.Parent+"/"+attribute.Name);
            // Nothing is saved when the element is not found.
            if (xn == null)
                return false;
            // Removing the element also removes all of its child elements.
            xn.ParentNode.RemoveChild(xn);
            doc.Save(Application.StartupPath + @"\Tree.xml");
            return true;
        }
        
    }
}
