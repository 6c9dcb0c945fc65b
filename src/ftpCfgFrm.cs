/*
 * Dialog for the FTP settings held in a shared FTPServerInfo. initftpinfo fills the fields and
 * keeps the object, so it must be called before Save. Save trims all four inputs and rejects empty
 * ones, as well as a user name or password that is too long in UTF-8 bytes. It then copies the
 * values into that object, calls setuserinfo, and writes each value to the INI file's FTP section.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// FTP 参数配置：服务器 IP、本机上的 FTP 目录、用户名和密码，保存到 Config\FTP_SERVER_INFO.ini
    /// </summary>
    public partial class ftpCfgFrm : Form
    {
        private FTPServerInfo _ftpinfo = null;

        public ftpCfgFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the reference itself, so Save changes the caller's FTPServerInfo.
        /// </summary>
        public void initftpinfo(FTPServerInfo ftpinfo)
        {
            _ftpinfo = ftpinfo;
            txtFtpIP.Text = ftpinfo.IPAddress;
            txtFtpFolder.Text = ftpinfo.ftpSvrfolder;
            txtFtpUser.Text = ftpinfo.ftpuser;
            txtFtpPwd.Text = ftpinfo.ftppwd;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FormLayout.BrowseFolder(txtFtpFolder);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strIP = txtFtpIP.Text.Trim();
            string strFolder = txtFtpFolder.Text.Trim();
            string strUser = txtFtpUser.Text.Trim();
            // Unlike the login and password dialogs, the password is trimmed here.
            string strPwd = txtFtpPwd.Text.Trim();
            if (strIP.Length <= 0 || strFolder.Length <= 0 || strUser.Length <= 0 || strPwd.Length <= 0)
            {
                MessageBox.Show("FTP 参数不能为空！");
                return;
            }
            //用户名和密码在升级请求中各占10字节
            if (Encoding.UTF8.GetByteCount(strUser) > CommInfo.FTP_USER || Encoding.UTF8.GetByteCount(strPwd) > CommInfo.FTP_PWD)
            {
                MessageBox.Show("FTP 用户名或密码不能超过10个字节！");
                return;
            }
            _ftpinfo.IPAddress = strIP;
            _ftpinfo.ftpSvrfolder = strFolder;
            _ftpinfo.ftpuser = strUser;
            _ftpinfo.ftppwd = strPwd;
            _ftpinfo.setuserinfo();

            string filepath = Environment.CurrentDirectory + CommInfo.INI_FTP_FOLDER + "\\" + CommInfo.INI_FTP_NAME;
            IniFileReader iniFile = new IniFileReader();
            // Each call reads and rewrites the whole file, so four keys mean four full rewrites.
            iniFile.WriteIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_IP_KEY, strIP, filepath);
            iniFile.WriteIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_FOLDER_KEY, strFolder, filepath);
            iniFile.WriteIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_USER_KEY, strUser, filepath);
            iniFile.WriteIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_PWD_KEY, strPwd, filepath);
            // Cancel leaves DialogResult at its default, so only Save reports OK to a caller that
            // used ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
