/*
 * Tests the password change and version dialogs of the main form by clicking their handlers
 * through TestHelper and reading the messages, the ini file and the form's login flag.
 * ChangePassword and Login wrap the dialog and login form steps. This lets the password test try
 * several cases in order and check the stored password and the login result after each.
 */
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class UserTest
    {
        private static void ChangePassword(TestHelper t, string oldPwd, string newPwd, string repeat)
        {
            t.WithDialog(() => TestHelper.Click(t.Frm, "btnModUser_Click"), f =>
            {
                TestHelper.Ctl<TextBox>(f, "txtOldPwd").Text = oldPwd;
                TestHelper.Ctl<TextBox>(f, "txtNewPwd").Text = newPwd;
                TestHelper.Ctl<TextBox>(f, "txtNewPwd2").Text = repeat;
                TestHelper.Click(f, "btnOK_Click");
            });
        }

        private static bool Login(TestHelper t, string pwd)
        {
            // The flag is cleared first so the returned value reflects only this login attempt.
            t.Frm.setLoginFlag(false);
            LoginFrm login = (LoginFrm)TestHelper.Field(t.Frm, "_loginfrm");
            login.Controls["txtUser"].Text = "admin";
            login.Controls["txtPwd"].Text = pwd;
            TestHelper.Click(login, "btnLogin_Click");
            return t.Frm.getLoginFlag();
        }

        [Fact]
        public void PasswordChangeIsRefusedOnAWrongOldOrRepeatAndElseTakesEffectAfterARestart()
        {
            using (TestHelper t = new TestHelper(false))
            {
                IniFileReader ini = new IniFileReader();
                // Both refusals must leave the stored password untouched, which the ini read and
                // the login with the old password confirm.
                ChangePassword(t, "wrong", "new123", "new123");
                ChangePassword(t, "admin123", "new123", "new124");
                Assert.Contains("原密码错误！", t.Messages);
                Assert.Contains("两次输入的新密码不一致！", t.Messages);
                Assert.Equal("admin123", ini.ReadIniFile("USERINFO", "Password", "", t.IniPath, 400));
                Assert.True(Login(t, "admin123"));

                ChangePassword(t, "admin123", "new123", "new123");
                Assert.Contains("密码修改成功！", t.Messages);
                Assert.Equal("new123", ini.ReadIniFile("USERINFO", "Password", "", t.IniPath, 400));
                t.Frm.getUserInfo();//启动时读取
                // Only after the reload does the old password fail and the new one succeed.
                Assert.False(Login(t, "admin123"));
                Assert.True(Login(t, "new123"));
            }
        }

        [Fact]
        public void VersionInformationShowsTheNameAndTheAssemblyVersion()
        {
            using (TestHelper t = new TestHelper())
            {
                t.WithDialog(() => TestHelper.Click(t.Frm, "btnVer_Click"), f =>
                {
                    Assert.Equal("多媒体管理系统", TestHelper.Ctl<Label>(f, "lbName").Text);
                    // The expected text is built from the same assembly's version, so the test
                    // holds for any version number.
                    Assert.Equal("版本：" + typeof(MainFrm).Assembly.GetName().Version, TestHelper.Ctl<Label>(f, "lbVersion").Text);
                });
            }
        }
    }
}
