namespace GoogleMapAPIUphold
{
    partial class GAEditDetail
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblSourceURL = new System.Windows.Forms.Label();
            this.lblGAURL = new System.Windows.Forms.Label();
            this.lblExtention = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblGA = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtSourceURL = new System.Windows.Forms.TextBox();
            this.txtGAURL = new System.Windows.Forms.TextBox();
            this.txtExtention = new System.Windows.Forms.TextBox();
            this.richSource = new System.Windows.Forms.RichTextBox();
            this.richGA = new System.Windows.Forms.RichTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(290, 15);
            this.lblText.Name = "lblText";
            this.lblText.Text = "显示名称";
            // 
            // lblSourceURL
            // 
            this.lblSourceURL.AutoSize = true;
            this.lblSourceURL.Location = new System.Drawing.Point(12, 42);
            this.lblSourceURL.Name = "lblSourceURL";
            this.lblSourceURL.Text = "源码文件";
            // 
            // lblGAURL
            // 
            this.lblGAURL.AutoSize = true;
            this.lblGAURL.Location = new System.Drawing.Point(290, 42);
            this.lblGAURL.Name = "lblGAURL";
            this.lblGAURL.Text = "GA文件";
            // 
            // lblExtention
            // 
            this.lblExtention.AutoSize = true;
            this.lblExtention.Location = new System.Drawing.Point(12, 69);
            this.lblExtention.Name = "lblExtention";
            this.lblExtention.Text = "扩展名";
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(12, 96);
            this.lblSource.Name = "lblSource";
            this.lblSource.Text = "页面源码";
            // 
            // lblGA
            // 
            this.lblGA.AutoSize = true;
            this.lblGA.Location = new System.Drawing.Point(12, 282);
            this.lblGA.Name = "lblGA";
            this.lblGA.Text = "GA分析";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 21);
            this.txtName.TabIndex = 0;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(360, 12);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(180, 21);
            this.txtText.TabIndex = 1;
            // 
            // txtSourceURL
            // 
            this.txtSourceURL.Location = new System.Drawing.Point(80, 39);
            this.txtSourceURL.Name = "txtSourceURL";
            this.txtSourceURL.Size = new System.Drawing.Size(180, 21);
            this.txtSourceURL.TabIndex = 2;
            // 
            // txtGAURL
            // 
            this.txtGAURL.Location = new System.Drawing.Point(360, 39);
            this.txtGAURL.Name = "txtGAURL";
            this.txtGAURL.Size = new System.Drawing.Size(180, 21);
            this.txtGAURL.TabIndex = 3;
            // 
            // txtExtention
            // 
            this.txtExtention.Location = new System.Drawing.Point(80, 66);
            this.txtExtention.Name = "txtExtention";
            this.txtExtention.Size = new System.Drawing.Size(180, 21);
            this.txtExtention.TabIndex = 4;
            // 
            // richSource
            // 
            this.richSource.Location = new System.Drawing.Point(12, 114);
            this.richSource.Name = "richSource";
            this.richSource.Size = new System.Drawing.Size(536, 160);
            this.richSource.TabIndex = 5;
            this.richSource.Text = "";
            // 
            // richGA
            // 
            this.richGA.Location = new System.Drawing.Point(12, 300);
            this.richGA.Name = "richGA";
            this.richGA.Size = new System.Drawing.Size(536, 150);
            this.richGA.TabIndex = 6;
            this.richGA.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(392, 462);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(473, 462);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // GAEditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 497);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblSourceURL);
            this.Controls.Add(this.lblGAURL);
            this.Controls.Add(this.lblExtention);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.lblGA);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.txtSourceURL);
            this.Controls.Add(this.txtGAURL);
            this.Controls.Add(this.txtExtention);
            this.Controls.Add(this.richSource);
            this.Controls.Add(this.richGA);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GAEditDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblSourceURL;
        private System.Windows.Forms.Label lblGAURL;
        private System.Windows.Forms.Label lblExtention;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblGA;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.TextBox txtSourceURL;
        private System.Windows.Forms.TextBox txtGAURL;
        private System.Windows.Forms.TextBox txtExtention;
        private System.Windows.Forms.RichTextBox richSource;
        private System.Windows.Forms.RichTextBox richGA;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
