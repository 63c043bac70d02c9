namespace GoogleMapAPIUphold
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.treeGA = new System.Windows.Forms.TreeView();
            this.pageGA = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGASearch = new System.Windows.Forms.Button();
            this.txtGAKeyWord = new System.Windows.Forms.TextBox();
            this.richGA = new System.Windows.Forms.RichTextBox();
            this.pageSource = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSourceSearch = new System.Windows.Forms.Button();
            this.txtSourceKeyWord = new System.Windows.Forms.TextBox();
            this.richSource = new System.Windows.Forms.RichTextBox();
            this.pageDisplay = new System.Windows.Forms.TabPage();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.tabGA = new System.Windows.Forms.TabControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gEAPI文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.对象树ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.itemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.itemClearBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.itemNoneBind = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageGA.SuspendLayout();
            this.pageSource.SuspendLayout();
            this.pageDisplay.SuspendLayout();
            this.tabGA.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeGA
            // 
            this.treeGA.Location = new System.Drawing.Point(1, 24);
            this.treeGA.Name = "treeGA";
            this.treeGA.Size = new System.Drawing.Size(200, 562);
            this.treeGA.TabIndex = 0;
            this.treeGA.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeGA_AfterSelect);
            // 
            // pageGA
            // 
            this.pageGA.BackColor = System.Drawing.SystemColors.Control;
            this.pageGA.Controls.Add(this.label2);
            this.pageGA.Controls.Add(this.btnGASearch);
            this.pageGA.Controls.Add(this.txtGAKeyWord);
            this.pageGA.Controls.Add(this.richGA);
            this.pageGA.Location = new System.Drawing.Point(4, 4);
            this.pageGA.Name = "pageGA";
            this.pageGA.Size = new System.Drawing.Size(581, 539);
            this.pageGA.TabIndex = 2;
            this.pageGA.Text = "GA分析";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "关键字";
            // 
            // btnGASearch
            // 
            this.btnGASearch.Location = new System.Drawing.Point(174, 4);
            this.btnGASearch.Name = "btnGASearch";
            this.btnGASearch.Size = new System.Drawing.Size(75, 23);
            this.btnGASearch.TabIndex = 9;
            this.btnGASearch.Text = "检索";
            this.btnGASearch.UseVisualStyleBackColor = true;
            this.btnGASearch.Click += new System.EventHandler(this.btnGASearch_Click);
            // 
            // txtGAKeyWord
            // 
            this.txtGAKeyWord.Location = new System.Drawing.Point(47, 6);
            this.txtGAKeyWord.Name = "txtGAKeyWord";
            this.txtGAKeyWord.Size = new System.Drawing.Size(120, 21);
            this.txtGAKeyWord.TabIndex = 8;
            // 
            // richGA
            // 
            this.richGA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richGA.Location = new System.Drawing.Point(4, 32);
            this.richGA.Name = "richGA";
            this.richGA.Size = new System.Drawing.Size(572, 503);
            this.richGA.TabIndex = 7;
            this.richGA.Text = "";
            // 
            // pageSource
            // 
            this.pageSource.BackColor = System.Drawing.SystemColors.Control;
            this.pageSource.Controls.Add(this.label1);
            this.pageSource.Controls.Add(this.btnSourceSearch);
            this.pageSource.Controls.Add(this.txtSourceKeyWord);
            this.pageSource.Controls.Add(this.richSource);
            this.pageSource.Location = new System.Drawing.Point(4, 4);
            this.pageSource.Name = "pageSource";
            this.pageSource.Padding = new System.Windows.Forms.Padding(3);
            this.pageSource.Size = new System.Drawing.Size(581, 539);
            this.pageSource.TabIndex = 1;
            this.pageSource.Text = "页面源码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "关键字";
            // 
            // btnSourceSearch
            // 
            this.btnSourceSearch.Location = new System.Drawing.Point(173, 2);
            this.btnSourceSearch.Name = "btnSourceSearch";
            this.btnSourceSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSourceSearch.TabIndex = 2;
            this.btnSourceSearch.Text = "检索";
            this.btnSourceSearch.UseVisualStyleBackColor = true;
            this.btnSourceSearch.Click += new System.EventHandler(this.btnSourceSearch_Click);
            // 
            // txtSourceKeyWord
            // 
            this.txtSourceKeyWord.Location = new System.Drawing.Point(46, 4);
            this.txtSourceKeyWord.Name = "txtSourceKeyWord";
            this.txtSourceKeyWord.Size = new System.Drawing.Size(120, 21);
            this.txtSourceKeyWord.TabIndex = 1;
            // 
            // richSource
            // 
            this.richSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richSource.Location = new System.Drawing.Point(3, 30);
            this.richSource.Name = "richSource";
            this.richSource.Size = new System.Drawing.Size(572, 503);
            this.richSource.TabIndex = 0;
            this.richSource.Text = "";
            // 
            // pageDisplay
            // 
            this.pageDisplay.Controls.Add(this.webBrowser);
            this.pageDisplay.Location = new System.Drawing.Point(4, 4);
            this.pageDisplay.Name = "pageDisplay";
            this.pageDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.pageDisplay.Size = new System.Drawing.Size(581, 539);
            this.pageDisplay.TabIndex = 0;
            this.pageDisplay.Text = "预览";
            this.pageDisplay.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 3);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(575, 533);
            this.webBrowser.TabIndex = 0;
            // 
            // tabGA
            // 
            this.tabGA.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabGA.Controls.Add(this.pageDisplay);
            this.tabGA.Controls.Add(this.pageSource);
            this.tabGA.Controls.Add(this.pageGA);
            this.tabGA.Location = new System.Drawing.Point(203, 23);
            this.tabGA.Multiline = true;
            this.tabGA.Name = "tabGA";
            this.tabGA.SelectedIndex = 0;
            this.tabGA.Size = new System.Drawing.Size(589, 564);
            this.tabGA.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.维护ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(794, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.编辑ToolStripMenuItem.Text = "编辑";
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gEAPI文档ToolStripMenuItem,
            this.对象树ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // gEAPI文档ToolStripMenuItem
            // 
            this.gEAPI文档ToolStripMenuItem.Name = "gEAPI文档ToolStripMenuItem";
            this.gEAPI文档ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.gEAPI文档ToolStripMenuItem.Text = "GM API文档";
            // 
            // 对象树ToolStripMenuItem
            // 
            this.对象树ToolStripMenuItem.Name = "对象树ToolStripMenuItem";
            this.对象树ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.对象树ToolStripMenuItem.Text = "对象树";
            // 
            // 维护ToolStripMenuItem
            // 
            this.维护ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAdd,
            this.itemEdit,
            this.itemDel,
            this.itemClearBackup,
            this.itemNoneBind});
            this.维护ToolStripMenuItem.Name = "维护ToolStripMenuItem";
            this.维护ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.维护ToolStripMenuItem.Text = "维护";
            // 
            // itemAdd
            // 
            this.itemAdd.Name = "itemAdd";
            this.itemAdd.Size = new System.Drawing.Size(158, 22);
            this.itemAdd.Text = "添加";
            this.itemAdd.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemEdit
            // 
            this.itemEdit.Name = "itemEdit";
            this.itemEdit.Size = new System.Drawing.Size(158, 22);
            this.itemEdit.Text = "编辑";
            this.itemEdit.Click += new System.EventHandler(this.itemEdit_Click);
            // 
            // itemDel
            // 
            this.itemDel.Name = "itemDel";
            this.itemDel.Size = new System.Drawing.Size(158, 22);
            this.itemDel.Text = "删除";
            this.itemDel.Click += new System.EventHandler(this.itemDel_Click);
            // 
            // itemClearBackup
            // 
            this.itemClearBackup.Name = "itemClearBackup";
            this.itemClearBackup.Size = new System.Drawing.Size(158, 22);
            this.itemClearBackup.Text = "清理备份文件";
            this.itemClearBackup.Click += new System.EventHandler(this.itemClearBackup_Click);
            // 
            // itemNoneBind
            // 
            this.itemNoneBind.Name = "itemNoneBind";
            this.itemNoneBind.Size = new System.Drawing.Size(158, 22);
            this.itemNoneBind.Text = "不绑定代码节点";
            this.itemNoneBind.Click += new System.EventHandler(this.itemNoneBind_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem1,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(98, 22);
            this.帮助ToolStripMenuItem1.Text = "帮助";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 591);
            this.Controls.Add(this.tabGA);
            this.Controls.Add(this.treeGA);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "VisualFrameWork Tools--Coder 1.0 beta";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pageGA.ResumeLayout(false);
            this.pageGA.PerformLayout();
            this.pageSource.ResumeLayout(false);
            this.pageSource.PerformLayout();
            this.pageDisplay.ResumeLayout(false);
            this.tabGA.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeGA;
        private System.Windows.Forms.TabPage pageGA;
        private System.Windows.Forms.TabPage pageSource;
        private System.Windows.Forms.Button btnSourceSearch;
        private System.Windows.Forms.TextBox txtSourceKeyWord;
        private System.Windows.Forms.TabPage pageDisplay;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.TabControl tabGA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGASearch;
        private System.Windows.Forms.TextBox txtGAKeyWord;
        private System.Windows.Forms.RichTextBox richGA;
        private System.Windows.Forms.RichTextBox richSource;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemAdd;
        private System.Windows.Forms.ToolStripMenuItem itemEdit;
        private System.Windows.Forms.ToolStripMenuItem itemDel;
        private System.Windows.Forms.ToolStripMenuItem gEAPI文档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 对象树ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemClearBackup;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemNoneBind;
    }
}
