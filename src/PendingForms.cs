using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    public class UserFrm : Form
    {
        public UserFrm(UserInfo user) { }
    }
    public class DevParamFrm : Form
    {
        public delegate void UpdateMainInfo(object sender, EventArgs e);
        public DevParamFrm(UdpClientInfo client, UpdateMainInfo handler, MainFrm mainFrm, UdpSvr udp) { }
        public void refreshclient(UdpClientInfo client) { }
        public bool getDownloadFlag() { return false; }
        public void setDownloadFlag(bool bval) { }
    }
    public class FrmUSBUpgrade : Form { }
    public class FrmVer : Form { }
}
