/*
 * Drives the USB upgrade dialog end to end. It writes three small files whose contents equal their
 * names, opens the dialog from the main form, and checks that packaging with no files is refused.
 * It then adds files under three type codes and packages them into a temporary destination. The
 * assertions pin down the folder layout under brabeza and how a missing source file is reported,
 * both per row and in the final message.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class UsbUpgradeTest
    {
        [Fact]
        public void PackageLaysOutEachTypeAndMarksAFileThatCannotBeCopied()
        {
            using (TestHelper t = new TestHelper())
            {
                string src = Path.Combine(t.Folder, "src");
                string dest = Path.Combine(t.Folder, "stick");
                Directory.CreateDirectory(src);
                // Each file's text is its own name, so the later reads prove which source landed
                // at which target.
                foreach (string f in new[] { "v.mp4", "p.jpg", "app.img" })
                    File.WriteAllText(Path.Combine(src, f), f);
                t.WithDialog(() => TestHelper.Click(t.Frm, "btnUsb_Click"), f =>
                {
                    TestHelper.Click(f, "btnMake_Click");
                    Assert.Contains("请先添加升级文件！", t.Messages);
                    // gone.mp4 is never created, so it becomes the one row that fails to copy.
                    TestHelper.Call(f, "AddFiles", new[] { Path.Combine(src, "v.mp4"), Path.Combine(src, "gone.mp4") }, 1);
                    TestHelper.Call(f, "AddFiles", new[] { Path.Combine(src, "p.jpg") }, 2);
                    TestHelper.Call(f, "AddFiles", new[] { Path.Combine(src, "app.img") }, 0);
                    TestHelper.Ctl<TextBox>(f, "txtDest").Text = dest;
                    TestHelper.Click(f, "btnMake_Click");

                    string root = Path.Combine(dest, "brabeza");
                    Assert.Equal("v.mp4", File.ReadAllText(Path.Combine(root, "videoes", "v.mp4")));
                    Assert.Equal("p.jpg", File.ReadAllText(Path.Combine(root, "pictures", "p.jpg")));
                    Assert.Equal("app.img", File.ReadAllText(Path.Combine(root, "update.img")));
                    foreach (string folder in new[] { "logo", "floors", "dirs", "ini" })
                        Assert.True(Directory.Exists(Path.Combine(root, folder)));
                    Assert.False(File.Exists(Path.Combine(root, "videoes", "gone.mp4")));
                    ListView lv = TestHelper.Ctl<ListView>(f, "lvFiles");
                    // Rows follow the order in which files were added (v.mp4, gone.mp4, p.jpg,
                    // app.img), so only the second row reads as failed.
                    Assert.Equal(new[] { "完成", "失败", "完成", "完成" }, new[] { lv.Items[0].SubItems[2].Text,
                        lv.Items[1].SubItems[2].Text, lv.Items[2].SubItems[2].Text, lv.Items[3].SubItems[2].Text });
                    Assert.Contains("U盘升级包制作完成，1 个文件复制失败！", t.Messages);
                });
            }
        }
    }
}
