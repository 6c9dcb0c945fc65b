/*
 * Tests device search by feeding fake replies straight into UdpSvr's receive handler through
 * TestHelper.Answer, with no network. LongReply builds a long-form reply with fields at fixed
 * offsets. SearchTwoUnits starts a search, answers for two units and then waits for the search to
 * end. The tests check the grid cells, that replies outside a search are ignored, that a short
 * reply takes its IP from the sender, and that deleting a row touches only the grid.
 */
using System;
using System.Collections;
using System.Text;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class SearchTest
    {
        //长格式搜索应答内容：MAC、描述、IP、掩码、网关、DNS1、DNS2、静态标志、设备编号、版本
        public static byte[] LongReply(string name, string ip, string equip, string ver, byte macLast)
        {
            // The payload is one byte shorter than the response length constant, because Frame
            // counts the code byte in the length field.
            byte[] p = new byte[CommInfo.SEARCH_MSG_RESP_LEN_2 - 1];
            // Only the last byte varies, so each unit gets its own MAC. macLast 2 shows as
            // "02:00:0A:09:00:02".
            byte[] mac = { 0x02, 0x00, 0x0A, 0x09, 0x00, macLast };
            Array.Copy(mac, 0, p, 0, 6);
            Put(p, 6, name);
            Put(p, 36, ip);
            Put(p, 51, "255.255.255.0");
            Put(p, 112, equip);
            Put(p, 144, ver);
            return p;
        }

        private static void Put(byte[] p, int offset, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            // Copies the bytes with no terminator or bounds check. The rest of each slot stays
            // zero from the new array.
            Array.Copy(b, 0, p, offset, b.Length);
        }

        //搜索并列出两台设备，搜索超时结束
        internal static void SearchTwoUnits(TestHelper t)
        {
            TestHelper.Click(t.Frm, "btnSearch_Click");
            t.Answer("127.0.0.1", MSG_CODE.MSG_SEARCH_RESP, LongReply("电梯1号", "127.0.0.2", "EQ-1", "V1.0.1", 2));
            t.Answer("127.0.0.1", MSG_CODE.MSG_SEARCH_RESP, LongReply("电梯2号", "127.0.0.3", "EQ-2", "V1.0.2", 3));
            // Pump lets the grid updates that UdpSvr queued to the form run.
            Assert.True(TestHelper.Pump(() => t.Grid.Rows.Count == 2));
            // Moves the counter to one short of MAX_TIMER_COUNT so the wait below for the search
            // to end needs at most 3000 ms.
            TestHelper.SetField(t.Udp, "timerCnt", CommInfo.MAX_TIMER_COUNT - 1);
            Assert.True(TestHelper.Pump(() => !(bool)TestHelper.Field(t.Frm, "bSearch"), 3000));
        }

        [Fact]
        public void SearchListsTheAnsweringUnitAndEndsAfterItsTimeout()
        {
            using (TestHelper t = new TestHelper())
            {
                TestHelper.Click(t.Frm, "btnSearch_Click");
                Assert.True(t.Logged("正在搜索主机..."));
                t.Answer("127.0.0.1", MSG_CODE.MSG_SEARCH_RESP, LongReply("电梯1号", "127.0.0.2", "EQ-TEST-0001", "V1.0.1", 2));
                Assert.True(TestHelper.Pump(() => t.Grid.Rows.Count == 1));
                var cells = t.Grid.Rows[0].Cells;
                Assert.Equal("EQ-TEST-0001", cells["colEquipID"].Value);
                Assert.Equal("02:00:0A:09:00:02", cells["colMac"].Value);
                Assert.Equal("电梯1号", cells["colName"].Value);
                Assert.Equal("127.0.0.2", cells["colIP"].Value);
                Assert.Equal("V1.0.1", cells["colSVer"].Value);

                TestHelper.SetField(t.Udp, "timerCnt", CommInfo.MAX_TIMER_COUNT - 1);
                Assert.True(TestHelper.Pump(() => t.Logged("搜索主机完成！"), 3000));
                Assert.False((bool)TestHelper.Field(t.Frm, "bSearch"));
            }
        }

        [Fact]
        public void ShortReplyTakesTheSenderAddressAndAReplyOutsideASearchIsIgnored()
        {
            using (TestHelper t = new TestHelper())
            {
                // The short reply fills only the name. The IP shown later comes from the sender
                // endpoint, 127.0.0.9.
                byte[] shortReply = new byte[CommInfo.SEARCH_DEV_RES_LEN - 1];
                Put(shortReply, 6, "旧主机");
                t.Answer("127.0.0.9", MSG_CODE.MSG_SEARCH_RESP, shortReply);
                t.Answer("127.0.0.9", MSG_CODE.MSG_SEARCH_RESP, LongReply("x", "127.0.0.2", "EQ", "V", 2));
                // No search is running yet, so neither reply reaches udpclientList.
                Assert.Empty((ArrayList)TestHelper.Field(t.Frm, "udpclientList"));

                TestHelper.Click(t.Frm, "btnSearch_Click");
                t.Answer("127.0.0.9", MSG_CODE.MSG_SEARCH_RESP, shortReply);
                Assert.True(TestHelper.Pump(() => t.Grid.Rows.Count == 1));
                Assert.Equal("127.0.0.9", t.Grid.Rows[0].Cells["colIP"].Value);
                Assert.Equal("旧主机", t.Grid.Rows[0].Cells["colName"].Value);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowFromTheGridOnly()
        {
            using (TestHelper t = new TestHelper())
            {
                SearchTwoUnits(t);
                t.Grid.ClearSelection();
                // Only the second row is selected, so the delete targets EQ-2.
                t.Grid.Rows[1].Selected = true;
                TestHelper.Click(t.Frm, "btnDelete_Click");
                Assert.Equal(1, t.Grid.Rows.Count);
                Assert.Equal("EQ-1", t.Grid.Rows[0].Cells["colEquipID"].Value);
                // The device list still holds both units after the row is removed.
                Assert.Equal(2, ((ArrayList)TestHelper.Field(t.Frm, "udpclientList")).Count);
            }
        }
    }
}
