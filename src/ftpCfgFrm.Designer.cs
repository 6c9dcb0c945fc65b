namespace MultiMediaManagement
{
    partial class ftpCfgFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtFtpIP = new System.Windows.Forms.TextBox();
            this.txtFtpFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFtpUser = new System.Windows.Forms.TextBox();
            this.txtFtpPwd = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            FormLayout.AddLabel(this, "FTP 服务器IP", 20, 20);
            FormLayout.AddLabel(this, "FTP 目录", 20, 60);
            FormLayout.AddLabel(this, "用户名", 20, 100);
            FormLayout.AddLabel(this, "密码", 20, 140);
            // 
            // txtFtpIP
            // 
            this.txtFtpIP.Location = new System.Drawing.Point(130, 20);
            this.txtFtpIP.Name = "txtFtpIP";
            this.txtFtpIP.Size = new System.Drawing.Size(260, 25);
            this.txtFtpIP.TabIndex = 0;
            // 
            // txtFtpFolder
            // 
            this.txtFtpFolder.Location = new System.Drawing.Point(130, 60);
            this.txtFtpFolder.Name = "txtFtpFolder";
            this.txtFtpFolder.Size = new System.Drawing.Size(260, 25);
            this.txtFtpFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(400, 58);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 28);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.Location = new System.Drawing.Point(130, 100);
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Size = new System.Drawing.Size(260, 25);
            this.txtFtpUser.TabIndex = 3;
            // 
            // txtFtpPwd
            // 
            this.txtFtpPwd.Location = new System.Drawing.Point(130, 140);
            this.txtFtpPwd.Name = "txtFtpPwd";
            this.txtFtpPwd.PasswordChar = '*';
            this.txtFtpPwd.Size = new System.Drawing.Size(260, 25);
            this.txtFtpPwd.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ftpCfgFrm
            // 
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.txtFtpIP);
            this.Controls.Add(this.txtFtpFolder);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFtpUser);
            this.Controls.Add(this.txtFtpPwd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ftpCfgFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP 参数配置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFtpIP;
        private System.Windows.Forms.TextBox txtFtpFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtFtpUser;
        private System.Windows.Forms.TextBox txtFtpPwd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
