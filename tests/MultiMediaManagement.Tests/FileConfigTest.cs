/*
 * Runs CfgFrm and ftpCfgFrm against the main form's own ftpserver, UpgradeFilesList and resCfg
 * objects, fetched by reflection. The first test checks the folder scan, pre-checking, in-place
 * refill of the shared list and the 30-byte name limit. The second checks FTP setting validation
 * and that saved values are read back by GetFtpServerInfo.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class FileConfigTest
    {
        [Fact]
        public void FileConfigListsTheTypeFoldersAndRefillsTheSameList()
        {
            using (TestHelper t = new TestHelper())
            {
                FTPServerInfo ftpserver = (FTPServerInfo)TestHelper.Field(t.Frm, "ftpserver");
                List<FtpFileInfo> files = (List<FtpFileInfo>)TestHelper.Field(t.Frm, "UpgradeFilesList");
                Config cfg = (Config)TestHelper.Field(t.Frm, "resCfg");
                string root = Path.Combine(t.Folder, "ftp");
                // The ini file is created but must not be listed, because CfgFrm offers no ini
                // type.
                foreach (string f in new[] { "app/x.img", "videoes/a.mp4", "pictures/b.jpg", "ini/c.ini" })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, f)));
                    File.WriteAllText(Path.Combine(root, f), f);
                }
                CfgFrm frm = new CfgFrm();
                // A missing folder gives the message and an empty list.
                ftpserver.ftpSvrfolder = Path.Combine(t.Folder, "missing");
                frm.initftpinfo(ftpserver, files, cfg);
                Assert.Contains("不存在", TestHelper.Ctl<Label>(frm, "lbInfo").Text);
                Assert.Empty(TestHelper.Ctl<ListView>(frm, "lvFiles").Items);

                ftpserver.ftpSvrfolder = root;
                // This existing entry makes the b.jpg row start checked.
                files.Add(new FtpFileInfo { strFileName = "b.jpg", type = FTP_FILE_TYPE.FFT_PICTURE });
                frm.initftpinfo(ftpserver, files, cfg);
                ListView lv = TestHelper.Ctl<ListView>(frm, "lvFiles");
                // Types come in CfgFrm order: application, video, picture.
                Assert.Equal(new[] { "x.img", "a.mp4", "b.jpg" }, new List<ListViewItem>(Cast(lv.Items)).ConvertAll(i => i.Text));
                Assert.Equal(new[] { false, false, true }, new List<ListViewItem>(Cast(lv.Items)).ConvertAll(i => i.Checked));
                lv.Items[1].Checked = true;
                TestHelper.Ctl<TextBox>(frm, "txtRollText").Text = "欢迎光临";
                TestHelper.Click(frm, "btnOK_Click");

                // The list object must be the same one, refilled in row order: a.mp4, then b.jpg.
                Assert.Same(files, TestHelper.Field(t.Frm, "UpgradeFilesList"));
                Assert.Equal(2, files.Count);
                Assert.Equal("a.mp4", files[0].strFileName);
                Assert.Equal(FTP_FILE_TYPE.FFT_VIDEO, files[0].type);
                Assert.Equal(FTP_FILE_TYPE.FFT_PICTURE, files[1].type);
                Assert.Equal("欢迎光临", cfg.strRollText);

                //文件名超过请求中的30字节时不接受
                string longName = "电梯大厅宣传图片文件名称.jpg";
                File.WriteAllText(Path.Combine(root, "pictures", longName), longName);
                frm.initftpinfo(ftpserver, files, cfg);
                foreach (ListViewItem item in lv.Items)
                    item.Checked = item.Text == longName;
                TestHelper.Click(frm, "btnOK_Click");
                Assert.Contains("文件名不能超过30个字节：" + longName, t.Messages);
                Assert.Equal(2, files.Count);
            }
        }

        /// <summary>
        /// ListViewItemCollection is non-generic. This yields typed items for
        /// List&lt;ListViewItem&gt;.
        /// </summary>
        private static IEnumerable<ListViewItem> Cast(ListView.ListViewItemCollection items)
        {
            foreach (ListViewItem item in items)
                yield return item;
        }

        [Fact]
        public void FtpSettingsRefuseEmptyOrOverlongFieldsAndSaveForTheNextStart()
        {
            using (TestHelper t = new TestHelper())
            {
                FTPServerInfo ftpserver = (FTPServerInfo)TestHelper.Field(t.Frm, "ftpserver");
                ftpCfgFrm frm = new ftpCfgFrm();
                frm.initftpinfo(ftpserver);
                Assert.Equal("ftpuser", TestHelper.Ctl<TextBox>(frm, "txtFtpUser").Text);
                TestHelper.Ctl<TextBox>(frm, "txtFtpIP").Text = "10.9.0.1";
                // A blank folder counts as empty and is refused.
                TestHelper.Ctl<TextBox>(frm, "txtFtpFolder").Text = " ";
                TestHelper.Click(frm, "btnSave_Click");
                Assert.Contains("FTP 参数不能为空！", t.Messages);
                TestHelper.Ctl<TextBox>(frm, "txtFtpFolder").Text = "/srv/ftp";
                // "密码12345" is 11 UTF-8 bytes, one over the limit. The unchanged IP shows nothing
                // was saved.
                TestHelper.Ctl<TextBox>(frm, "txtFtpPwd").Text = "密码12345";
                TestHelper.Click(frm, "btnSave_Click");
                Assert.Contains("FTP 用户名或密码不能超过10个字节！", t.Messages);
                Assert.Equal("127.0.0.1", ftpserver.IPAddress);

                // "密码123" is 9 UTF-8 bytes, which matches the stored pwd length.
                TestHelper.Ctl<TextBox>(frm, "txtFtpPwd").Text = "密码123";
                TestHelper.Click(frm, "btnSave_Click");
                Assert.Equal(9, ftpserver.pwd.Length);
                // Fields are cleared and reloaded, so the values must have been saved, not just
                // kept in memory.
                ftpserver.IPAddress = ftpserver.ftpSvrfolder = ftpserver.ftppwd = null;
                t.Frm.GetFtpServerInfo();
                Assert.Equal("10.9.0.1", ftpserver.IPAddress);
                Assert.Equal("/srv/ftp", ftpserver.ftpSvrfolder);
                Assert.Equal("密码123", ftpserver.ftppwd);
                Assert.Equal("ftpuser", ftpserver.ftpuser);
            }
        }
    }
}
