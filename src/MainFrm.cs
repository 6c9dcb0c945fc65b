/*
 * Main window of a LAN device manager. It finds units with a UDP search, lists them in the grid,
 * and sends checked units app packages, resource files or rolling text as upgrade requests that
 * point at an FTP server. The constructor reads FTP and login settings from an ini file and builds
 * one UdpSvr. That UdpSvr shares this form's device list, upgrade file list and FTP info, and
 * reports back through UpdateMain. Each upgrade button refuses to run while a search, an upgrade
 * or the settings dialog is busy. Otherwise it sends one request to the first checked unit not yet
 * done, logs it and sets bUpdate. The reply lands in UpdateMain, which marks that unit done,
 * clears bUpdate and calls the same button again until no checked unit is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;


namespace MultiMediaManagement
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Each child dialog is created the first time it is needed and then kept, so it holds its
        /// state between openings.
        /// </summary>
        private CfgFrm _cfgfrm = null;
        private ftpCfgFrm _ftpfrm = null;
        private LoginFrm _loginfrm = null;
        private UserFrm _userFrm = null;
        private DevParamFrm _devFrm = null;
        private FrmUSBUpgrade _usbFrm = null;
        /// <summary>
        /// The single UDP endpoint, created in InitUdp. Every request this form sends goes through
        /// it, and it reports events back through UpdateMain.
        /// </summary>
        private UdpSvr udp = null;
        /// <summary>
        /// The discovered units, handed by reference to UdpSvr at construction. btnSearch empties
        /// it, and updateDevicesToDT rebuilds the grid from it, so the grid rows and this list stay
        /// in the same order after a search.
        /// </summary>
        ArrayList udpclientList = new ArrayList();
        /// <summary>
        /// The FTP server settings, filled by GetFtpServerInfo. The same object is shared with
        /// UdpSvr, CfgFrm and ftpCfgFrm, so edits made in those dialogs take effect here without
        /// copying.
        /// </summary>
        FTPServerInfo ftpserver = new FTPServerInfo();
        /// <summary>
        /// The files chosen for upgrade, edited through CfgFrm and shared with UdpSvr. An FFT_APP
        /// entry is an application package, and every other type counts as a resource.
        /// </summary>
        List<FtpFileInfo> UpgradeFilesList = new List<FtpFileInfo>();
        /// <summary>
        /// Taken from the process working directory, so the Config\FTP_SERVER_INFO.ini path depends
        /// on the folder the program was started from.
        /// </summary>
        private string appfolder = Environment.CurrentDirectory;
        /// <summary>
        /// Address the search is sent to: [NETWORK] SEARCH_IP in the ini, a site's LAN broadcast
        /// address.
        /// </summary>
        private string strSearchIP = CommInfo.BROADCAST_IP;
        /// <summary>
        /// True from the moment a search is sent until UpdateMain handles MSG_SEARCH_RESP. While it
        /// is set, the upgrade buttons, a new search and the settings dialog are all refused.
        /// </summary>
        private bool bSearch = false;
        /// <summary>
        /// True while one unit is being upgraded. UpdateMain clears it before it chains to the next
        /// unit, so that the button handler it re-calls does not reject itself.
        /// </summary>
        private bool bUpdate = false;
        /// <summary>
        /// A shared 2000-byte send buffer. buildappandressendbuf and buildRollResInfo clear it and
        /// rebuild it in place, and btnSearch overwrites its first byte.
        /// </summary>
        private byte[] buf = new byte[2000];
        /// <summary>
        /// Controls whether the main window or the login dialog is visible. It starts false, and
        /// setLoginFlag is the only member here that changes it.
        /// </summary>
        private bool bLogin = false;
        private UserInfo user = new UserInfo();
        /// <summary>
        /// Holds the rolling text for btnOtherUpgrade. It is filled through CfgFrm, which gets this
        /// object in btnConfig_Click.
        /// </summary>
        private Config resCfg = new Config();
        /// <summary>
        /// Set to true only by btnOtherUpgrade_Click. It is cleared when the batch rolling-text
        /// reply is handled and when the settings dialog opens.
        /// </summary>
        private bool RollResUpgrade = false;
        FrmVer frmver = null;

         /// <summary>
         /// The tooltip timings are in milliseconds: a tip appears after 1000 ms of hovering, stays
         /// for 5000 ms, and takes 500 ms to appear when moving to another control. ShowAlways lets
         /// tips show even while the form is not active.
         /// </summary>
         void InitToolTip()
        {
            //自动显示
            toolTip1.AutoPopDelay = 5000;

            //初始停留时间
            toolTip1.InitialDelay = 1000;

            //重现停留时间
            toolTip1.ReshowDelay = 500;
            //超出边框隐藏
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(btnUpload, "视频，图片，LOGO资源上传更新");

            toolTip1.SetToolTip(btnAppUpgrade, "应用程序上传更新");

            toolTip1.SetToolTip(btnOtherUpgrade, "滚动字幕上传更新");

            toolTip1.SetToolTip(btnConfig, "设置需要上传升级的资源");

            toolTip1.SetToolTip(btnUsb, "本地U盘升级资源制作");

            toolTip1.SetToolTip(btnSearch, "搜索局域网内设备");

            toolTip1.SetToolTip(btnftpcfg, "FTP 参数配置");
        }

        /// <summary>
        /// Reads the login user and password from the same ini file as the FTP settings, with "" as
        /// the default. It runs before InitLogin so that LoginFrm receives a filled UserInfo.
        /// </summary>
        public void getUserInfo()
        {
            string filepath = appfolder + @"\Config\FTP_SERVER_INFO.ini";
            IniFileReader iniFile = new IniFileReader();
            user.strUser = iniFile.ReadIniFile(CommInfo.INI_USER_SEC, CommInfo.INI_USER_KEY, "", filepath, CommInfo.INI_DATA_LEN);
            user.strPwd = iniFile.ReadIniFile(CommInfo.INI_USER_SEC, CommInfo.INI_PWD_KEY, "", filepath, CommInfo.INI_DATA_LEN);
        }

        public bool getLoginFlag()
        {
            return bLogin;
        }

        public void setLoginFlag(bool bval)
        {
            bLogin = bval;
        }

        /// <summary>
        /// Creates UdpSvr only once and passes it the shared device list, file list, FTP info and
        /// UpdateMain as its callback. After that it calls initUdpClient and then InitThread on it.
        /// </summary>
        public void InitUdp()
        {
           
            if (udp == null)
                udp = new UdpSvr(this, udpclientList, UpgradeFilesList, new UdpSvr.UpdateMainInfo(this.UpdateMain), ftpserver);
            udp.initUdpClient();
            udp.InitThread();
        }

        /// <summary>
        /// When bLogin is false the main form hides and the login dialog opens. The dialog receives
        /// this form and the UserInfo. When bLogin is true the form shows and the login dialog is
        /// hidden.
        /// </summary>
        public void InitLogin()
        {
            if (bLogin)
            {
                this.Show();
                if (_loginfrm != null)
                    _loginfrm.Hide();
            }
            else
            {
                this.Hide();
                if (_loginfrm == null)
                    _loginfrm = new LoginFrm(this, user);
                _loginfrm.Show();
            }
        }
        /// <summary>
        /// The calls run in order: controls first, then the ini settings, the UDP service, the
        /// login gate and the tooltips. ftpserver, strSearchIP and user are therefore set before
        /// UdpSvr and LoginFrm are built.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();
            GetFtpServerInfo();
            getUserInfo();
            InitUdp();
            InitLogin();
            InitToolTip();
        }


        /// <summary>
        /// Loads the FTP folder, IP, user and password, then calls setuserinfo on them, and reads
        /// the search address.
        /// </summary>
        public void GetFtpServerInfo()
        {
            string filepath = appfolder + @"\Config\FTP_SERVER_INFO.ini";

            // If the ini file is missing, ftpserver keeps its initial values and strSearchIP stays
            // CommInfo.BROADCAST_IP.
            if (!File.Exists(filepath))
            {
                return;
            }

            IniFileReader iniFile = new IniFileReader();
            // Any key missing from the ini comes back as "". The Trim().Length checks in the
            // upgrade buttons catch an empty value, while the null checks catch only fields that
            // were never set.
            ftpserver.ftpSvrfolder = iniFile.ReadIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_FOLDER_KEY, "", filepath, CommInfo.INI_DATA_LEN);
            ftpserver.IPAddress = iniFile.ReadIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_IP_KEY, "", filepath, CommInfo.INI_DATA_LEN);
            ftpserver.ftpuser = iniFile.ReadIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_USER_KEY, "", filepath, CommInfo.INI_DATA_LEN);
            ftpserver.ftppwd = iniFile.ReadIniFile(CommInfo.INI_FTP_SECTION, CommInfo.INI_FTP_PWD_KEY, "", filepath, CommInfo.INI_DATA_LEN);
            ftpserver.setuserinfo();
            // If the NETWORK section has no SEARCH_IP key, the search keeps going to
            // CommInfo.BROADCAST_IP.
            strSearchIP = iniFile.ReadIniFile("NETWORK", "SEARCH_IP", CommInfo.BROADCAST_IP, filepath, CommInfo.INI_DATA_LEN);
        }

        /// <summary>
        /// Returns true while any checked row's unit still has bUpComply false, meaning at least
        /// one checked unit is still waiting in the batch. Unchecked rows are skipped.
        /// </summary>
        private bool Check_UpgradeDevice()
        {
            foreach (DataGridViewRow dr in dtGrdViewDevices.Rows)
            {
                // The cast relies on updateDevicesToDT having set every checkbox cell to false
                // rather than leaving it null.
                if ((bool)dr.Cells["colchkStatus"].Value == true)
                {
                    if (!((UdpClientInfo)dr.Tag).bUpComply)
                        return true;
                }
                else
                    continue;
            }
            return false;
        }

        /// <summary>
        /// Clears bUpComply on every unit once a batch ends. Without this, the next batch would
        /// treat those units as already done.
        /// </summary>
        private void ResetUpComplyFlag()
        {
            if ((udpclientList == null) || !(udpclientList.Count > 0))
                return;
            foreach (UdpClientInfo dev in udpclientList)
            {
                if (dev.bUpComply)
                    dev.bUpComply = false;
             }
        }
        private void MainFrm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles every event raised by UdpSvr, DevParamFrm and this form's own buttons. It
        /// appends a log line and, for replies that finish a unit, advances the batch. All of the
        /// steps are chosen by msg._code, and the outcome within a step by msg.errorCode.
        /// </summary>
        public void UpdateMain(object sender, EventArgs e)
        {
            
            GUIUpdateEventArgs msg = (GUIUpdateEventArgs)e;
            string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string showstr = sTime + " ";
            string showtip = "";
            string strAdd = "";
            // The prefix is built as the time, then strdesc, then the device name in brackets. For
            // example, an equipment ID of E01 and a name of Car1 give "<time> E01(Car1) " followed
            // by the tip text.
            if ((msg.strdesc != null) && (msg.strdesc.Length > 0))
                strAdd += msg.strdesc;
            if ((msg.strDeviceName != null) && (msg.strDeviceName.Length > 0))
                strAdd += "(" + msg.strDeviceName + ")";
            switch (msg._code)
            {
                case MSG_CODE.MSG_SEARCH:
                    {
                        // errorCode 0 is the "search started" event posted by btnSearch_Click. Any
                        // other code only refreshes the grid with the replies received so far.
                        if (msg.errorCode == 0)
                        {
                            showtip = "正在搜索主机...";
                            showstr += showtip;
                            listBoxLog.Items.Add(showstr);
       
                        }
                        else
                        {
                            updateDevicesToDT();
                        }
                    }
                    break;
                case MSG_CODE.MSG_SEARCH_RESP:
                    {
                        // An empty device list when the search response is handled means no unit
                        // answered.
                        if (udpclientList.Count <= 0)
                        {
                            showtip = "没有搜索到主机！";
                            showstr += showtip;
                        }
                        else
                        {
                            updateDevicesToDT();
                            showtip = "搜索主机完成！";
                            showstr += showtip;
                        }
                        listBoxLog.Items.Add(showstr);
                        // Setting MSG_NODEF marks the UdpSvr as idle. Clearing bSearch then lets
                        // the buttons run again.
                        udp.setMsgCode(MSG_CODE.MSG_NODEF);
                        bSearch = false;
                    }
                    break;
                case MSG_CODE.MSG_APP_UPDATA:
                    {
                        showstr += strAdd + " ";
                        showtip = "软件更新下载...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_APP_UPDATA_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            // For app updates, errorCode 0 means success and 1 means the download
                            // failed on the unit. Any other value means the unit or the FTP
                            // service could not be reached. The batch moves on in all three cases.
                            showtip = "软件更新下载完成...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "软件更新下载失败....";
                        }
                        else
                        {
                            showtip = "主机不可达或FTP 服务异常(errcode  " + msg.errorCode.ToString()+")， 软件更新失败...";
                        }
                        //设置升级设置标志
                        ((UdpClientInfo)msg.dev).bUpComply = true;
                        // The unit is marked done in the line above even on failure, so a unit
                        // that fails is not retried within the same batch.
                        udp.setMsgCode(MSG_CODE.MSG_NODEF);
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        // bUpdate and the UdpSvr device are cleared before btnAppUpgrade_Click is
                        // called again. Otherwise that handler would stop at its "upgrading"
                        // check.
                        bUpdate = false;
                        udp.setDevice(null);
                        // With checked units A, B and C: when A replies it is marked done and B is
                        // still pending, so B is sent next. After C replies nothing is pending, so
                        // all the flags are reset and a completion line is logged.
                        if (Check_UpgradeDevice())
                        {
                            btnAppUpgrade_Click(null, null);
                        }
                        else
                        {
                            ResetUpComplyFlag();
                            showtip = " 所选择设备软件更新完成！";
                            listBoxLog.Items.Add(sTime + showtip);
                        }
                    }
                    break;
                case MSG_CODE.MSG_RES_UPDATA:
                    {
                        showstr += strAdd + " ";
                        showtip = msg.strName +" 正在更新下载...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_RES_UPDATA_RESP:
                    {
                        // For resources, errorCode 0 means one file finished and the unit stays
                        // busy. Codes 1 and above end this unit's upgrade, mark it done and
                        // release bUpdate.
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = msg.strName + " 更新下载完成...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = msg.strName + " 更新下载失败...退出升级";
                            udp.setMsgCode(MSG_CODE.MSG_NODEF);
                            ((UdpClientInfo)msg.dev).bUpComply = true;
                            bUpdate = false;
                        }
                        else
                        {
                            showtip = "主机不可达或FTP 服务异常(errcode  " + msg.errorCode.ToString() + ")， 资源更新失败...";
                            udp.setMsgCode(MSG_CODE.MSG_NODEF);
                            ((UdpClientInfo)msg.dev).bUpComply = true;
                            bUpdate = false;
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        // A successful file does not move the batch on here. The unit only
                        // advances when MSG_RES_UPDATA_END arrives or a file fails.
                        if (msg.errorCode != 0)
                        {
                            udp.setDevice(null);
                            if (Check_UpgradeDevice())
                            {
                                btnUpload_Click(null, null);
                            }
                            else
                            {
                                ResetUpComplyFlag();
                                showtip = " 所选择设备资源更新完成！";
                                listBoxLog.Items.Add(sTime + showtip);
                            }
                        }
                    }
                    break;
                case MSG_CODE.MSG_RES_UPDATA_END:
                    {
                        // This is the end of all resource files for one unit. It frees the UdpSvr,
                        // marks the unit done and either uploads to the next checked unit or
                        // closes the batch.
                        showstr += strAdd + " ";
                        showtip = "资源更新下载完成...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        udp.setMsgCode(MSG_CODE.MSG_NODEF);
                        ((UdpClientInfo)msg.dev).bUpComply = true;
                        bUpdate = false;
                        udp.setDevice(null);
                        if (Check_UpgradeDevice())
                        {
                            btnUpload_Click(null, null);
                        }
                        else
                        {
                            ResetUpComplyFlag();
                            showtip = "所选择设备资源更新完成！";
                            listBoxLog.Items.Add(sTime + showtip);
                        }

                    }
                    break;
                case MSG_CODE.MSG_PARAM:
                    {
                        // The setting events from the unit settings dialog here only log a line.
                        // Their matching _RESP cases below clear that dialog's busy flag.
                        showstr += strAdd + " ";
                        showtip = "设置主机信息...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_REBOOT:
                    {
                        showstr += strAdd + " ";
                        showtip = "主机重启...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        udp.setMsgCode(MSG_CODE.MSG_NODEF);
                        // Clearing the download flag re-enables the buttons that call
                        // getDevCfgDownloadFlag.
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_BRIGHT:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置主机背光亮度...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_VOL:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置主机音量...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_COP:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置OBP类型...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_ROLLTXT:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置滚动字幕资源...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_SRN_OFF_MODE:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置屏幕节能模式...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_DEMO_MODE:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置模拟运行模式...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_FLOOR_MODE:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置楼层显示模式...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_SET_FLOOR_MAP:
                    {
                        showstr += strAdd + " ";
                        showtip = "设置楼层数据信息...";
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                    }
                    break;
                case MSG_CODE.MSG_VOL_RESP:
                    {
                        // In each settings reply, 0 logs success and 1 logs failure. Any other
                        // code adds only the prefix, and in every case the dialog's busy flag is
                        // cleared.
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "音量设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "音量设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }

                    break;
                case MSG_CODE.MSG_COP_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "轿厢OPB类型设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "轿厢OPB类型设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_BRIGHT_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "屏幕背光亮度设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "屏幕背光亮度设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);

                    }
                    break;
                case MSG_CODE.MSG_DEMO_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "模拟运行模式设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "模拟运行模式设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_FLOOR_MAP_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "楼层信息设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "楼层信息设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_FLOOR_MODE_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "楼层显示模式设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "楼层显示模式设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_ROLLTXT_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "滚动字幕资源设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "滚动字幕资源设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        // The UdpSvr device is released for both the single-unit path and the
                        // batch path before either one continues.
                        udp.setDevice(null);
                        // The same reply arrives for a single-unit change from the settings form
                        // and for a batch started by btnOtherUpgrade. RollResUpgrade tells them
                        // apart, and only the batch path chains to the next device.
                        if (!RollResUpgrade)
                            _devFrm.setDownloadFlag(false);
                        else
                        {
                            bUpdate = false;
                            RollResUpgrade = false;
                            ((UdpClientInfo)msg.dev).bUpComply = true;
                            if (Check_UpgradeDevice())
                            {
                                btnOtherUpgrade_Click(null, null);
                            }
                            else
                            {
                                ResetUpComplyFlag();
                                showtip = "所选择设备资源更新完成！";
                                listBoxLog.Items.Add(sTime + showtip);
                            }
                        }

                    }
                    break;
                case MSG_CODE.MSG_SRN_OFF_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "屏幕节能模式设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "屏幕节能模式设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
                case MSG_CODE.MSG_PARAM_RESP:
                    {
                        showstr += strAdd + " ";
                        if (msg.errorCode == 0)
                        {
                            showtip = "主机信息设置成功...";
                        }
                        else if (msg.errorCode == 1)
                        {
                            showtip = "主机信息设置失败...";
                        }
                        showstr += showtip;
                        listBoxLog.Items.Add(showstr);
                        _devFrm.setDownloadFlag(false);
                    }
                    break;
            }
            // Selecting the newest entry scrolls the log list so the latest line stays in view.
            listBoxLog.SelectedItem = listBoxLog.Items[listBoxLog.Items.Count - 1];
        }

        private void UpgradeDTrowsUpgradedState(int rowidx,int cellidx,bool bval)
        {
            dtGrdViewDevices.Rows[rowidx].Cells[cellidx].Value = UpgradeState(bval);
        }

        private string UpgradeState(bool bUpgrade)
        {
            if (bUpgrade)
                return CommInfo.UPGRADE_NOTE;
            return CommInfo.NO_UPGRADE_NOTE;
        }
        /// <summary>
        /// Rebuilds the whole grid from udpclientList, so every checkbox is reset to unchecked.
        /// Each row's Tag holds its UdpClientInfo, and the upgrade and settings handlers read the
        /// unit from that Tag.
        /// </summary>
        private void updateDevicesToDT()
        {
            //数据显示到datagridview
            int rowidx = 0;
            if (dtGrdViewDevices.Rows.Count > 0)
                dtGrdViewDevices.Rows.Clear();
            foreach (UdpClientInfo uf in udpclientList)
            {
                rowidx = dtGrdViewDevices.Rows.Add();
                // Starting every checkbox at false keeps the (bool) casts in Check_UpgradeDevice
                // and getIPFromDtDevice from meeting a null value.
                dtGrdViewDevices.Rows[rowidx].Cells["colchkStatus"].Value = false;
                dtGrdViewDevices.Rows[rowidx].Cells["colState"].Value = "在线";
                dtGrdViewDevices.Rows[rowidx].Cells["colEquipID"].Value = uf.strEquipId;
                dtGrdViewDevices.Rows[rowidx].Cells["colMac"].Value = uf.strMacAddr;
                dtGrdViewDevices.Rows[rowidx].Cells["colName"].Value = uf.strDevDesc;
                dtGrdViewDevices.Rows[rowidx].Cells["colIP"].Value = uf.strClientIP;
                dtGrdViewDevices.Rows[rowidx].Cells["colSVer"].Value = uf.strVer;
                dtGrdViewDevices.Rows[rowidx].Tag = uf;
            }
        }

        /// <summary>
        /// A search request is a single byte, MSG_SEARCH, at offset 0. The method returns 1 as the
        /// length to send.
        /// </summary>
        private int buildsendbuf(ref byte[] buf)
        {
            int offset = 0;
            buf[offset++] = (byte)MSG_CODE.MSG_SEARCH;
            return offset;
        }

        /// <summary>
        /// Lays out an upgrade request in buf. Byte 0 holds the message code and byte 1 the file
        /// type. The UTF-8 FTP URL goes at 2, the file name at 102, the user at 132 and the
        /// password at 142.
        /// </summary>
        private int buildappandressendbuf(MSG_CODE msg, FTP_FILE_TYPE type, string fileName)
        {
            byte[] ftpurl = System.Text.Encoding.UTF8.GetBytes(ftpserver.getFtpUrl(type));
            byte[] strfileName = System.Text.Encoding.UTF8.GetBytes(fileName);
            // Zeroing the buffer first means each field is padded with zeros up to the start of
            // the next one.
            Array.Clear(buf, 0, buf.Length);
            buf[0] = (byte)msg;
            buf[1] = (byte)type;
            // Given these offsets, the URL has 100 bytes (2 to 101) and the file name 30 bytes
            // (102 to 131), and the user has 10 bytes before the password starts. A longer value
            // spills into the next field.
            Array.Copy(ftpurl,0,buf,2, ftpurl.Length);           
            Array.Copy(strfileName, 0, buf, 102, strfileName.Length);
            Array.Copy(ftpserver.user, 0, buf, 132, ftpserver.user.Length);
            Array.Copy(ftpserver.pwd, 0, buf, 142, ftpserver.pwd.Length);
            // Callers ignore this value and pass CommInfo.UPGRADE_REQ_LEN_1 to ProcessSendData
            // themselves.
            return CommInfo.UPGRADE_REQ_LEN_1;
        }       
        
        /// <summary>
        /// The dialog is reused. Each time it opens it is handed the shared FTP info, file list and
        /// resCfg, so its edits go straight into the data the upload buttons send.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            if (_cfgfrm == null)
            {
                _cfgfrm = new CfgFrm();
            }
            _cfgfrm.initftpinfo(ftpserver, UpgradeFilesList, resCfg);
            _cfgfrm.ShowDialog();
        }
        private void btnftpcfg_Click(object sender, EventArgs e)
        {
            if (_ftpfrm == null)
            {
                _ftpfrm = new ftpCfgFrm();
            }
            // Passes the shared FTP settings object. The changes made in the dialog are seen by
            // this form and by UdpSvr.
            _ftpfrm.initftpinfo(ftpserver);
            _ftpfrm.ShowDialog();
        }

        /// <summary>
        /// Returns the IP cell text of the first checked row whose unit is not done yet, or null if
        /// there is none. idx and obj are set for every checked row along the way. When the result
        /// is non-null they therefore describe the returned row.
        /// </summary>
        private string getIPFromDtDevice(ref int idx,ref object obj)
        {
            if (dtGrdViewDevices.Rows.Count < 0)
                return null;
      
            foreach (DataGridViewRow dr in dtGrdViewDevices.Rows)
            {
                if ((bool)dr.Cells["colchkStatus"].Value == true)
                {
                    idx = dtGrdViewDevices.Rows.IndexOf(dr);
                    obj = dr.Tag;
                    if(!((UdpClientInfo)obj).bUpComply)
                    return dr.Cells["colIP"].Value.ToString();
                }
                else
                    continue;
            }
            return null;

        }

        private bool checkFtpInfoAndTerminal()
        {
            return true;
        }
        /// <summary>
        /// Sends an app upgrade request for the first FFT_APP file to the next pending checked
        /// unit, logs it, and marks the form busy. UpdateMain calls this method again for each
        /// further unit.
        /// </summary>
        private void btnAppUpgrade_Click(object sender, EventArgs e)
        {
            int resourceCount = 0;
            int devidx = 0;
            object obj = null;

            if(_devFrm != null)
            {
                if (_devFrm.getDownloadFlag())
                {
                    MessageBox.Show("主机参数设置中...");
                }
            }

            // Any settings-dialog transfer in progress blocks the upgrade, as do a running upgrade
            // and a running search.
            if (getDevCfgDownloadFlag())
            {
                MessageBox.Show("主机参数更新中...");
                return;
            }
            if (bUpdate)
            {
                MessageBox.Show("正在升级中...");
                return;
            }

            if (bSearch)
            {
                MessageBox.Show("正在搜索设备中...");
                return;
            }
            if ((ftpserver.ftpSvrfolder == null) || (ftpserver.IPAddress == null) ||
                (ftpserver.ftpuser == null) || (ftpserver.ftppwd == null))
            {
                MessageBox.Show("请先设置ftp服务器参数!");
                return;
            }
            // getResourceCount() with its default argument counts only FFT_APP files. A list
            // holding only resource files is therefore rejected here.
            resourceCount = getResourceCount();
            if ((UpgradeFilesList == null) || (UpgradeFilesList.Count < 0) || (resourceCount <= 0))
            {
                MessageBox.Show("没有选择需要升级内容!");
                return;
            }
            if (ftpserver.IPAddress.Trim().Length <= 0)
            {
                MessageBox.Show("ftp 服务器IP地址不正确!");
                return;
            }

            if (ftpserver.ftpSvrfolder.Trim().Length <= 0)
            {
                MessageBox.Show("ftp 服务器目录不正确!");
                return;
            }
            if ((ftpserver.ftppwd.Trim().Length <= 0) || (ftpserver.ftpuser.Trim().Length <= 0))
            {
                MessageBox.Show("ftp 用户名或者密码不正确！");
                return;
            }

            // Picks the next checked unit that is not done. When it is called again from
            // UpdateMain, units already done are skipped.
            string strip = getIPFromDtDevice(ref devidx, ref obj);
            if (strip == null)
            {
                MessageBox.Show("请选择需要升级的设备！");
                return;
            }
            
            // Every app entry goes back to idle before the first one is marked as running.
            resetAppFilelistFlag();
            MSG_CODE msg = MSG_CODE.MSG_RES_UPDATA;
            string filename = "";
            FTP_FILE_TYPE type = FTP_FILE_TYPE.FFT_APP;
            // Only the first FFT_APP entry is sent. The resourceCount check guarantees that one
            // exists, so msg is always replaced with MSG_APP_UPDATA.
            foreach (FtpFileInfo info in UpgradeFilesList)
            {
                filename = info.strFileName;
                type = info.type;
                if (type == FTP_FILE_TYPE.FFT_APP)
                {
                    msg = MSG_CODE.MSG_APP_UPDATA;
                    buildappandressendbuf(msg, info.type, info.strFileName);
                    info.ftp_status = FTP_STATUS.FTP_RUNNING;
                    break;
                }
            }

            udp.setMsgCode(msg);   
            udp.setDeviceIdx(devidx);
            // The length sent is always CommInfo.UPGRADE_REQ_LEN_1, whatever the name and URL
            // lengths are.
            udp.ProcessSendData(buf, CommInfo.UPGRADE_REQ_LEN_1, strip);
            udp.resetTimeoutVal();
            udp.setDevice(obj);
            //发送启动更新
            GUIUpdateEventArgs e1 = new GUIUpdateEventArgs();
            e1.strDeviceName = ((UdpClientInfo)obj).strDevDesc;
            e1.strdesc = ((UdpClientInfo)obj).strEquipId;
            e1.strName = filename;
            e1.type = type;
            e1.status = FTP_STATUS.FTP_RUNNING;
            e1._code = msg;
            e1.dev = obj;
            // Logs the start through the same path as the network events. dev is set so the later
            // reply can mark this unit done.
            UpdateMain(this, e1);
            // Set last, so the log line is written before later clicks are refused.
            bUpdate = true;
        }

        /// <summary>
        /// Counts the app files when bApp is true (the default) and the resource files when it is
        /// false. For example, a list of two pictures and one app gives 1 for true and 2 for false.
        /// </summary>
        private int getResourceCount(bool bApp=true)
        {
            int count = 0;

            foreach (FtpFileInfo info in UpgradeFilesList)
            {
                if (!bApp)
                {

                    if (info.type != FTP_FILE_TYPE.FFT_APP)
                        count ++;
                }
                else
                {
                    if (info.type == FTP_FILE_TYPE.FFT_APP)
                        count++;
                }
            }
            return count;
        }

        private void resetAppFilelistFlag()
        {
            if (UpgradeFilesList.Count <= 0)
                return;
            foreach (FtpFileInfo info in UpgradeFilesList)
            {
                if (info.type == FTP_FILE_TYPE.FFT_APP)
                {
                    info.ftp_status = FTP_STATUS.FTP_IDLE;                  
                }
            }
        }

        private void resetResFilelistFlag()
        {
            if (UpgradeFilesList.Count <= 0)
                return;
            foreach (FtpFileInfo info in UpgradeFilesList)
            {
                if (info.type != FTP_FILE_TYPE.FFT_APP)
                {
                    info.ftp_status = FTP_STATUS.FTP_IDLE;
                }
            }
        }
        private void setTestbuf()
        {
            string strip = "10.16.5.30";
            buildappandressendbuf(MSG_CODE.MSG_RES_UPDATA, FTP_FILE_TYPE.FFT_PICTURE, @"1.jpg");
            udp.setResUpgradeFilesCount(1);
            udp.setMsgCode(MSG_CODE.MSG_RES_UPDATA);
            udp.ProcessSendData(buf, CommInfo.UPGRADE_REQ_LEN_1, strip);
        }
        /// <summary>
        /// Starts a resource upgrade on the next pending checked unit. Only the first resource file
        /// is sent here. The total passed to UdpSvr through setResUpgradeFilesCount lets it finish
        /// that unit's remaining files and report MSG_RES_UPDATA_END.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            int devidx = 0;
            object obj = null;
            int resourceCount = 0;
            if (_devFrm != null)
            {
                if (_devFrm.getDownloadFlag())
                {
                    MessageBox.Show("主机参数设置中...");
                }
            }
            if (getDevCfgDownloadFlag())
            {
                MessageBox.Show("主机参数更新中...");
                return;
            }

            if (bUpdate)
            {
                MessageBox.Show("正在升级中...");
                return;
            }

            if (bSearch)
            {
                MessageBox.Show("正在搜索设备中...");
                return;
            }
            if ((ftpserver.ftpSvrfolder == null) || (ftpserver.IPAddress == null) ||
                (ftpserver.ftpuser == null) || (ftpserver.ftppwd == null))
            {
                MessageBox.Show("请先设置ftp服务器参数！");
                return;
            }

            resourceCount = getResourceCount(false);
            if ((UpgradeFilesList == null) || (UpgradeFilesList.Count <= 0) || (resourceCount <= 0))
            {
                MessageBox.Show("没有选择需要升级内容！");
                return;
            }
            if (ftpserver.IPAddress.Trim().Length <= 0)
            {
                MessageBox.Show("ftp 服务器IP地址不正确，IP=%s ！", ftpserver.IPAddress.Trim());
                return;
            }

            if (ftpserver.ftpSvrfolder.Trim().Length <= 0)
            {
                MessageBox.Show("ftp 服务器目录不正确！");
                return;
            }
            if ((ftpserver.ftppwd.Trim().Length <= 0) || (ftpserver.ftpuser.Trim().Length <= 0))
            {
                MessageBox.Show("ftp 用户名或者密码不正确！");
                return;
            }

            string strip = getIPFromDtDevice(ref devidx,ref obj);
            if (strip == null)
            {
                MessageBox.Show("请选择需要升级的设备！");
                return;
            }
            // Per-unit UdpSvr state is reset, and every resource entry is set back to idle, before
            // the first request for this unit goes out.
            udp.resetResFileCount();
            udp.setDeviceIdx(devidx);
            resetResFilelistFlag();
            udp.setDevice(obj);

            MSG_CODE msg = MSG_CODE.MSG_RES_UPDATA;
            string filename = "";
            FTP_FILE_TYPE type = FTP_FILE_TYPE.FFT_APP;
            // Takes the first entry whose type is not FFT_APP. resourceCount > 0 guarantees that
            // one exists, so filename and type come from a resource file.
            foreach (FtpFileInfo info in UpgradeFilesList)
            {
                filename = info.strFileName;
                type = info.type;
                if (type != FTP_FILE_TYPE.FFT_APP)
                {
                   
                    msg = MSG_CODE.MSG_RES_UPDATA;
                    buildappandressendbuf(msg, info.type, info.strFileName);
                    info.ftp_status = FTP_STATUS.FTP_RUNNING;
                   
                    break;
                }
            }
            // The name of the file being sent is passed on so UdpSvr can refer to it.
            udp.strUpdateFileName = filename;
            udp.setResUpgradeFilesCount(resourceCount);
            udp.setMsgCode(msg);
            udp.ProcessSendData(buf, CommInfo.UPGRADE_REQ_LEN_1, strip);
            udp.resetTimeoutVal();
            
            //发送启动更新
            GUIUpdateEventArgs e1 = new GUIUpdateEventArgs();
            e1.strDeviceName = ((UdpClientInfo)obj).strDevDesc;
            e1.strdesc = ((UdpClientInfo)obj).strEquipId;
            e1.strName = filename;
            e1.type = type;
            e1.status = FTP_STATUS.FTP_RUNNING;
            e1._code = msg;
            // This start event leaves dev unset. The MSG_RES_UPDATA case in UpdateMain does not
            // read it.
            UpdateMain(this, e1);
            
            bUpdate = true;
        }

        /// <summary>
        /// Broadcasts a one-byte search to strSearchIP and marks the form busy. The replies fill
        /// udpclientList through UdpSvr, and UpdateMain updates the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if(_devFrm != null)
            {
                if (_devFrm.getDownloadFlag())
                {
                    MessageBox.Show("主机参数设置中...");
                }
            }
            if (getDevCfgDownloadFlag())
            {
                MessageBox.Show("主机参数更新中...");
                return;
            }
            if (bUpdate)
            {
                MessageBox.Show("正在升级中...");
                return;
            }
            if (bSearch)
            {
                MessageBox.Show("正在搜索设备中...");
                return;
            }
            // The list is shared with UdpSvr, so it is emptied before replies to the new search
            // begin to arrive.
            if (udpclientList.Count > 0)
                udpclientList.Clear();
            int offset = buildsendbuf(ref buf);
 
            //发送搜素包
            udp.ProcessSendData(buf,offset,strSearchIP);
            // The message code and timeout are set after the send; UdpSvr uses them to match and
            // time out the replies.
            udp.setMsgCode(MSG_CODE.MSG_SEARCH);
            udp.resetTimeoutVal();
            GUIUpdateEventArgs eventarg = new GUIUpdateEventArgs();
            eventarg._code = MSG_CODE.MSG_SEARCH;
            eventarg.errorCode = 0;
            UpdateMain(this, eventarg);  // 显示正在搜索
            // Cleared again when UpdateMain handles MSG_SEARCH_RESP.
            bSearch = true;
        }

        /// <summary>
        /// Removes the selected grid row only. udpclientList keeps the unit, so the next
        /// updateDevicesToDT brings it back. MultiSelect is off, so at most one row is removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dtGrdViewDevices.SelectedRows)
            {

                dtGrdViewDevices.Rows.Remove(dr);             
               
            }
        }

        /// <summary>
        /// Closes the UDP service when the window closes.
        /// </summary>
        public void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
           if (udp != null)
            udp.Close();
        }

        /// <summary>
        /// Sends a one-byte search to the address typed in the panel's text box, using a local
        /// buffer rather than the shared buf.
        /// </summary>
        private void btn_send_Click(object sender, EventArgs e)
        {

            string strip = txt_Peer_IP.Text;
            byte[] buf = new byte[200];
            int offset = buildsendbuf(ref buf);
            udp.ProcessSendData(buf, offset, strip);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[200];
            int offset = buildsendbuf(ref buf);
        }

        public static bool AddSecurityControl2Folder(DirectoryInfo dir)
        {
            try
            {
                DirectorySecurity acl = dir.GetAccessControl(AccessControlSections.All);

                InheritanceFlags iFlags = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                FileSystemAccessRule everyoneFileSystemAccessRule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, iFlags, PropagationFlags.None, AccessControlType.Allow);
                FileSystemAccessRule usersFileSystemAccessRule = new FileSystemAccessRule("Users", FileSystemRights.FullControl, iFlags, PropagationFlags.None, AccessControlType.Allow);
               
                bool isModified1 = false;
                acl.ModifyAccessRule(AccessControlModification.Add, everyoneFileSystemAccessRule, out isModified1);
               
                bool isModified2 = false;
                acl.ModifyAccessRule(AccessControlModification.Add, usersFileSystemAccessRule, out isModified2);
                dir.SetAccessControl(acl);
                return isModified1 && isModified2;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shown fires once the form first appears, so the form is hidden again while no login has
        /// happened yet.
        /// </summary>
        private void MainFrm_Shown(object sender, EventArgs e)
        {
            if (bLogin)
                this.Show();
            else
                this.Hide();
        }

        /// <summary>
        /// The dialog gets the same UserInfo that was loaded from the ini file and reuses it on
        /// every opening.
        /// </summary>
        private void btnModUser_Click(object sender, EventArgs e)
        {
            if (_userFrm == null)
                _userFrm = new UserFrm(user);
            _userFrm.ShowDialog();
        }

        /// <summary>
        /// Opens the unit settings dialog for the double-clicked row unless a search or an upgrade
        /// is running.
        /// </summary>
        private void dtGrdViewDevices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (bSearch)
            {
                MessageBox.Show("主机搜索中...");
                return;
            }

            if (bUpdate)
            {
                MessageBox.Show("软件或资源升级中...");
                return;
            }
            int idx = e.RowIndex;
            // A header double-click gives a RowIndex of -1, and that case returns here.
            if (idx < 0)
            {
                return;
            }
            object obj = dtGrdViewDevices.Rows[idx].Tag;
            if (obj == null)
            {
                return;
            }
            // The dialog is built once with the first unit. Each later opening points it at the
            // chosen unit through refreshclient.
            if (_devFrm == null)
            {
                _devFrm = new DevParamFrm((UdpClientInfo)obj, new DevParamFrm.UpdateMainInfo(this.UpdateMain), this, udp);
            }
            // Clearing this flag makes a rolling-text reply from the dialog take the single-unit
            // path in UpdateMain.
            RollResUpgrade = false;
            _devFrm.refreshclient((UdpClientInfo)obj);
            _devFrm.ShowDialog();
        }

        private void dtGrdViewDevices_DoubleClick(object sender, EventArgs e)
        {
            if (bSearch)
            {
                MessageBox.Show("主机搜索中...");
                return;
            }

            if (bUpdate)
            {
                MessageBox.Show("软件或资源升级中...");
                return;
            }
            object obj = null;
            foreach (DataGridViewRow dr in dtGrdViewDevices.SelectedRows)
            {
                obj = dr.Tag;
            }
            if (obj == null)
            {
                return;
            }

            if (_devFrm == null)
            {
                _devFrm = new DevParamFrm((UdpClientInfo)obj, new DevParamFrm.UpdateMainInfo(this.UpdateMain), this, udp);
            }
            _devFrm.refreshclient((UdpClientInfo)obj);
            _devFrm.ShowDialog();
        }

        /// <summary>
        /// Returns false when the settings dialog has never been opened. Otherwise it returns that
        /// dialog's busy flag.
        /// </summary>
        private bool getDevCfgDownloadFlag()
        {
            if (_devFrm == null)
                return false;
            return _devFrm.getDownloadFlag();
        }

        /// <summary>
        /// Opens the USB upgrade package dialog. It is reused across openings and takes no data
        /// from this form.
        /// </summary>
        private void btnUsb_Click(object sender, EventArgs e)
        {

            if (_usbFrm == null)
            {
                _usbFrm = new FrmUSBUpgrade();
            }
            _usbFrm.ShowDialog();

        }
        /// <summary>
        /// Writes MSG_ROLLTXT at byte 0 and the UTF-8 text from byte 1, then returns the byte
        /// length plus one. For example, "AB" gives 3. Empty or all-whitespace text returns 0 and
        /// leaves buf unchanged.
        /// </summary>
        private int buildRollResInfo(string strRoll)
        {
            if(strRoll == "" || (strRoll.Trim().Length <= 0))
            {
                return 0;
            }

            Array.Clear(buf, 0, buf.Length);
            buf[0] = (byte)MSG_CODE.MSG_ROLLTXT;
            byte[] rolltext = System.Text.Encoding.UTF8.GetBytes(strRoll);
            Array.Copy(rolltext, 0, buf, 1, rolltext.Length);

            return rolltext.Length + 1;
        }

        /// <summary>
        /// Sends the configured rolling text to the next pending checked unit as part of a batch.
        /// UpdateMain re-calls this method after each MSG_ROLLTXT_RESP until every checked unit is
        /// done.
        /// </summary>
        private void btnOtherUpgrade_Click(object sender, EventArgs e)
        {
            int devidx = 0;
            object obj = null;
            if (_devFrm != null)
            {
                if (_devFrm.getDownloadFlag())
                {
                    MessageBox.Show("主机参数设置中...");
                }
            }
            if (getDevCfgDownloadFlag())
            {
                MessageBox.Show("主机参数更新中...");
                return;
            }
            if (bUpdate)
            {
                MessageBox.Show("正在升级中...");
                return;
            }
            if (bSearch)
            {
                MessageBox.Show("正在搜索设备中...");
                return;
            }
            // The text checked here is the one entered through CfgFrm. Without it there is nothing
            // to send.
            if ((resCfg == null) || (resCfg.strRollText == "") || (resCfg.strRollText.Length <= 0))
            {
                MessageBox.Show("请先设置滚动字幕资源！");
                return;
            }            
            string strip = getIPFromDtDevice(ref devidx, ref obj);
            if (strip == null)
            {
                MessageBox.Show("请选择需要升级的设备！");
                return;
            }

            MSG_CODE msg = MSG_CODE.MSG_ROLLTXT;
            string strPrint = "设置滚动字幕";
            int len = buildRollResInfo(resCfg.strRollText);
            // Set only once the busy checks pass, so the rolling-text reply is handled as part of a batch.
            RollResUpgrade = true;
            // Stores the unit so UdpSvr can attach it to the reply, and UpdateMain then marks it
            // done through msg.dev.
            udp.setDevice(obj);
            udp.setMsgCode(msg);
            udp.ProcessSendData(buf, len, strip);
            udp.resetTimeoutVal();
            //发送启动更新
            GUIUpdateEventArgs e1 = new GUIUpdateEventArgs();
            e1.strDeviceName = ((UdpClientInfo)obj).strDevDesc;
            e1.strdesc = ((UdpClientInfo)obj).strEquipId;
            e1.strName = strPrint;
            e1.type = FTP_FILE_TYPE.FFT_CFG;
            e1.status = FTP_STATUS.FTP_RUNNING;
            e1._code = msg;
            UpdateMain(this, e1);
            bUpdate = true;
        }

        /// <summary>
        /// The version dialog is created once and reused on every later click.
        /// </summary>
        private void btnVer_Click(object sender, EventArgs e)
        {
            if (frmver == null)
            {
                frmver = new FrmVer();
            }
            frmver.ShowDialog();
        }
    }
}
