/*
 * Builds a maintenance window over a node tree stored in Tree.xml. CreateTreeView reads the root
 * element, and GetTreeViewChild recursively attaches every node whose Parent and Deep match,
 * storing each node's TreeAttribute in its Tag. Selecting a node records it in _CurrentNode and
 * loads its page from the Source folder into the browser and the source box, plus its GA text when
 * it has one. The maintenance menu reads _CurrentNode to open the add or edit dialog, or to delete
 * a node with its files and then rebuild the tree. Both search buttons share one wrap-around find
 * routine.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Server;

namespace GoogleMapAPIUphold
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set on every tree selection and cleared after a delete; the add, edit and delete
        /// handlers read it, so each of them needs a prior selection.
        /// </summary>
        private TreeNode _CurrentNode;
        /// <summary>
        /// Private, so instances come only through Instance.
        /// </summary>
        private Form1()
        {
            InitializeComponent();
        }
        private static Form1 myForm = null;
        public static Form1 Instance()
        { 
            // Creates the form on the first call and hands back that same object on every later
            // call.
            if (myForm==null)
            {
                myForm = new Form1();
            }
            return myForm;
        }
        /// <summary>
        /// 窗体加载事件处理,默认绘制树控件节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form1_Load(object sender, EventArgs e)
        {
            this.CreateTreeView();
        }
        private void treeGA_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            // Recorded before the "none" check, so a node without a page can still be picked as
            // the parent for an add.
            _CurrentNode=e.Node;
            TreeAttribute att = (TreeAttribute)e.Node.Tag;
            
            // "none" marks a node without a page; returning here leaves the browser and both text
            // boxes showing the previously selected node's content.
            bool flag = (att.SouceURL != "none");
            if (!flag) return;
            
            // The stored SouceURL is relative to the Source folder under the application's startup
            // directory.
            Uri url = new Uri( Application.StartupPath+"\\Source\\" + att.SouceURL);
            webBrowser.Url = url;

            richSource.Text = IOAccess.GetWordText(Application.StartupPath + "\\Source\\" + att.SouceURL);
            // A node without GA text gets an emptied GA box instead of the previous node's text.
            flag = (att.GAURL != "none");
            if (!flag) { richGA.Clear(); return; }

            richGA.Text = IOAccess.GetWordText(Application.StartupPath + "\\GA\\" + att.GAURL);
        }
        #region 菜单响应事件
        private void itemAdd_Click(object sender, EventArgs e)
        {

            bool flag = (_CurrentNode != null);
            if (!flag)
            {
                MessageBox.Show("请选择父节点", "维护->添加",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                TreeAttribute att = (TreeAttribute)_CurrentNode.Tag;
                // New items are attached only under second-level nodes, the level directly below
                // the root.
                flag= (att.Deep==2);

                if (!flag)
                {
                    MessageBox.Show("当前只支持Deep=2的节点做为父节点", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                // 不绑定代码节点 adds the same way, with no page.
                GAEditDetail DetailWindow = new GAEditDetail(this._CurrentNode, this.Location,DetailStatus.New, sender == itemNoneBind);
                // Modal, so the tree cannot be reselected while the dialog is open.
                DetailWindow.ShowDialog();
            }
        }
        private void itemEdit_Click(object sender, EventArgs e)
        {
            bool flag = (_CurrentNode != null);
            if (!flag)
            {
                MessageBox.Show("请选择节点","维护->维护",
                    MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else
            {
                TreeAttribute att = (TreeAttribute)_CurrentNode.Tag;
                // Only third-level nodes, the ones that carry pages, can be edited or deleted.
                flag = (att.Deep == 3);
                if (!flag)
                {
                    MessageBox.Show("当前只支持Deep=3的节点编辑", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                GAEditDetail DetailWindow = new GAEditDetail(this._CurrentNode, this.Location, DetailStatus.Edit);
                DetailWindow.ShowDialog(); 
            }

        }
        private void itemDel_Click(object sender, EventArgs e)
        {
            bool flag = (_CurrentNode != null);
            if (!flag)
            {
                MessageBox.Show("请选择节点","维护->维护",
                    MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else
            {
                TreeAttribute att = (TreeAttribute)_CurrentNode.Tag;
                flag = (att.Deep==3);
                if (!flag)
                {
                    MessageBox.Show("当前只支持Deep=3的节点编辑", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Nothing is removed unless the user answers OK.
                flag = (MessageBox.Show("将删除" + att.Text + "节点,你确定吗？",
                    "删除节点",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)==DialogResult.OK);
                if (flag)
                {
                    // Removes the node's entry from the XML store first, then its source page and
                    // its GA file.
                    Server.XMLAccess.DelNodeToTree(att);
                    Server.IOAccess.DelFile(Application.StartupPath + "\\Source\\" + att.SouceURL);
                    Server.IOAccess.DelFile(Application.StartupPath + "\\GA\\" + att.GAURL);

                }
                // Runs whether or not the deletion was confirmed, so a cancel also reloads the
                // tree and clears the views and selection below.
                CreateTreeView();


                webBrowser.Navigate("about:blank");
                richSource.Clear();
                richGA.Clear();
                // Reset because the rebuild replaces every TreeNode, so the old reference no
                // longer belongs to the tree.
                _CurrentNode = null; 
            }

        }
        private void itemClearBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // The clean-up runs only when both Backup folders exist.
                if (Directory.Exists(Application.StartupPath + "\\Source\\Backup")
                    &&
                    Directory.Exists(Application.StartupPath + "\\GA\\Backup")
                   )
                {
                    // Deleting recursively and then recreating leaves each Backup folder empty but
                    // present.
                    Directory.Delete(Application.StartupPath + "\\Source\\Backup", true);
                    Directory.CreateDirectory(Application.StartupPath + "\\Source\\Backup");

                    Directory.Delete(Application.StartupPath + "\\GA\\Backup", true);
                    Directory.CreateDirectory(Application.StartupPath + "\\GA\\Backup");
                }
                
            }
           catch(Exception exp)
            {
                MessageBox.Show("文件正在被使用，不能删除备份文件\n"+exp.ToString());
                return;
            }

            // Shown whenever no exception occurred, including when one of the folders was missing
            // and nothing was deleted.
            MessageBox.Show("备份文件清理成功");
        }

        private void itemNoneBind_Click(object sender, EventArgs e)
        {
            // Passing the original sender on is what makes itemAdd_Click see itemNoneBind and open
            // the dialog in its no-bind mode.
            itemAdd_Click(sender, e);
        }

        #endregion

        ///重新载入Tree
        public void CreateTreeView()
        {
            treeGA.Nodes.Clear();
            XmlNode RootXmlNode = Server.XMLAccess.GetXmlRoot("Tree.xml");
            bool flag = (RootXmlNode.NodeType == XmlNodeType.Element);
            if (!flag) return;
                TreeAttribute root = new TreeAttribute();
                root.Name = RootXmlNode.Name;
                // Each of these attributes must exist on the root element; a missing one gives
                // null and the .Value access throws.
                root.Text = RootXmlNode.Attributes["Text"].Value;
                root.Deep = int.Parse(RootXmlNode.Attributes["Deep"].Value);
                root.Parent = RootXmlNode.Attributes["Parent"].Value;
                root.SouceURL = RootXmlNode.Attributes["SourceURL"].Value;
                root.GAURL = RootXmlNode.Attributes["GAURL"].Value; 
                root.Extention = RootXmlNode.Attributes["Extention"].Value;
                flag = (root.Deep >= 1 || root.Deep <= 3);
                if (!flag) return;
                // Only a root with Deep 1 is drawn; any other value leaves the tree empty.
                flag = (root.Deep == 1);
                if (flag) 
                { 
                    #region  绑定1级子树
                    TreeNode FirstChildNode = new TreeNode();
                    FirstChildNode.Text=root.Text;
                    FirstChildNode.Tag = root;
                    FirstChildNode.ForeColor = System.Drawing.Color.Red;
                    treeGA.Nodes.Add(FirstChildNode);
                    // Starts the recursion with the root's Name and depth, so its children are
                    // matched as Deep 2.
                    GetTreeViewChild(root.Name, FirstChildNode, root.Deep);
                    #endregion
                } 
        }
        /// <summary>
        /// 获取指定节点的递归子节点
        /// </summary>
        /// <param name="parent">父级节点的Name属性</param>
        /// <param name="Root">要挂接子节点的父级节点</param>
        /// <param name="Deep">父级阶段的深度值，子类的深度为父类+1</param>
        public void GetTreeViewChild(string parent, TreeNode Root, int Deep)
        {
            // The whole file is reloaded as a DataSet on every call, recursive ones included; each
            // table stands for one node, with the table name as its Name and the first row holding
            // its attributes.
            DataSet ds = Server.XMLAccess.GetXmlDataSet("Tree.xml");
            for (int i = 0; i < ds.Tables.Count; i++)
            {

                TreeAttribute att = new TreeAttribute();
                att.Name = ds.Tables[i].TableName;
                // Each table needs at least one row, or Rows[0] throws.
                att.Text = ds.Tables[i].Rows[0]["Text"].ToString();
                att.Deep = int.Parse( ds.Tables[i].Rows[0]["Deep"].ToString());
                att.Parent = ds.Tables[i].Rows[0]["Parent"].ToString();
                att.SouceURL = ds.Tables[i].Rows[0]["SourceURL"].ToString();
                att.GAURL = ds.Tables[i].Rows[0]["GAURL"].ToString();
                att.Extention = ds.Tables[i].Rows[0]["Extention"].ToString(); 

                bool flag = (att.Deep >= 1 || att.Deep <= 3);
             
                if (!flag) return;
                //基于父类ParentID,创建父类似下的子类型
                flag = (att.Parent == parent && att.Deep - Deep == 1);
                if (flag)
                {
                    TreeNode FirstChildNode = new TreeNode();
                    FirstChildNode.Text=att.Text;
                    FirstChildNode.Tag = att;
                    if (att.Deep==2)   FirstChildNode.ForeColor = System.Drawing.Color.Red;
                    // Second-level nodes are red like the root, and deeper ones are blue.
                    if (att.Deep>=3) FirstChildNode.ForeColor = System.Drawing.Color.Blue;
                    Root.Nodes.Add(FirstChildNode);
                    Root.Expand();
                    // The recursion stops at a node that no table names as its parent with the
                    // next depth.
                    GetTreeViewChild(att.Name, FirstChildNode, att.Deep);

                }
            }
        }


        private void btnSourceSearch_Click(object sender, EventArgs e)
        {
            Search(richSource, txtSourceKeyWord.Text);
        }

        private void btnGASearch_Click(object sender, EventArgs e)
        {
            Search(richGA, txtGAKeyWord.Text);
        }

        /// <summary>
        /// 从当前选中文本之后查找关键字并选中,到末尾后从头查找
        /// </summary>
        private static void Search(RichTextBox rich, string keyWord)
        {
            // An empty keyword does nothing.
            if (keyWord == "") return;
            // Searching starts right after the current selection, so repeated clicks step forward:
            // in "abcabc", with "abc" selected at 0, the next find starts at 3 and hits 3.
            int at = rich.Find(keyWord, rich.SelectionStart + rich.SelectionLength, RichTextBoxFinds.None);
            // With nothing found after the selection, the search wraps to the start; in the
            // example above, the next click finds 0 again.
            if (at < 0) at = rich.Find(keyWord, 0, RichTextBoxFinds.None);
            if (at < 0) return;
            // Mono的Find只返回位置,不选中
            rich.Select(at, keyWord.Length);
            rich.Focus();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application's message loop.
            Close();
        }

        
    }
}
