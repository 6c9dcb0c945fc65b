namespace MultiMediaManagement
{
    partial class DevParamFrm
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
            this.lbDevInfo = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtDNS1 = new System.Windows.Forms.TextBox();
            this.txtDNS2 = new System.Windows.Forms.TextBox();
            this.btnSetParam = new System.Windows.Forms.Button();
            this.btnReboot = new System.Windows.Forms.Button();
            this.numBright = new System.Windows.Forms.NumericUpDown();
            this.btnBright = new System.Windows.Forms.Button();
            this.numVol = new System.Windows.Forms.NumericUpDown();
            this.btnVol = new System.Windows.Forms.Button();
            this.numCop = new System.Windows.Forms.NumericUpDown();
            this.btnCop = new System.Windows.Forms.Button();
            this.txtRollText = new System.Windows.Forms.TextBox();
            this.btnRollText = new System.Windows.Forms.Button();
            this.chkScrnSave = new System.Windows.Forms.CheckBox();
            this.btnScrnSave = new System.Windows.Forms.Button();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.btnDemo = new System.Windows.Forms.Button();
            this.chkFloorMap = new System.Windows.Forms.CheckBox();
            this.chkFloorPic = new System.Windows.Forms.CheckBox();
            this.chkFloorExPic = new System.Windows.Forms.CheckBox();
            this.btnFloorMode = new System.Windows.Forms.Button();
            this.dgvFloors = new System.Windows.Forms.DataGridView();
            this.colFloorIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCopFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExPicFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFloorMap = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloors)).BeginInit();
            this.SuspendLayout();
            FormLayout.AddLabel(this, "IP地址", 20, 70);
            FormLayout.AddLabel(this, "子网掩码", 20, 108);
            FormLayout.AddLabel(this, "默认网关", 20, 146);
            FormLayout.AddLabel(this, "DNS1", 20, 184);
            FormLayout.AddLabel(this, "DNS2", 20, 222);
            FormLayout.AddLabel(this, "背光亮度", 330, 70);
            FormLayout.AddLabel(this, "音量", 330, 108);
            FormLayout.AddLabel(this, "OPB类型", 330, 146);
            FormLayout.AddLabel(this, "滚动字幕", 330, 184);
            FormLayout.AddLabel(this, "楼层显示", 330, 298);
            FormLayout.AddLabel(this, "楼层数据", 20, 343);
            // 
            // lbDevInfo
            // 
            this.lbDevInfo.AutoSize = true;
            this.lbDevInfo.Location = new System.Drawing.Point(20, 12);
            this.lbDevInfo.Name = "lbDevInfo";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(110, 70);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(180, 25);
            this.txtIP.TabIndex = 0;
            // 
            // txtMask
            // 
            this.txtMask.Location = new System.Drawing.Point(110, 108);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(180, 25);
            this.txtMask.TabIndex = 1;
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(110, 146);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(180, 25);
            this.txtGateway.TabIndex = 2;
            // 
            // txtDNS1
            // 
            this.txtDNS1.Location = new System.Drawing.Point(110, 184);
            this.txtDNS1.Name = "txtDNS1";
            this.txtDNS1.Size = new System.Drawing.Size(180, 25);
            this.txtDNS1.TabIndex = 3;
            // 
            // txtDNS2
            // 
            this.txtDNS2.Location = new System.Drawing.Point(110, 222);
            this.txtDNS2.Name = "txtDNS2";
            this.txtDNS2.Size = new System.Drawing.Size(180, 25);
            this.txtDNS2.TabIndex = 4;
            // 
            // btnSetParam
            // 
            this.btnSetParam.Location = new System.Drawing.Point(20, 265);
            this.btnSetParam.Name = "btnSetParam";
            this.btnSetParam.Size = new System.Drawing.Size(130, 30);
            this.btnSetParam.TabIndex = 5;
            this.btnSetParam.Text = "设置主机信息";
            this.btnSetParam.UseVisualStyleBackColor = true;
            this.btnSetParam.Click += new System.EventHandler(this.btnSetParam_Click);
            // 
            // btnReboot
            // 
            this.btnReboot.Location = new System.Drawing.Point(170, 265);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(120, 30);
            this.btnReboot.TabIndex = 6;
            this.btnReboot.Text = "重启主机";
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new System.EventHandler(this.btnReboot_Click);
            // 
            // numBright
            // 
            this.numBright.Location = new System.Drawing.Point(430, 70);
            this.numBright.Name = "numBright";
            this.numBright.Size = new System.Drawing.Size(80, 25);
            this.numBright.TabIndex = 7;
            // 
            // btnBright
            // 
            this.btnBright.Location = new System.Drawing.Point(640, 68);
            this.btnBright.Name = "btnBright";
            this.btnBright.Size = new System.Drawing.Size(90, 30);
            this.btnBright.TabIndex = 8;
            this.btnBright.Text = "设置";
            this.btnBright.UseVisualStyleBackColor = true;
            this.btnBright.Click += new System.EventHandler(this.btnBright_Click);
            // 
            // numVol
            // 
            this.numVol.Location = new System.Drawing.Point(430, 108);
            this.numVol.Name = "numVol";
            this.numVol.Size = new System.Drawing.Size(80, 25);
            this.numVol.TabIndex = 9;
            // 
            // btnVol
            // 
            this.btnVol.Location = new System.Drawing.Point(640, 106);
            this.btnVol.Name = "btnVol";
            this.btnVol.Size = new System.Drawing.Size(90, 30);
            this.btnVol.TabIndex = 10;
            this.btnVol.Text = "设置";
            this.btnVol.UseVisualStyleBackColor = true;
            this.btnVol.Click += new System.EventHandler(this.btnVol_Click);
            // 
            // numCop
            // 
            this.numCop.Location = new System.Drawing.Point(430, 146);
            this.numCop.Name = "numCop";
            this.numCop.Size = new System.Drawing.Size(80, 25);
            this.numCop.TabIndex = 11;
            // 
            // btnCop
            // 
            this.btnCop.Location = new System.Drawing.Point(640, 144);
            this.btnCop.Name = "btnCop";
            this.btnCop.Size = new System.Drawing.Size(90, 30);
            this.btnCop.TabIndex = 12;
            this.btnCop.Text = "设置";
            this.btnCop.UseVisualStyleBackColor = true;
            this.btnCop.Click += new System.EventHandler(this.btnCop_Click);
            // 
            // txtRollText
            // 
            this.txtRollText.Location = new System.Drawing.Point(430, 184);
            this.txtRollText.Name = "txtRollText";
            this.txtRollText.Size = new System.Drawing.Size(150, 25);
            this.txtRollText.TabIndex = 13;
            // 
            // btnRollText
            // 
            this.btnRollText.Location = new System.Drawing.Point(640, 182);
            this.btnRollText.Name = "btnRollText";
            this.btnRollText.Size = new System.Drawing.Size(90, 30);
            this.btnRollText.TabIndex = 14;
            this.btnRollText.Text = "设置";
            this.btnRollText.UseVisualStyleBackColor = true;
            this.btnRollText.Click += new System.EventHandler(this.btnRollText_Click);
            // 
            // chkScrnSave
            // 
            this.chkScrnSave.AutoSize = true;
            this.chkScrnSave.Location = new System.Drawing.Point(430, 222);
            this.chkScrnSave.Name = "chkScrnSave";
            this.chkScrnSave.Text = "屏幕节能";
            this.chkScrnSave.TabIndex = 15;
            // 
            // btnScrnSave
            // 
            this.btnScrnSave.Location = new System.Drawing.Point(640, 220);
            this.btnScrnSave.Name = "btnScrnSave";
            this.btnScrnSave.Size = new System.Drawing.Size(90, 30);
            this.btnScrnSave.TabIndex = 16;
            this.btnScrnSave.Text = "设置";
            this.btnScrnSave.UseVisualStyleBackColor = true;
            this.btnScrnSave.Click += new System.EventHandler(this.btnScrnSave_Click);
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.Location = new System.Drawing.Point(430, 260);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Text = "模拟运行";
            this.chkDemo.TabIndex = 17;
            // 
            // btnDemo
            // 
            this.btnDemo.Location = new System.Drawing.Point(640, 258);
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.Size = new System.Drawing.Size(90, 30);
            this.btnDemo.TabIndex = 18;
            this.btnDemo.Text = "设置";
            this.btnDemo.UseVisualStyleBackColor = true;
            this.btnDemo.Click += new System.EventHandler(this.btnDemo_Click);
            // 
            // chkFloorMap
            // 
            this.chkFloorMap.AutoSize = true;
            this.chkFloorMap.Location = new System.Drawing.Point(430, 298);
            this.chkFloorMap.Name = "chkFloorMap";
            this.chkFloorMap.Text = "文字";
            this.chkFloorMap.TabIndex = 19;
            // 
            // chkFloorPic
            // 
            this.chkFloorPic.AutoSize = true;
            this.chkFloorPic.Location = new System.Drawing.Point(485, 298);
            this.chkFloorPic.Name = "chkFloorPic";
            this.chkFloorPic.Text = "图片";
            this.chkFloorPic.TabIndex = 20;
            // 
            // chkFloorExPic
            // 
            this.chkFloorExPic.AutoSize = true;
            this.chkFloorExPic.Location = new System.Drawing.Point(540, 298);
            this.chkFloorExPic.Name = "chkFloorExPic";
            this.chkFloorExPic.Text = "扩展图片";
            this.chkFloorExPic.TabIndex = 21;
            // 
            // btnFloorMode
            // 
            this.btnFloorMode.Location = new System.Drawing.Point(640, 296);
            this.btnFloorMode.Name = "btnFloorMode";
            this.btnFloorMode.Size = new System.Drawing.Size(90, 30);
            this.btnFloorMode.TabIndex = 22;
            this.btnFloorMode.Text = "设置";
            this.btnFloorMode.UseVisualStyleBackColor = true;
            this.btnFloorMode.Click += new System.EventHandler(this.btnFloorMode_Click);
            // 
            // dgvFloors
            // 
            this.dgvFloors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFloorIdx,
            this.colCopFloor,
            this.colUserFloor,
            this.colExPicFloor});
            this.dgvFloors.Location = new System.Drawing.Point(20, 371);
            this.dgvFloors.Name = "dgvFloors";
            this.dgvFloors.RowHeadersVisible = false;
            this.dgvFloors.Size = new System.Drawing.Size(710, 220);
            this.dgvFloors.TabIndex = 23;
            // 
            // colFloorIdx
            // 
            this.colFloorIdx.HeaderText = "楼层编号";
            this.colFloorIdx.Name = "colFloorIdx";
            this.colFloorIdx.Width = 160;
            // 
            // colCopFloor
            // 
            this.colCopFloor.HeaderText = "COP层号";
            this.colCopFloor.Name = "colCopFloor";
            this.colCopFloor.Width = 160;
            this.colCopFloor.MaxInputLength = 3;
            // 
            // colUserFloor
            // 
            this.colUserFloor.HeaderText = "用户楼层";
            this.colUserFloor.Name = "colUserFloor";
            this.colUserFloor.Width = 160;
            this.colUserFloor.MaxInputLength = 3;
            // 
            // colExPicFloor
            // 
            this.colExPicFloor.HeaderText = "扩展图片";
            this.colExPicFloor.Name = "colExPicFloor";
            this.colExPicFloor.Width = 160;
            this.colExPicFloor.MaxInputLength = 3;
            // 
            // btnFloorMap
            // 
            this.btnFloorMap.Location = new System.Drawing.Point(20, 601);
            this.btnFloorMap.Name = "btnFloorMap";
            this.btnFloorMap.Size = new System.Drawing.Size(130, 30);
            this.btnFloorMap.TabIndex = 24;
            this.btnFloorMap.Text = "设置楼层数据";
            this.btnFloorMap.UseVisualStyleBackColor = true;
            this.btnFloorMap.Click += new System.EventHandler(this.btnFloorMap_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(640, 601);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.numCop.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // DevParamFrm
            // 
            this.ClientSize = new System.Drawing.Size(750, 646);
            this.Controls.Add(this.lbDevInfo);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.txtMask);
            this.Controls.Add(this.txtGateway);
            this.Controls.Add(this.txtDNS1);
            this.Controls.Add(this.txtDNS2);
            this.Controls.Add(this.btnSetParam);
            this.Controls.Add(this.btnReboot);
            this.Controls.Add(this.numBright);
            this.Controls.Add(this.btnBright);
            this.Controls.Add(this.numVol);
            this.Controls.Add(this.btnVol);
            this.Controls.Add(this.numCop);
            this.Controls.Add(this.btnCop);
            this.Controls.Add(this.txtRollText);
            this.Controls.Add(this.btnRollText);
            this.Controls.Add(this.chkScrnSave);
            this.Controls.Add(this.btnScrnSave);
            this.Controls.Add(this.chkDemo);
            this.Controls.Add(this.btnDemo);
            this.Controls.Add(this.chkFloorMap);
            this.Controls.Add(this.chkFloorPic);
            this.Controls.Add(this.chkFloorExPic);
            this.Controls.Add(this.btnFloorMode);
            this.Controls.Add(this.dgvFloors);
            this.Controls.Add(this.btnFloorMap);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DevParamFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "主机参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.numBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbDevInfo;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TextBox txtDNS1;
        private System.Windows.Forms.TextBox txtDNS2;
        private System.Windows.Forms.Button btnSetParam;
        private System.Windows.Forms.Button btnReboot;
        private System.Windows.Forms.NumericUpDown numBright;
        private System.Windows.Forms.Button btnBright;
        private System.Windows.Forms.NumericUpDown numVol;
        private System.Windows.Forms.Button btnVol;
        private System.Windows.Forms.NumericUpDown numCop;
        private System.Windows.Forms.Button btnCop;
        private System.Windows.Forms.TextBox txtRollText;
        private System.Windows.Forms.Button btnRollText;
        private System.Windows.Forms.CheckBox chkScrnSave;
        private System.Windows.Forms.Button btnScrnSave;
        private System.Windows.Forms.CheckBox chkDemo;
        private System.Windows.Forms.Button btnDemo;
        private System.Windows.Forms.CheckBox chkFloorMap;
        private System.Windows.Forms.CheckBox chkFloorPic;
        private System.Windows.Forms.CheckBox chkFloorExPic;
        private System.Windows.Forms.Button btnFloorMode;
        private System.Windows.Forms.DataGridView dgvFloors;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloorIdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCopFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExPicFloor;
        private System.Windows.Forms.Button btnFloorMap;
        private System.Windows.Forms.Button btnClose;
    }
}
