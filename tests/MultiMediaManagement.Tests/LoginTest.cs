/*
 * Starts MainFrm without logging in and drives its login form. A wrong password shows an error and
 * keeps MainFrm hidden with the flag false. The password expected from the copied configuration
 * shows MainFrm and hides the login form.
 */
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class LoginTest
    {
        [Fact]
        public void WrongPasswordIsRefusedAndTheShippedLoginOpensTheMainForm()
        {
            using (TestHelper t = new TestHelper(false))
            {
                LoginFrm login = (LoginFrm)TestHelper.Field(t.Frm, "_loginfrm");
                Assert.True(login.Visible);
                // The Controls indexer finds these boxes by name because they sit directly on the
                // login form.
                login.Controls["txtUser"].Text = "admin";
                login.Controls["txtPwd"].Text = "wrong";
                TestHelper.Click(login, "btnLogin_Click");
                Assert.Contains("用户名或密码错误！", t.Messages);
                Assert.False(t.Frm.Visible);
                Assert.False(t.Frm.getLoginFlag());

                login.Controls["txtPwd"].Text = "admin123";
                TestHelper.Click(login, "btnLogin_Click");
                Assert.True(t.Frm.getLoginFlag());
                Assert.True(t.Frm.Visible);
                Assert.False(login.Visible);
            }
        }
    }
}
