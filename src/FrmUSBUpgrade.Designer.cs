namespace MultiMediaManagement
{
    partial class FrmUSBUpgrade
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
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.btnDest = new System.Windows.Forms.Button();
            this.btnMake = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            FormLayout.AddLabel(this, "文件类型", 20, 20);
            FormLayout.AddLabel(this, "目标目录", 20, 320);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(100, 20);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(160, 25);
            this.cmbType.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(280, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 30);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加文件";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFile,
            this.colType,
            this.colStatus});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.Location = new System.Drawing.Point(20, 60);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(620, 240);
            this.lvFiles.TabIndex = 2;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // colFile
            // 
            this.colFile.Text = "文件";
            this.colFile.Width = 400;
            // 
            // colType
            // 
            this.colType.Text = "类型";
            this.colType.Width = 120;
            // 
            // colStatus
            // 
            this.colStatus.Text = "状态";
            this.colStatus.Width = 80;
            // 
            // txtDest
            // 
            this.txtDest.Location = new System.Drawing.Point(100, 320);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(450, 25);
            this.txtDest.TabIndex = 3;
            // 
            // btnDest
            // 
            this.btnDest.Location = new System.Drawing.Point(560, 318);
            this.btnDest.Name = "btnDest";
            this.btnDest.Size = new System.Drawing.Size(80, 30);
            this.btnDest.TabIndex = 4;
            this.btnDest.Text = "浏览...";
            this.btnDest.Click += new System.EventHandler(this.btnDest_Click);
            // 
            // btnMake
            // 
            this.btnMake.Location = new System.Drawing.Point(200, 370);
            this.btnMake.Name = "btnMake";
            this.btnMake.Size = new System.Drawing.Size(100, 32);
            this.btnMake.TabIndex = 5;
            this.btnMake.Text = "制作";
            this.btnMake.Click += new System.EventHandler(this.btnMake_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(360, 370);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmUSBUpgrade
            // 
            this.ClientSize = new System.Drawing.Size(660, 420);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.txtDest);
            this.Controls.Add(this.btnDest);
            this.Controls.Add(this.btnMake);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUSBUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "U盘升级包制作";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.TextBox txtDest;
        private System.Windows.Forms.Button btnDest;
        private System.Windows.Forms.Button btnMake;
        private System.Windows.Forms.Button btnClose;
    }
}
