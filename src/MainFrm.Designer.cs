namespace MultiMediaManagement
{
    partial class MainFrm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.pnl_test = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbLogTitle = new System.Windows.Forms.Label();
            this.listLog = new System.Windows.Forms.ListBox();
            this.txt_Peer_IP = new System.Windows.Forms.TextBox();
            this.lb_PeerIP = new System.Windows.Forms.Label();
            this.btn_send = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbMainMenu = new System.Windows.Forms.TabControl();
            this.tbFunction = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOtherUpgrade = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnUsb = new System.Windows.Forms.Button();
            this.btnAppUpgrade = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnftpcfg = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbHelp = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnModUser = new System.Windows.Forms.Button();
            this.btnVer = new System.Windows.Forms.Button();
            this.dtGrdViewDevices = new System.Windows.Forms.DataGridView();
            this.colchkStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEquipID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUpgradeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppUpgradeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_test.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tbMainMenu.SuspendLayout();
            this.tbFunction.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tbHelp.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGrdViewDevices)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_test
            // 
            this.pnl_test.Controls.Add(this.button1);
            this.pnl_test.Controls.Add(this.label1);
            this.pnl_test.Controls.Add(this.lbLogTitle);
            this.pnl_test.Controls.Add(this.listLog);
            this.pnl_test.Controls.Add(this.txt_Peer_IP);
            this.pnl_test.Controls.Add(this.lb_PeerIP);
            this.pnl_test.Controls.Add(this.btn_send);
            this.pnl_test.Location = new System.Drawing.Point(1003, 164);
            this.pnl_test.Name = "pnl_test";
            this.pnl_test.Size = new System.Drawing.Size(702, 555);
            this.pnl_test.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(545, 192);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 34);
            this.button1.TabIndex = 6;
            this.button1.Text = "发送";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "Peer IP Address:";
            // 
            // lbLogTitle
            // 
            this.lbLogTitle.AutoSize = true;
            this.lbLogTitle.Location = new System.Drawing.Point(83, 287);
            this.lbLogTitle.Name = "lbLogTitle";
            this.lbLogTitle.Size = new System.Drawing.Size(154, 24);
            this.lbLogTitle.TabIndex = 4;
            this.lbLogTitle.Text = "connection Logs:";
            // 
            // listLog
            // 
            this.listLog.FormattingEnabled = true;
            this.listLog.ItemHeight = 24;
            this.listLog.Location = new System.Drawing.Point(105, 330);
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(552, 412);
            this.listLog.TabIndex = 3;
            // 
            // txt_Peer_IP
            // 
            this.txt_Peer_IP.Location = new System.Drawing.Point(149, 121);
            this.txt_Peer_IP.Name = "txt_Peer_IP";
            this.txt_Peer_IP.Size = new System.Drawing.Size(348, 30);
            this.txt_Peer_IP.TabIndex = 2;
            // 
            // lb_PeerIP
            // 
            this.lb_PeerIP.AutoSize = true;
            this.lb_PeerIP.Location = new System.Drawing.Point(83, 56);
            this.lb_PeerIP.Name = "lb_PeerIP";
            this.lb_PeerIP.Size = new System.Drawing.Size(148, 24);
            this.lb_PeerIP.TabIndex = 1;
            this.lb_PeerIP.Text = "Peer IP Address:";
            // 
            // btn_send
            // 
            this.btn_send.Location = new System.Drawing.Point(545, 134);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(112, 34);
            this.btn_send.TabIndex = 0;
            this.btn_send.Text = "发送";
            this.btn_send.UseVisualStyleBackColor = true;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbMainMenu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtGrdViewDevices, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1898, 1024);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tbMainMenu
            // 
            this.tbMainMenu.Controls.Add(this.tbFunction);
            this.tbMainMenu.Controls.Add(this.tbHelp);
            this.tbMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMainMenu.Location = new System.Drawing.Point(5, 4);
            this.tbMainMenu.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tbMainMenu.Name = "tbMainMenu";
            this.tbMainMenu.Padding = new System.Drawing.Point(0, 0);
            this.tbMainMenu.SelectedIndex = 0;
            this.tbMainMenu.Size = new System.Drawing.Size(1888, 138);
            this.tbMainMenu.TabIndex = 0;
            // 
            // tbFunction
            // 
            this.tbFunction.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tbFunction.Controls.Add(this.tableLayoutPanel3);
            this.tbFunction.Location = new System.Drawing.Point(4, 33);
            this.tbFunction.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tbFunction.Name = "tbFunction";
            this.tbFunction.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tbFunction.Size = new System.Drawing.Size(1880, 101);
            this.tbFunction.TabIndex = 0;
            this.tbFunction.Text = "功能区";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 9;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.btnOtherUpgrade, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.label6, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnUsb, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAppUpgrade, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnConfig, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDelete, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnUpload, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnftpcfg, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.label5, 6, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 4);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1870, 93);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btnOtherUpgrade
            // 
            this.btnOtherUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOtherUpgrade.Location = new System.Drawing.Point(780, 4);
            this.btnOtherUpgrade.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnOtherUpgrade.Name = "btnOtherUpgrade";
            this.btnOtherUpgrade.Size = new System.Drawing.Size(145, 57);
            this.btnOtherUpgrade.TabIndex = 11;
            this.btnOtherUpgrade.Text = "滚动字幕上传";
            this.btnOtherUpgrade.UseVisualStyleBackColor = true;
            this.btnOtherUpgrade.Click += new System.EventHandler(this.btnOtherUpgrade_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label6.Location = new System.Drawing.Point(1090, 65);
            this.label6.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 28);
            this.label6.TabIndex = 10;
            this.label6.Text = "本地升级包";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUsb
            // 
            this.btnUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUsb.Location = new System.Drawing.Point(1090, 4);
            this.btnUsb.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnUsb.Name = "btnUsb";
            this.btnUsb.Size = new System.Drawing.Size(145, 57);
            this.btnUsb.TabIndex = 9;
            this.btnUsb.Text = "U盘升级包";
            this.btnUsb.UseVisualStyleBackColor = true;
            this.btnUsb.Click += new System.EventHandler(this.btnUsb_Click);
            // 
            // btnAppUpgrade
            // 
            this.btnAppUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAppUpgrade.Location = new System.Drawing.Point(625, 4);
            this.btnAppUpgrade.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnAppUpgrade.Name = "btnAppUpgrade";
            this.btnAppUpgrade.Size = new System.Drawing.Size(145, 57);
            this.btnAppUpgrade.TabIndex = 8;
            this.btnAppUpgrade.Text = "软件升级上传";
            this.btnAppUpgrade.UseVisualStyleBackColor = true;
            this.btnAppUpgrade.Click += new System.EventHandler(this.btnAppUpgrade_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfig.Location = new System.Drawing.Point(315, 4);
            this.btnConfig.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(145, 57);
            this.btnConfig.TabIndex = 3;
            this.btnConfig.Text = "文件配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tableLayoutPanel3.SetColumnSpan(this.label3, 2);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label3.Location = new System.Drawing.Point(5, 65);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 28);
            this.label3.TabIndex = 0;
            this.label3.Text = "主机";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.Location = new System.Drawing.Point(5, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(145, 57);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜素主机";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(160, 4);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(145, 57);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除主机";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tableLayoutPanel3.SetColumnSpan(this.label4, 4);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label4.Location = new System.Drawing.Point(315, 65);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(610, 28);
            this.label4.TabIndex = 4;
            this.label4.Text = "更新";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpload
            // 
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpload.Location = new System.Drawing.Point(470, 4);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(145, 57);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Text = "资源升级上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnftpcfg
            // 
            this.btnftpcfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnftpcfg.Location = new System.Drawing.Point(935, 4);
            this.btnftpcfg.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnftpcfg.Name = "btnftpcfg";
            this.btnftpcfg.Size = new System.Drawing.Size(145, 57);
            this.btnftpcfg.TabIndex = 6;
            this.btnftpcfg.Text = "参数配置";
            this.btnftpcfg.UseVisualStyleBackColor = true;
            this.btnftpcfg.Click += new System.EventHandler(this.btnftpcfg_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label5.Location = new System.Drawing.Point(935, 65);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 28);
            this.label5.TabIndex = 7;
            this.label5.Text = "配置";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbHelp
            // 
            this.tbHelp.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tbHelp.Controls.Add(this.tableLayoutPanel4);
            this.tbHelp.Location = new System.Drawing.Point(4, 33);
            this.tbHelp.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tbHelp.Size = new System.Drawing.Size(1880, 101);
            this.tbHelp.TabIndex = 1;
            this.tbHelp.Text = "帮助";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 10;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.Controls.Add(this.btnModUser, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnVer, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(5, 4);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1870, 93);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // btnModUser
            // 
            this.btnModUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModUser.Location = new System.Drawing.Point(5, 4);
            this.btnModUser.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnModUser.Name = "btnModUser";
            this.btnModUser.Size = new System.Drawing.Size(177, 57);
            this.btnModUser.TabIndex = 0;
            this.btnModUser.Text = "修改登录密码";
            this.btnModUser.UseVisualStyleBackColor = true;
            this.btnModUser.Click += new System.EventHandler(this.btnModUser_Click);
            // 
            // btnVer
            // 
            this.btnVer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVer.Location = new System.Drawing.Point(190, 3);
            this.btnVer.Name = "btnVer";
            this.btnVer.Size = new System.Drawing.Size(181, 59);
            this.btnVer.TabIndex = 1;
            this.btnVer.Text = "版本信息";
            this.btnVer.UseVisualStyleBackColor = true;
            this.btnVer.Click += new System.EventHandler(this.btnVer_Click);
            // 
            // dtGrdViewDevices
            // 
            this.dtGrdViewDevices.AllowUserToAddRows = false;
            this.dtGrdViewDevices.AllowUserToDeleteRows = false;
            this.dtGrdViewDevices.AllowUserToResizeColumns = false;
            this.dtGrdViewDevices.AllowUserToResizeRows = false;
            this.dtGrdViewDevices.BackgroundColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.dtGrdViewDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(55, 55, 55);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtGrdViewDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtGrdViewDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtGrdViewDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colchkStatus,
            this.colState,
            this.colEquipID,
            this.colMac,
            this.colName,
            this.colIP,
            this.colSVer,
            this.colUpgradeState,
            this.colAppUpgradeState});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtGrdViewDevices.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtGrdViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtGrdViewDevices.EnableHeadersVisualStyles = false;
            this.dtGrdViewDevices.GridColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.dtGrdViewDevices.Location = new System.Drawing.Point(5, 150);
            this.dtGrdViewDevices.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.dtGrdViewDevices.MultiSelect = false;
            this.dtGrdViewDevices.Name = "dtGrdViewDevices";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtGrdViewDevices.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtGrdViewDevices.RowHeadersVisible = false;
            this.dtGrdViewDevices.RowHeadersWidth = 62;
            this.dtGrdViewDevices.RowTemplate.Height = 25;
            this.dtGrdViewDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtGrdViewDevices.Size = new System.Drawing.Size(1888, 579);
            this.dtGrdViewDevices.TabIndex = 2;
            this.dtGrdViewDevices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtGrdViewDevices_CellDoubleClick);
            // 
            // colchkStatus
            // 
            this.colchkStatus.HeaderText = " ";
            this.colchkStatus.MinimumWidth = 8;
            this.colchkStatus.Name = "colchkStatus";
            this.colchkStatus.Width = 150;
            // 
            // colState
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colState.DefaultCellStyle = dataGridViewCellStyle4;
            this.colState.HeaderText = "在线";
            this.colState.MinimumWidth = 8;
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Width = 150;
            // 
            // colEquipID
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEquipID.DefaultCellStyle = dataGridViewCellStyle5;
            this.colEquipID.HeaderText = "设备ID";
            this.colEquipID.MinimumWidth = 8;
            this.colEquipID.Name = "colEquipID";
            this.colEquipID.Width = 400;
            // 
            // colMac
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMac.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMac.HeaderText = "MAC地址";
            this.colMac.MinimumWidth = 8;
            this.colMac.Name = "colMac";
            this.colMac.ReadOnly = true;
            this.colMac.Width = 200;
            // 
            // colName
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colName.DefaultCellStyle = dataGridViewCellStyle7;
            this.colName.HeaderText = "主机名称";
            this.colName.MinimumWidth = 8;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 200;
            // 
            // colIP
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIP.DefaultCellStyle = dataGridViewCellStyle8;
            this.colIP.HeaderText = "IP地址";
            this.colIP.MinimumWidth = 8;
            this.colIP.Name = "colIP";
            this.colIP.ReadOnly = true;
            this.colIP.Width = 200;
            // 
            // colSVer
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSVer.DefaultCellStyle = dataGridViewCellStyle9;
            this.colSVer.HeaderText = "软件版本";
            this.colSVer.MinimumWidth = 8;
            this.colSVer.Name = "colSVer";
            this.colSVer.ReadOnly = true;
            this.colSVer.Width = 200;
            // 
            // colUpgradeState
            // 
            this.colUpgradeState.HeaderText = "资源升级状态";
            this.colUpgradeState.MinimumWidth = 8;
            this.colUpgradeState.Name = "colUpgradeState";
            this.colUpgradeState.Visible = false;
            this.colUpgradeState.Width = 150;
            // 
            // colAppUpgradeState
            // 
            this.colAppUpgradeState.HeaderText = "应用升级状态";
            this.colAppUpgradeState.MinimumWidth = 8;
            this.colAppUpgradeState.Name = "colAppUpgradeState";
            this.colAppUpgradeState.Visible = false;
            this.colAppUpgradeState.Width = 150;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.listBoxLog, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 737);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1888, 236);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.Location = new System.Drawing.Point(5, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1878, 28);
            this.label2.TabIndex = 0;
            this.label2.Text = "事件记录";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxLog
            // 
            this.listBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxLog.BackColor = System.Drawing.Color.FromArgb(72, 72, 72);
            this.listBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxLog.ForeColor = System.Drawing.SystemColors.Window;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.ItemHeight = 24;
            this.listBoxLog.Location = new System.Drawing.Point(5, 32);
            this.listBoxLog.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(1878, 192);
            this.listBoxLog.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Location = new System.Drawing.Point(0, 1002);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 22, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(1898, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.ClientSize = new System.Drawing.Size(1898, 1024);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnl_test);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多媒体管理系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.Shown += new System.EventHandler(this.MainFrm_Shown);
            this.pnl_test.ResumeLayout(false);
            this.pnl_test.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tbMainMenu.ResumeLayout(false);
            this.tbFunction.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tbHelp.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGrdViewDevices)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_test;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.TextBox txt_Peer_IP;
        private System.Windows.Forms.Label lb_PeerIP;
        private System.Windows.Forms.ListBox listLog;
        private System.Windows.Forms.Label lbLogTitle;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tbMainMenu;
        private System.Windows.Forms.TabPage tbFunction;
        private System.Windows.Forms.TabPage tbHelp;
        private System.Windows.Forms.DataGridView dtGrdViewDevices;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnftpcfg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btnAppUpgrade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnModUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnUsb;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colchkStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEquipID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMac;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUpgradeState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAppUpgradeState;
        private System.Windows.Forms.Button btnOtherUpgrade;
        private System.Windows.Forms.Button btnVer;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
