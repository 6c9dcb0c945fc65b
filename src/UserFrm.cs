/*
 * Password change dialog. It checks the old password against the shared UserInfo and requires a
 * non-empty new password typed the same way twice. It then stores the new password in that
 * UserInfo and in the INI file under the user section.
 */
using System;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 修改登录密码，保存到 Config\FTP_SERVER_INFO.ini 的 [USERINFO]
    /// </summary>
    public partial class UserFrm : Form
    {
        private UserInfo _user = null;

        public UserFrm(UserInfo user)
        {
            InitializeComponent();
            _user = user;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // None of the three fields is trimmed, so the comparison is exact, including spaces
            // and case.
            if (!txtOldPwd.Text.Equals(_user.strPwd))
            {
                MessageBox.Show("原密码错误！");
                return;
            }
            if (txtNewPwd.Text.Length <= 0)
            {
                MessageBox.Show("新密码不能为空！");
                return;
            }
            if (!txtNewPwd.Text.Equals(txtNewPwd2.Text))
            {
                MessageBox.Show("两次输入的新密码不一致！");
                return;
            }
            _user.strPwd = txtNewPwd.Text;
            // The path is built from the current directory, not from the executable's folder.
            string filepath = Environment.CurrentDirectory + CommInfo.INI_FTP_FOLDER + "\\" + CommInfo.INI_FTP_NAME;
            new IniFileReader().WriteIniFile(CommInfo.INI_USER_SEC, CommInfo.INI_PWD_KEY, _user.strPwd, filepath);
            txtOldPwd.Text = txtNewPwd.Text = txtNewPwd2.Text = "";
            MessageBox.Show("密码修改成功！");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
