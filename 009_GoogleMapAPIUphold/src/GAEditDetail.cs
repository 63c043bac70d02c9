/*
 * Edits one node of Tree.xml along with its page source file under Source\ and its GA file under
 * GA\ of the start-up folder. The constructor fills the fields either for a new child of the given
 * node or from the node being edited, and loads both files unless the page is "none". Save copies
 * the fields into a TreeAttribute and checks it with IsNewName (new nodes only) and then Verify. A
 * new node gets its files written before the XML, an edited node gets the XML before the files,
 * and then the tree view is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Server;

namespace GoogleMapAPIUphold
{
    /// <summary>
    /// 节点明细窗口:在Deep=2的节点下添加(DetailStatus.New),或编辑Deep=3的节点(DetailStatus.Edit),
    /// 连同其页面源码(Source\)和GA分析(GA\)文件;页面名为"none"的节点不绑定页面,没有文件
    /// </summary>
    public partial class GAEditDetail : Form
    {
        /// <summary>
        /// Holds a message for every failing eDateVerify value; OK has no entry, so the lookup is
        /// only made after the OK check has passed.
        /// </summary>
        private static readonly Dictionary<eDateVerify, string> VerifyMessages = new Dictionary<eDateVerify, string>
        {
            { eDateVerify.DeepError, "当前只支持Deep=3的节点" },
            { eDateVerify.ParentError, "父节点错误" },
            { eDateVerify.TextError, "请输入显示名称" },
            { eDateVerify.SourceURLError, "请输入合法的源码文件名" },
            { eDateVerify.GAURLError, "请输入合法的GA文件名" },
        };

        private TreeAttribute _Attribute;
        private DetailStatus _Status;

        public GAEditDetail(TreeNode node, Point ownerLocation, DetailStatus status, bool noPage = false)
        {
            InitializeComponent();
            _Status = status;
            TreeAttribute att = (TreeAttribute)node.Tag;
            // This takes effect because the designer sets StartPosition to Manual; the dialog
            // opens 200 px to the right of and 40 px below the owner's location.
            this.Location = new Point(ownerLocation.X + 200, ownerLocation.Y + 40);
            if (status == DetailStatus.New)
            {
                _Attribute.Parent = att.Name;
                // The new node is one level below the clicked node: a node clicked at Deep 2 gives
                // Deep 3, which Verify accepts, while one at Deep 3 gives 4 and fails with
                // DeepError.
                _Attribute.Deep = att.Deep + 1;
                this.Text = "维护->添加";
                if (noPage) BindNone();
                return;
            }
            // 编辑时按Parent/Name定位节点和文件,故名称和文件名不可改
            _Attribute = att;
            txtName.Text = att.Name;
            txtSourceURL.Text = att.SouceURL;
            txtGAURL.Text = att.GAURL;
            txtName.ReadOnly = true;
            txtSourceURL.ReadOnly = true;
            txtGAURL.ReadOnly = true;
            txtText.Text = att.Text;
            txtExtention.Text = att.Extention;
            this.Text = "维护->编辑";
            if (att.SouceURL == "none")
            {
                BindNone();
                return;
            }
            richSource.Text = IOAccess.GetWordText(SourcePath(att.SouceURL));
            richGA.Text = IOAccess.GetWordText(GAPath(att.GAURL));
        }

        /// <summary>
        /// 不绑定页面:源码、GA文件和扩展名均为"none",只填名称和显示名称
        /// </summary>
        private void BindNone()
        {
            txtSourceURL.Text = txtGAURL.Text = txtExtention.Text = "none";
            txtSourceURL.ReadOnly = txtGAURL.ReadOnly = txtExtention.ReadOnly = true;
            richSource.ReadOnly = richGA.ReadOnly = true;
        }

        private static string SourcePath(string url)
        {
            return Application.StartupPath + "\\Source\\" + url;
        }

        private static string GAPath(string url)
        {
            return Application.StartupPath + "\\GA\\" + url;
        }

        /// <summary>
        /// 校验节点数据,返回第一项错误
        /// </summary>
        private static eDateVerify Verify(TreeAttribute att)
        {
            // Checks run in this order and the first failure wins: a Deep 3 node with empty Text
            // and an empty SouceURL reports only TextError.
            if (att.Deep != 3) return eDateVerify.DeepError;
            if (string.IsNullOrEmpty(att.Parent)) return eDateVerify.ParentError;
            if (att.Text == "") return eDateVerify.TextError;
            if (!IsFileName(att.SouceURL)) return eDateVerify.SourceURLError;
            if (!IsFileName(att.GAURL)) return eDateVerify.GAURLError;
            return eDateVerify.OK;
        }

        private static bool IsFileName(string name)
        {
            // Rejects empty names, characters the platform forbids in file names, and backslashes,
            // so the file lands directly in Source\ or GA\; "none" passes, which lets no-page
            // nodes through Verify.
            return name != "" && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOf('\\') < 0;
        }

        /// <summary>
        /// 名称即Tree.xml中的元素名,须为合法的XML名称,且在整个文件中唯一
        /// </summary>
        private static bool IsNewName(string name)
        {
            try
            {
                XmlConvert.VerifyName(name);
            }
            catch (Exception)
            {
                return false;
            }
            // XmlConvert.VerifyName throws for names such as "1a" or "a b", which gives false; a
            // valid name counts as new only if no table of that name exists in the data set read
            // from Tree.xml.
            return !XMLAccess.GetXmlDataSet("Tree.xml").Tables.Contains(name);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            TreeAttribute att = _Attribute;
            att.Name = txtName.Text;
            att.Text = txtText.Text;
            att.SouceURL = txtSourceURL.Text;
            att.GAURL = txtGAURL.Text;
            att.Extention = txtExtention.Text;
            if (_Status == DetailStatus.New && !IsNewName(att.Name))
            {
                MessageBox.Show("名称须为Tree.xml中未使用的XML名称(字母开头,不含空格)", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            eDateVerify result = Verify(att);
            if (result != eDateVerify.OK)
            {
                MessageBox.Show(VerifyMessages[result], "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool hasPage = (att.SouceURL != "none");
            if (_Status == DetailStatus.New)
            {
                if (hasPage)
                {
                    // If the GA file cannot be created, the source file just written is deleted so
                    // no half-made page remains, and nothing is written to Tree.xml.
                    if (!IOAccess.CreatFile(SourcePath(att.SouceURL), richSource.Text)) return;
                    if (!IOAccess.CreatFile(GAPath(att.GAURL), richGA.Text))
                    {
                        IOAccess.DelFile(SourcePath(att.SouceURL));
                        return;
                    }
                }
                XMLAccess.WriteNodeToTree(att);
            }
            else
            {
                // 原文件移入Source\Backup和GA\Backup
                XMLAccess.EditNodeToTree(att);
                if (hasPage)
                {
                    IOAccess.EditFile(SourcePath(att.SouceURL), richSource.Text, true, FolderState.Source);
                    IOAccess.EditFile(GAPath(att.GAURL), richGA.Text, true, FolderState.GA);
                }
            }
            // Rebuilds the main tree so it shows the saved node; setting DialogResult to OK closes
            // the form when it is shown as a dialog, while every early return leaves it open for
            // correction.
            Form1.Instance().CreateTreeView();
            this.DialogResult = DialogResult.OK;
        }
    }
}
