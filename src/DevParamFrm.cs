/*
 * Sends settings one at a time to a single host over the shared UdpSvr and remembers the last
 * values sent in that host's Config, so the dialog shows them again when reopened. Every send goes
 * through SendCfg. SendCfg refuses while a reply is pending, puts the message code in buf[0],
 * sends len bytes to the host's IP, restarts the timeout and raises the main-window callback. Each
 * button writes its payload into buf from index 1 and updates the stored Config only if SendCfg
 * accepted the send.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 主机参数设置：逐项向一台主机发送设置，应答或超时由 MainFrm.UpdateMain 处理并清除等待标志
    /// </summary>
    public partial class DevParamFrm : Form
    {
        public delegate void UpdateMainInfo(object sender, EventArgs e);

        //楼层表中每层的固定字段：编号 1 字节，COP 层号、用户楼层、扩展图片名各 3 字节
        private const int FLOOR_TEXT_LEN = 3;
        /// <summary>
        /// This gives 10 bytes per floor, so 100 floors take 1000 bytes plus 2 header bytes, which
        /// fits buf.
        /// </summary>
        private const int FLOOR_ITEM_LEN = 1 + 3 * FLOOR_TEXT_LEN;

        private UdpClientInfo _client = null;
        private UpdateMainInfo _updateMain = null;
        private UdpSvr udp = null;
        private bool bDownload = false;//设置已发送，等待应答
        /// <summary>
        /// One buffer is shared by every send, and SendCfg passes only the first len bytes. Bytes
        /// past a payload may hold leftovers from an earlier send.
        /// </summary>
        private byte[] buf = new byte[1024];

        public DevParamFrm(UdpClientInfo client, UpdateMainInfo updateMain, MainFrm mainFrm, UdpSvr udpsvr)
        {
            InitializeComponent();
            _client = client;
            _updateMain = updateMain;
            udp = udpsvr;
            numBright.Maximum = CommInfo.MAX_BACKLIGHT_VAL;
            numVol.Maximum = CommInfo.MAX_VOLUME_VAL;
        }

        public bool getDownloadFlag()
        {
            return bDownload;
        }

        public void setDownloadFlag(bool bval)
        {
            bDownload = bval;
        }

        /// <summary>
        /// 切换到指定主机，显示其信息和最近一次设置的参数
        /// </summary>
        public void refreshclient(UdpClientInfo client)
        {
            _client = client;
            // The button handlers write into _client._devCfg without a null check, so
            // refreshclient must run before any of them.
            if (_client._devCfg == null)
                _client._devCfg = new Config();
            Config cfg = _client._devCfg;
            lbDevInfo.Text = "主机名称：" + client.strDevDesc + "    MAC地址：" + client.strMacAddr + "    设备ID：" + client.strEquipId
                + "\nIP地址：" + client.strClientIP + "    软件版本：" + client.strVer;
            txtIP.Text = client.strClientIP;
            txtMask.Text = client.strMaskAddr;
            txtGateway.Text = client.strGateway;
            txtDNS1.Text = client.strDNS1;
            txtDNS2.Text = client.strDNS2;
            // Stored values are clamped, because setting a NumericUpDown outside Minimum..Maximum
            // throws.
            numBright.Value = Math.Max(0, Math.Min(CommInfo.MAX_BACKLIGHT_VAL, cfg.BackLight));
            // fVoice is stored as a fraction of MAX_VOLUME_VAL. It is scaled back, rounded and
            // clamped, the reverse of btnVol_Click.
            numVol.Value = (decimal)Math.Max(0, Math.Min(CommInfo.MAX_VOLUME_VAL, Math.Round(cfg.fVoice * CommInfo.MAX_VOLUME_VAL)));
            numCop.Value = Math.Max(0, Math.Min(255, cfg.CopType));
            txtRollText.Text = cfg.strRollText;
            chkScrnSave.Checked = cfg.bScrnSave;
            chkDemo.Checked = cfg.bDemo;
            chkFloorMap.Checked = cfg.bFloorMap;
            chkFloorPic.Checked = cfg.bFloorPic;
            chkFloorExPic.Checked = cfg.bFloorExPic;
            // A host without a table gets floors 1..DEFAULT_FLOOR_CNT, each with COP and user
            // labels equal to its number. The table is stored on the Config, so it persists.
            if (cfg.floormap == null)
            {
                cfg.floormap = new ArrayList();
                for (int i = 1; i <= CommInfo.DEFAULT_FLOOR_CNT; i++)
                {
                    FloorMap floor = new FloorMap();
                    floor.setFloorParams(i, i.ToString(), i.ToString());
                    cfg.floormap.Add(floor);
                }
            }
            dgvFloors.Rows.Clear();
            foreach (FloorMap floor in cfg.floormap)
                dgvFloors.Rows.Add(floor.FloorIdx.ToString(), floor.strCopfloor, floor.strUserFloor, floor.strUserExPicFloor);
        }

        /// <summary>
        /// 发送一项设置并通知主窗口；上一项未应答时拒绝
        /// </summary>
        private bool SendCfg(MSG_CODE code, int len)
        {
            // While a reply is pending, a second send is refused and returns false, so the caller
            // keeps its old stored value.
            if (bDownload)
            {
                MessageBox.Show("主机参数设置中...");
                return false;
            }
            // The code always sits at buf[0], so len counts the code byte plus the payload.
            buf[0] = (byte)code;
            // The server is given the host and the code before the send, and its timeout is
            // restarted after the send.
            udp.setDevice(_client);
            udp.setMsgCode(code);
            udp.ProcessSendData(buf, len, _client.strClientIP);
            udp.resetTimeoutVal();
            // The flag is set only after a send actually went out.
            bDownload = true;
            GUIUpdateEventArgs e1 = new GUIUpdateEventArgs();
            e1._code = code;
            e1.strdesc = _client.strEquipId;
            e1.strDeviceName = _client.strDevDesc;
            e1.dev = _client;
            _updateMain(this, e1);
            return true;
        }

        private bool SendValue(MSG_CODE code, int value)
        {
            // The cast keeps only the low byte, so every value is sent in one byte.
            buf[1] = (byte)value;
            return SendCfg(code, CommInfo.REQ_COMM_LEN);
        }

        //文本按字节写入固定宽度字段
        private void PutText(string text, int offset, int width)
        {
            // The field is zeroed first, so shorter text is zero-padded. UTF-8 bytes are then cut
            // at width: "F100" becomes "F10" in a 3-byte field, and a multi-byte character can be
            // split. Null counts as empty.
            Array.Clear(buf, offset, width);
            byte[] data = Encoding.UTF8.GetBytes(text == null ? "" : text.Trim());
            Array.Copy(data, 0, buf, offset, Math.Min(width, data.Length));
        }

        private void btnSetParam_Click(object sender, EventArgs e)
        {
            // Layout in buf: code at 0, equipment id at 1..32, then IP, mask, gateway, DNS1 and
            // DNS2 at 33, 48, 63, 78 and 93, 15 bytes each.
            PutText(_client.strEquipId, 1, 32);
            TextBox[] boxes = { txtIP, txtMask, txtGateway, txtDNS1, txtDNS2 };
            for (int i = 0; i < boxes.Length; i++)
                PutText(boxes[i].Text, 33 + i * 15, 15);
            if (!SendCfg(MSG_CODE.MSG_PARAM, CommInfo.SET_PROPERTY_LEN))
                return;
            // Updated only after an accepted send. strClientIP is not changed here, so later sends
            // still go to the old address.
            _client.strMaskAddr = txtMask.Text.Trim();
            _client.strGateway = txtGateway.Text.Trim();
            _client.strDNS1 = txtDNS1.Text.Trim();
            _client.strDNS2 = txtDNS2.Text.Trim();
        }

        private void btnReboot_Click(object sender, EventArgs e)
        {
            // Reboot carries only the code byte.
            SendCfg(MSG_CODE.MSG_REBOOT, 1);
        }

        private void btnBright_Click(object sender, EventArgs e)
        {
            if (!SendValue(MSG_CODE.MSG_BRIGHT, (int)numBright.Value))
                return;
            _client._devCfg.BackLight = (int)numBright.Value;
        }

        private void btnVol_Click(object sender, EventArgs e)
        {
            if (!SendValue(MSG_CODE.MSG_VOL, (int)numVol.Value))
                return;
            // Stored back as a fraction, so refreshclient can scale it to the control again.
            _client._devCfg.fVoice = (float)numVol.Value / CommInfo.MAX_VOLUME_VAL;
        }

        private void btnCop_Click(object sender, EventArgs e)
        {
            if (!SendValue(MSG_CODE.MSG_COP, (int)numCop.Value))
                return;
            _client._devCfg.CopType = (int)numCop.Value;
        }

        private void btnRollText_Click(object sender, EventArgs e)
        {
            string strRoll = txtRollText.Text.Trim();
            if (strRoll.Length <= 0)
            {
                MessageBox.Show("请输入滚动字幕！");
                return;
            }
            //与 MainFrm.buildRollResInfo 相同：代码后接 UTF-8 文本
            byte[] text = Encoding.UTF8.GetBytes(strRoll);
            // At most 1016 text bytes from buf[1]. len is the text plus the code byte, capped at
            // 1017. For example, "欢迎ABC" is 9 bytes and gives len 10. Blank text was refused above
            // without touching the flag.
            Array.Copy(text, 0, buf, 1, Math.Min(text.Length, buf.Length - 8));
            if (!SendCfg(MSG_CODE.MSG_ROLLTXT, Math.Min(text.Length + 1, buf.Length - 7)))
                return;
            _client._devCfg.strRollText = strRoll;
        }

        private void btnScrnSave_Click(object sender, EventArgs e)
        {
            if (!SendValue(MSG_CODE.MSG_SRN_OFF_MODE, chkScrnSave.Checked ? 1 : 0))
                return;
            _client._devCfg.bScrnSave = chkScrnSave.Checked;
        }

        private void btnDemo_Click(object sender, EventArgs e)
        {
            if (!SendValue(MSG_CODE.MSG_DEMO_MODE, chkDemo.Checked ? 1 : 0))
                return;
            _client._devCfg.bDemo = chkDemo.Checked;
        }

        //楼层显示模式：bit0 楼层指示，bit1 图片楼层，bit2 扩展图片楼层
        private void btnFloorMode_Click(object sender, EventArgs e)
        {
            // For example, floor map plus extended picture checked gives 1|4 = 5.
            int mode = (chkFloorMap.Checked ? 1 : 0) | (chkFloorPic.Checked ? 2 : 0) | (chkFloorExPic.Checked ? 4 : 0);
            if (!SendValue(MSG_CODE.MSG_FLOOR_MODE, mode))
                return;
            _client._devCfg.bFloorMap = chkFloorMap.Checked;
            _client._devCfg.bFloorPic = chkFloorPic.Checked;
            _client._devCfg.bFloorExPic = chkFloorExPic.Checked;
        }

        /// <summary>
        /// 楼层表：代码、层数，然后每层的固定字段
        /// </summary>
        private void btnFloorMap_Click(object sender, EventArgs e)
        {
            // Rows go into a new list, so an invalid row aborts before buf or the stored table is
            // touched. Empty cells read as "" through Convert.ToString.
            ArrayList floors = new ArrayList();
            foreach (DataGridViewRow row in dgvFloors.Rows)
            {
                if (row.IsNewRow)
                    continue;
                int idx = 0;
                // Numbers outside 0..255 are refused because each floor number is sent as a single
                // byte.
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out idx) || idx < 0 || idx > 255)
                {
                    MessageBox.Show("楼层编号应为0到255的数字！");
                    return;
                }
                FloorMap floor = new FloorMap();
                floor.setFloorParams(idx, Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value));
                floors.Add(floor);
            }
            // The count is checked before anything is written to buf.
            if (floors.Count > CommInfo.MAX_SERVICE_FLOOR)
            {
                MessageBox.Show("楼层数不能超过" + CommInfo.MAX_SERVICE_FLOOR + "层！");
                return;
            }
            // Floor n (from 0) starts at 2 + n*10: number, COP label, user label, extended picture
            // name.
            buf[1] = (byte)floors.Count;
            int offset = 2;
            foreach (FloorMap floor in floors)
            {
                buf[offset] = (byte)floor.FloorIdx;
                PutText(floor.strCopfloor, offset + 1, FLOOR_TEXT_LEN);
                PutText(floor.strUserFloor, offset + 1 + FLOOR_TEXT_LEN, FLOOR_TEXT_LEN);
                PutText(floor.strUserExPicFloor, offset + 1 + 2 * FLOOR_TEXT_LEN, FLOOR_TEXT_LEN);
                offset += FLOOR_ITEM_LEN;
            }
            // offset ends at the total length, so 30 floors give 302. The stored table is replaced
            // only when the send is accepted.
            if (SendCfg(MSG_CODE.MSG_SET_FLOOR_MAP, offset))
                _client._devCfg.floormap = floors;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
