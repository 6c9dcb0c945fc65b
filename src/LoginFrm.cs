/*
 * Login window that checks the typed name and password against the UserInfo given by MainFrm. On a
 * match it sets MainFrm's login flag and calls InitLogin. If the window closes while that flag is
 * still false, the application exits.
 */
using System;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 登录窗口：程序启动时显示，登录成功后显示主窗口；未登录关闭则退出程序
    /// </summary>
    public partial class LoginFrm : Form
    {
        private MainFrm _mainFrm = null;
        private UserInfo _user = null;

        public LoginFrm(MainFrm mainFrm, UserInfo user)
        {
            InitializeComponent();
            _mainFrm = mainFrm;
            _user = user;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is not, so spaces in the password count.
            string strUser = txtUser.Text.Trim();
            string strPwd = txtPwd.Text;
            if (strUser.Length <= 0 || strPwd.Length <= 0)
            {
                MessageBox.Show("请输入用户名和密码！");
                return;
            }
            // The comparison is ordinal and case-sensitive.
            if (!strUser.Equals(_user.strUser) || !strPwd.Equals(_user.strPwd))
            {
                MessageBox.Show("用户名或密码错误！");
                return;
            }
            txtPwd.Text = "";
            _mainFrm.setLoginFlag(true);
            _mainFrm.InitLogin();
        }

        private void LoginFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_mainFrm.getLoginFlag())
                Application.Exit();
        }
    }
}
