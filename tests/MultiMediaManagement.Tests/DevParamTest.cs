/*
 * Drives the host settings dialog from the main form against the two units found by
 * SearchTest.SearchTwoUnits, checking sent bytes, log lines and the pending flag. From the
 * assertions, the length is at Sent[5..6] and buf[i] lands at Sent[7+i]. The tests cover the
 * one-pending-send rule: a second setting, or a main-window batch, is refused until an answer or a
 * timeout clears the flag.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class DevParamTest
    {
        //双击设备行打开主机参数设置，inside 在窗口显示时运行
        private static void OpenSettings(TestHelper t, int row, Action<DevParamFrm> inside)
        {
            // Double-clicks cell (5, row) on the device grid. WithDialog runs inside while the
            // opened dialog is shown.
            t.WithDialog(() => TestHelper.Call(t.Frm, "dtGrdViewDevices_CellDoubleClick", t.Grid, new DataGridViewCellEventArgs(5, row)),
                f => inside((DevParamFrm)f));
        }

        [Fact]
        public void SettingIsAnsweredOrTimesOutAndASecondSendWaitsForIt()
        {
            using (TestHelper t = new TestHelper())
            {
                SearchTest.SearchTwoUnits(t);
                OpenSettings(t, 0, d =>
                {
                    // The label must carry the found unit's description, MAC, equipment id, IP and
                    // version.
                    string info = TestHelper.Ctl<Label>(d, "lbDevInfo").Text;
                    foreach (string s in new[] { "电梯1号", "02:00:0A:09:00:02", "EQ-1", "127.0.0.2", "V1.0.1" })
                        Assert.Contains(s, info);
                    TestHelper.Ctl<NumericUpDown>(d, "numBright").Value = 55;
                    TestHelper.Click(d, "btnBright_Click");
                    // Length, code and value, i.e. buf[0] and buf[1].
                    Assert.Equal(new byte[] { CommInfo.REQ_COMM_LEN, (byte)MSG_CODE.MSG_BRIGHT, 55 }, new[] { t.Sent[6], t.Sent[7], t.Sent[8] });
                    Assert.True(t.Logged("EQ-1(电梯1号) 设置主机背光亮度..."));
                    Assert.True(d.getDownloadFlag());

                    // Refused while waiting: Sent[7] still holds MSG_BRIGHT, so nothing new was
                    // sent.
                    TestHelper.Click(d, "btnVol_Click");
                    Assert.Contains("主机参数设置中...", t.Messages);
                    Assert.Equal((byte)MSG_CODE.MSG_BRIGHT, t.Sent[7]);
                    // The answer is handled on another thread, so Pump waits for the log line and
                    // the cleared flag.
                    t.Answer("127.0.0.2", MSG_CODE.MSG_BRIGHT_RESP, 0);
                    Assert.True(TestHelper.Pump(() => t.Logged("屏幕背光亮度设置成功...") && !d.getDownloadFlag()));

                    TestHelper.Ctl<NumericUpDown>(d, "numVol").Value = 7;
                    TestHelper.Click(d, "btnVol_Click");
                    Assert.Equal(new byte[] { (byte)MSG_CODE.MSG_VOL, 7 }, new[] { t.Sent[7], t.Sent[8] });
                    // Moving timerCnt to one below the limit makes the next tick time out, so the
                    // failure is logged within 3000 ms.
                    TestHelper.SetField(t.Udp, "timerCnt", CommInfo.MAX_CFG_TIMER_OUT - 1);
                    Assert.True(TestHelper.Pump(() => t.Logged("音量设置失败...") && !d.getDownloadFlag(), 3000));

                    // A single space trims to empty, so the send is refused and the flag stays
                    // false.
                    TestHelper.Ctl<TextBox>(d, "txtRollText").Text = " ";
                    TestHelper.Click(d, "btnRollText_Click");
                    Assert.Contains("请输入滚动字幕！", t.Messages);
                    Assert.False(d.getDownloadFlag());

                    //设置未应答时批量上传被拒绝，应答仍属于设置窗口
                    TestHelper.Ctl<TextBox>(d, "txtRollText").Text = "欢迎";
                    TestHelper.Click(d, "btnRollText_Click");
                    // The main-window batch is refused while the dialog waits, and the later
                    // answer still completes the dialog's send.
                    TestHelper.Click(t.Frm, "btnOtherUpgrade_Click");
                    Assert.Contains("主机参数更新中...", t.Messages);
                    t.Answer("127.0.0.2", MSG_CODE.MSG_ROLLTXT_RESP, 0);
                    Assert.True(TestHelper.Pump(() => t.Logged("滚动字幕资源设置成功...") && !d.getDownloadFlag()));
                });
                // Reopening shows 55 and 7 from the stored Config, which shows volume 7 survives
                // the fraction round trip.
                OpenSettings(t, 0, d =>
                {
                    Assert.Equal(55, TestHelper.Ctl<NumericUpDown>(d, "numBright").Value);
                    Assert.Equal(7, TestHelper.Ctl<NumericUpDown>(d, "numVol").Value);
                });
                //已打开过设置窗口后，选中另一台设备再双击
                t.Grid.ClearSelection();
                t.Grid.Rows[1].Selected = true;
                // The dialog switches to the newly selected unit.
                t.WithDialog(() => TestHelper.Click(t.Frm, "dtGrdViewDevices_DoubleClick"),
                    f => Assert.Contains("电梯2号", TestHelper.Ctl<Label>(f, "lbDevInfo").Text));
            }
        }

        [Fact]
        public void NetworkRestartAndFloorTableRequestsHoldTheirLayout()
        {
            using (TestHelper t = new TestHelper())
            {
                SearchTest.SearchTwoUnits(t);
                OpenSettings(t, 1, d =>
                {
                    TestHelper.Ctl<TextBox>(d, "txtDNS1").Text = "10.9.0.53";
                    TestHelper.Click(d, "btnSetParam_Click");
                    // Offsets are buf plus 7: equipment id at 8, IP at 40, mask at 55, DNS1 at 85.
                    Assert.Equal(CommInfo.SET_PROPERTY_LEN, t.Sent[6]);
                    Assert.Equal((byte)MSG_CODE.MSG_PARAM, t.Sent[7]);
                    Assert.Equal("EQ-2", t.SentText(8, 32));
                    Assert.Equal("127.0.0.3", t.SentText(40, 15));
                    Assert.Equal("255.255.255.0", t.SentText(55, 15));
                    Assert.Equal("10.9.0.53", t.SentText(85, 15));
                    t.Answer("127.0.0.3", MSG_CODE.MSG_PARAM_RESP, 0);
                    Assert.True(TestHelper.Pump(() => t.Logged("EQ-2(电梯2号) 主机信息设置成功...") && !d.getDownloadFlag()));

                    TestHelper.Click(d, "btnReboot_Click");
                    Assert.Equal((byte)MSG_CODE.MSG_REBOOT, t.Sent[7]);
                    Assert.True(t.Logged("主机重启..."));
                    Assert.False(d.getDownloadFlag());

                    DataGridView floors = TestHelper.Ctl<DataGridView>(d, "dgvFloors");
                    // The default table ends at floor "30" and is followed by the grid's new-row
                    // placeholder.
                    Assert.Equal("30", floors.Rows[CommInfo.DEFAULT_FLOOR_CNT - 1].Cells[0].Value);
                    Assert.True(floors.Rows[CommInfo.DEFAULT_FLOOR_CNT].IsNewRow);
                    floors.Rows.Clear();
                    // Fills the maximum. Floor 1's COP label is "-2", and "F100" must arrive cut
                    // to "F10".
                    for (int i = 1; i <= CommInfo.MAX_SERVICE_FLOOR; i++)
                        floors.Rows.Add(i.ToString(), (i - 3).ToString(), "F" + i, i % 2 == 0 ? "p" + i % 10 : "");
                    TestHelper.Click(d, "btnFloorMap_Click");
                    // The length is two bytes, high byte first. 100 floors give 2 + 1000 = 1002.
                    int len = (t.Sent[5] << 8) + t.Sent[6];
                    Assert.Equal(2 + CommInfo.MAX_SERVICE_FLOOR * 10, len);
                    Assert.True(7 + len <= 1024);
                    Assert.Equal((byte)MSG_CODE.MSG_SET_FLOOR_MAP, t.Sent[7]);
                    Assert.Equal(CommInfo.MAX_SERVICE_FLOOR, t.Sent[8]);
                    for (int i = 1; i <= CommInfo.MAX_SERVICE_FLOOR; i++)
                    {
                        // Floor i starts 10 bytes per floor after the count byte at Sent[8].
                        int at = 9 + (i - 1) * 10;
                        Assert.Equal(i, t.Sent[at]);
                        Assert.Equal((i - 3).ToString(), t.SentText(at + 1, 3));
                        Assert.Equal(("F" + i).Substring(0, Math.Min(3, ("F" + i).Length)), t.SentText(at + 4, 3));
                        Assert.Equal(i % 2 == 0 ? "p" + i % 10 : "", t.SentText(at + 7, 3));
                    }
                    t.Answer("127.0.0.3", MSG_CODE.MSG_FLOOR_MAP_RESP, 0);
                    Assert.True(TestHelper.Pump(() => t.Logged("楼层信息设置成功...") && !d.getDownloadFlag()));

                    // A 101st row must be refused before any send, leaving the flag false.
                    floors.Rows.Add("101", "98", "101", "");
                    TestHelper.Click(d, "btnFloorMap_Click");
                    Assert.Contains("楼层数不能超过100层！", t.Messages);
                    Assert.False(d.getDownloadFlag());
                });
            }
        }
    }
}
