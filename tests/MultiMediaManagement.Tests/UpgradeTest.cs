/*
 * Runs the main form's batch upgrades against two found units with scripted answers. A batch sends
 * one request at a time to a unit, waits for its answer, then sends the next file or moves to the
 * next checked unit. The tests check the request layout, the end of each unit, error answers, the
 * application chain and the rolling-text batch. TwoCheckedUnits returns a helper that the caller
 * must dispose.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class UpgradeTest
    {
        //两台设备已搜索到并勾选，选择了 a.mp4 和另一个文件
        private static TestHelper TwoCheckedUnits(string name, FTP_FILE_TYPE type)
        {
            // The FTP folder is the test folder, two files are in the shared list, and every grid
            // row is checked.
            TestHelper t = new TestHelper();
            ((FTPServerInfo)TestHelper.Field(t.Frm, "ftpserver")).ftpSvrfolder = t.Folder;
            SearchTest.SearchTwoUnits(t);
            List<FtpFileInfo> files = (List<FtpFileInfo>)TestHelper.Field(t.Frm, "UpgradeFilesList");
            files.Add(new FtpFileInfo { strFileName = "a.mp4", type = FTP_FILE_TYPE.FFT_VIDEO });
            files.Add(new FtpFileInfo { strFileName = name, type = type });
            CheckAll(t);
            return t;
        }

        private static void CheckAll(TestHelper t)
        {
            // colchkStatus marks a unit as chosen for the batch.
            foreach (DataGridViewRow row in t.Grid.Rows)
                row.Cells["colchkStatus"].Value = true;
        }

        //升级请求：代码、文件类型、URL、文件名、用户、密码
        private static void AssertUpgradeRequest(TestHelper t, string ip, byte code, FTP_FILE_TYPE type, string url, string name)
        {
            // Fields follow each other: name at 9 + FTP_URL_LEN, user 30 bytes later, password
            // FTP_USER bytes after that.
            Assert.Equal(ip, t.SentTo);
            Assert.Equal(CommInfo.UPGRADE_REQ_LEN_1, t.Sent[6]);
            Assert.Equal(code, t.Sent[7]);
            Assert.Equal((byte)type, t.Sent[8]);
            Assert.Equal(url, t.SentText(9, CommInfo.FTP_URL_LEN));
            Assert.Equal(name, t.SentText(109, CommInfo.FTP_FILENAME_LEN));
            Assert.Equal("ftpuser", t.SentText(139, CommInfo.FTP_USER));
            Assert.Equal("ftppwd", t.SentText(149, CommInfo.FTP_PWD));
        }

        [Fact]
        public void ResourceBatchSendsEachFileToEachCheckedUnitToItsEnd()
        {
            using (TestHelper t = TwoCheckedUnits("b.jpg", FTP_FILE_TYPE.FFT_PICTURE))
            {
                TestHelper.Click(t.Frm, "btnUpload_Click");
                foreach (string ip in new[] { "127.0.0.2", "127.0.0.3" })
                {
                    // Waits for the first request to reach this unit, then answers each file in
                    // turn.
                    Assert.True(TestHelper.Pump(() => t.SentTo == ip && t.Sent[7] == 0x61));
                    AssertUpgradeRequest(t, ip, 0x61, FTP_FILE_TYPE.FFT_VIDEO, "ftp://127.0.0.1/videoes", "a.mp4");
                    t.Answer(ip, MSG_CODE.MSG_RES_UPDATA_RESP, 0);
                    AssertUpgradeRequest(t, ip, 0x61, FTP_FILE_TYPE.FFT_PICTURE, "ftp://127.0.0.1/pictures", "b.jpg");
                    t.Answer(ip, MSG_CODE.MSG_RES_UPDATA_RESP, 0);
                    // After the last file's answer, the unit gets a frame with code 0x80.
                    Assert.Equal(0x80, t.Sent[7]);
                }
                Assert.True(TestHelper.Pump(() => t.Logged("所选择设备资源更新完成！")));
                Assert.True(t.Logged("EQ-2(电梯2号) b.jpg 更新下载完成..."));
                Assert.True(t.Logged("EQ-1(电梯1号) 资源更新下载完成..."));
                // bUpdate must be false once every unit is done.
                Assert.False((bool)TestHelper.Field(t.Frm, "bUpdate"));
            }
        }

        [Fact]
        public void ResourceEndHandledBeforeTheReceiveThreadMarksTheUnitMovesTheBatchOn()
        {
            using (TestHelper t = TwoCheckedUnits("b.jpg", FTP_FILE_TYPE.FFT_PICTURE))
            {
                TestHelper.Click(t.Frm, "btnUpload_Click");
                //界面线程先于接收线程处理 MSG_RES_UPDATA_END
                GUIUpdateEventArgs end = new GUIUpdateEventArgs { _code = MSG_CODE.MSG_RES_UPDATA_END, dev = TestHelper.Field(t.Udp, "dev") };
                t.Frm.UpdateMain(t.Udp, end);
                // The batch must still move on to the second unit.
                Assert.Equal("127.0.0.3", t.SentTo);
                AssertUpgradeRequest(t, "127.0.0.3", 0x61, FTP_FILE_TYPE.FFT_VIDEO, "ftp://127.0.0.1/videoes", "a.mp4");
            }
        }

        [Fact]
        public void ResourceErrorAnswerEndsThatUnitAndMovesTheBatchOn()
        {
            using (TestHelper t = TwoCheckedUnits("b.jpg", FTP_FILE_TYPE.FFT_PICTURE))
            {
                TestHelper.Click(t.Frm, "btnUpload_Click");
                // An error on the first file ends this unit, so b.jpg is never sent to it, and the
                // next unit starts with a.mp4.
                t.Answer("127.0.0.2", MSG_CODE.MSG_RES_UPDATA_RESP, 1);
                Assert.True(TestHelper.Pump(() => t.SentTo == "127.0.0.3"));
                Assert.True(t.Logged("a.mp4 更新下载失败...退出升级"));
                AssertUpgradeRequest(t, "127.0.0.3", 0x61, FTP_FILE_TYPE.FFT_VIDEO, "ftp://127.0.0.1/videoes", "a.mp4");
                // Error code 2 ends the last unit, and the code appears in the log.
                t.Answer("127.0.0.3", MSG_CODE.MSG_RES_UPDATA_RESP, 2);
                Assert.True(TestHelper.Pump(() => t.Logged("所选择设备资源更新完成！")));
                Assert.True(t.Logged("主机不可达或FTP 服务异常(errcode  2)"));
            }
        }

        [Fact]
        public void ApplicationUpgradeAnswerChainsToTheNextCheckedUnit()
        {
            using (TestHelper t = TwoCheckedUnits("update.img", FTP_FILE_TYPE.FFT_APP))
            {
                // An application answer of 0 logs success and chains to the next unit.
                TestHelper.Click(t.Frm, "btnAppUpgrade_Click");
                AssertUpgradeRequest(t, "127.0.0.2", (byte)MSG_CODE.MSG_APP_UPDATA, FTP_FILE_TYPE.FFT_APP, "ftp://127.0.0.1/app", "update.img");
                t.Answer("127.0.0.2", MSG_CODE.MSG_APP_UPDATA_RESP, 0);
                Assert.True(TestHelper.Pump(() => t.SentTo == "127.0.0.3"));
                Assert.True(t.Logged("EQ-1(电梯1号) 软件更新下载完成..."));
                AssertUpgradeRequest(t, "127.0.0.3", (byte)MSG_CODE.MSG_APP_UPDATA, FTP_FILE_TYPE.FFT_APP, "ftp://127.0.0.1/app", "update.img");
                // A failing answer is logged, but the batch still completes.
                t.Answer("127.0.0.3", MSG_CODE.MSG_APP_UPDATA_RESP, 1);
                Assert.True(TestHelper.Pump(() => t.Logged("所选择设备软件更新完成！")));
                Assert.True(t.Logged("EQ-2(电梯2号) 软件更新下载失败...."));
            }
        }

        [Fact]
        public void RollingTextBatchIsRefusedWithoutTextOrUnitAndElseReachesEachUnit()
        {
            using (TestHelper t = new TestHelper())
            {
                SearchTest.SearchTwoUnits(t);
                // The rolling text is checked before unit selection, so an empty text is reported
                // first.
                TestHelper.Click(t.Frm, "btnOtherUpgrade_Click");
                Assert.Contains("请先设置滚动字幕资源！", t.Messages);
                ((Config)TestHelper.Field(t.Frm, "resCfg")).strRollText = "欢迎ABC";
                TestHelper.Click(t.Frm, "btnOtherUpgrade_Click");
                Assert.Contains("请选择需要升级的设备！", t.Messages);

                CheckAll(t);
                TestHelper.Click(t.Frm, "btnOtherUpgrade_Click");
                foreach (string ip in new[] { "127.0.0.2", "127.0.0.3" })
                {
                    Assert.True(TestHelper.Pump(() => t.SentTo == ip && t.Sent[7] == (byte)MSG_CODE.MSG_ROLLTXT));
                    // Length 10 is the code byte plus the 9 UTF-8 bytes of "欢迎ABC".
                    Assert.Equal(10, t.Sent[6]);
                    Assert.Equal("欢迎ABC", Encoding.UTF8.GetString(t.Sent, 8, 9));
                    t.Answer(ip, MSG_CODE.MSG_ROLLTXT_RESP, 0);
                }
                Assert.True(TestHelper.Pump(() => t.Logged("所选择设备资源更新完成！")));
                Assert.True(t.Logged("EQ-2(电梯2号) 滚动字幕资源设置成功..."));
            }
        }
    }
}
