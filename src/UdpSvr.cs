/*
 * Runs the UDP exchange with devices: commands go out as framed datagrams, replies are read on a
 * background thread, and a one-second timer turns missing replies into timeouts. Each frame has a
 * seven-byte header (two flag bytes, version, big-endian payload length) and a payload whose first
 * byte is the message code, so replies are dispatched on byte 7. The current operation is kept in
 * msg. It decides which search replies are accepted and which deadline the timer applies. Resource
 * upgrades advance the shared download list one file per reply, and every result reaches the form
 * through BeginInvoke.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace MultiMediaManagement
{
    /// <summary>
    /// Callers construct it, call initUdpClient and then InitThread, and set msg, device, index and
    /// file counts before sending. Close ends the thread and the timer.
    /// </summary>
    public class UdpSvr
    {
        public delegate void UpdateMainInfo(object sender, EventArgs e);

        public UdpClient udpclient;
        public Thread _thrd;

        /// <summary>
        /// Guards the wait flag, the exit flag and the tick counter, which the receive thread, the
        /// timer thread and GUI callers all touch.
        /// </summary>
        readonly object lckobj = new object();
        byte[] recvbuf = new byte[1024];
        /// <summary>
        /// Holds the whole outgoing frame. It is cleared on every send, and header plus payload
        /// must fit in its 1024 bytes.
        /// </summary>
        byte[] sendbuf = new byte[1024];

        int timerperiod = 1000;//每秒遍历一次
        bool bExit = false;
        /// <summary>
        /// Set after a send; the receive thread only calls the blocking Receive while it is true.
        /// </summary>
        bool bwaitResponse = false;

        Form _mainFrm = null;
        int timerCnt = 0;//用于计算定时查询

        UpdateMainInfo _updateMain = null;
        System.Threading.Timer udpTimer;
        IPEndPoint remoteIEP;
        ArrayList clientLst;
        string strftpinfo;
        FTPServerInfo ftpserver = null;
        int FTPfilCount = 0;//已下载文件个数
        /// <summary>
        /// Payload buffer for resource upgrade frames. Its 200 bytes cover the 152-byte request.
        /// </summary>
        byte[] buf = new byte[200];
        /// <summary>
        /// Current operation. Search replies are accepted only while it is MSG_SEARCH, and
        /// TimeoutCallback chooses its limit from it.
        /// </summary>
        MSG_CODE msg = MSG_CODE.MSG_NODEF;
        /// <summary>
        /// Number of files that must finish before handleResUpdata sends the end message; compared
        /// with FTPfilCount.
        /// </summary>
        int ResFileCount = 0;//需要下载的文件个数
        public string strUpdateFileName = "";
        byte[] ftpurl;//下载url
        /// <summary>
        /// Shared list whose entries handleResUpdata moves from FTP_NORUN to FTP_RUNNING to FTP_OK.
        /// </summary>
        List<FtpFileInfo> downloadfilelist;//
        int deviceIdx = 0;//处理的操作的设备
        /// <summary>
        /// Device being worked on, echoed to the GUI. updateData casts it to UdpClientInfo.
        /// </summary>
        object dev = null;

        byte[] ftpuser;
        byte[] ftppwd;
        string strremoteIP;
        //udpSvr
        public UdpSvr(Form _parentFrm, ArrayList alist, List<FtpFileInfo> _curlist, UpdateMainInfo _GUIUpdateHandler, FTPServerInfo ftpsvrinfo)
        {
            _mainFrm = _parentFrm;
            // The list is shared by reference, so devices added by handleSearchMsg appear in the
            // caller's list.
            clientLst = alist;
            _updateMain = _GUIUpdateHandler;
            ftpserver = ftpsvrinfo;
            downloadfilelist = _curlist;

        }

        public void setMsgCode(MSG_CODE _curcode)
        {
            msg = _curcode;
        }

        public void setDevice(object _dev)
        {
            dev = _dev;
        }

        public void setDeviceIdx(int idx) { deviceIdx = idx; }

        public void setResUpgradeFilesCount(int count)
        {
            ResFileCount = count;
        }

        public void setdownloadfileslist(List<FtpFileInfo> _curList)
        {
            downloadfilelist = _curList;
        }

        /// <summary>
        /// 初始化udp
        /// </summary>
        public void initUdpClient()
        {
            if (udpclient == null)
            {
                //监视一个端口
                udpclient = new UdpClient(CommInfo.Port);
            }
            //允许发往子网广播地址
            udpclient.EnableBroadcast = true;

            // 设置TTL值
            udpclient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);
        }

        /// <summary>
        /// 初始化线程
        /// </summary>
        public void InitThread()
        {

            // Call once only: Thread.Start on a thread that has already started throws.
            if (_thrd == null)
            {
                this._thrd = new Thread(new ThreadStart(this.threadCallback));
            }
            this._thrd.IsBackground = true;

            // 启动线程
            this._thrd.Start();

            //启动定时器
            if (udpTimer == null)
            {
                // Fires immediately and then every timerperiod ms on a thread-pool thread, so each
                // tick is one unit of the CommInfo timeout counts.
                this.udpTimer = new System.Threading.Timer(new System.Threading.TimerCallback(TimeoutCallback), null, 0, timerperiod);//
            }
        }

        /// <summary>
        /// Posts a refresh request with id 1 and no device to the form's thread. The bytes passed
        /// in are not read, and BeginInvoke returns without waiting for the handler.
        /// </summary>
        public void updateData(byte[] buf)
        {
            GUIUpdateEventArgs arg = new GUIUpdateEventArgs();
            arg.id = 1;
            arg.dev = null;
            //按下搜索按钮之后,跟新客户端列表，从主线程获取数据
            object[] obj = { this, arg };
            this._mainFrm.BeginInvoke(this._updateMain, obj);
        }

        /// <summary>
        /// Packs one result (code, file, status, type, error) with the current deviceIdx and dev,
        /// and posts it asynchronously to the GUI handler. dev, when set, must be a UdpClientInfo
        /// or the cast throws.
        /// </summary>
        public void updateData(MSG_CODE msgcode, string fileName, FTP_STATUS _state, FTP_FILE_TYPE type, int err = 0)
        {
            GUIUpdateEventArgs arg = new GUIUpdateEventArgs();
            arg.id = deviceIdx;
            arg.dev = dev;
            arg.status = _state;
            arg.strName = fileName;
            arg._code = msgcode;
            arg.type = type;
            arg.errorCode = err;
            if (dev != null)
            {
                arg.strdesc = ((UdpClientInfo)dev).strEquipId;
                arg.strDeviceName = ((UdpClientInfo)dev).strDevDesc;
            }
            object[] obj = { this, arg };
            this._mainFrm.BeginInvoke(this._updateMain, obj);
        }


        public void setFtpInfo(string ftpinfo)
        {
            strftpinfo = ftpinfo;//目前只需要知道url
            // handleResUpdata copies these UTF-8 bytes into the request's URL slot, so their count
            // must not exceed FTP_URL_LEN.
            ftpurl = System.Text.Encoding.UTF8.GetBytes(ftpinfo);
        }

        public void setftpuserinfo(string user, string pwd)
        {
            // A null or empty argument keeps the previously stored bytes instead of clearing them.
            if (user != null && user.Length > 0)
                ftpuser = System.Text.Encoding.UTF8.GetBytes(user);
            if (pwd != null && pwd.Length > 0)
                ftppwd = System.Text.Encoding.UTF8.GetBytes(pwd);
        }

        public void setRemoteIP(string peerIP)
        {
            strremoteIP = peerIP;
        }

        public string getRemoteIP()
        {
            return strremoteIP;
        }

        public void setftpdownloadfilelist(List<FtpFileInfo> filelist)
        {
            downloadfilelist = filelist;
        }

        /// <summary>
        /// Marks every app-type file as done, whatever error code the device sent.
        /// </summary>
        private void resetappupgradestatus()
        {
            foreach (var ftpfile in downloadfilelist)
            {
                if (ftpfile.type == FTP_FILE_TYPE.FFT_APP)
                {
                    ftpfile.ftp_status = FTP_STATUS.FTP_OK;
                }
            }
        }
        /// <summary>
        /// 处理接收数据
        /// </summary>
        /// <param name="data"></param>
        public void handleRecvData(byte[] data, IPEndPoint IPEP)
        {
            // 解析数据
            if (data == null || data.Length < 8)
                return;
            if (data[0] == CommInfo.HEADER_FLAG_1 && data[1] == CommInfo.HEADER_FLAG_2)
            {

                // Byte 7 is the first payload byte, where the sender's FillFixHeader layout puts
                // the message code.
                MSG_CODE _rescode = (MSG_CODE)data[7];
                //应该src相应code
                switch (_rescode)
                {
                    case MSG_CODE.MSG_SEARCH_RESP:
                        // Replies arriving after the search window has closed are ignored.
                        if (msg == MSG_CODE.MSG_SEARCH)
                        {
                            handleSearchMsg(data, IPEP.Address.ToString());
                            updateData(MSG_CODE.MSG_SEARCH, "", FTP_STATUS.FTP_OK, FTP_FILE_TYPE.FFT_APP, 1);
                        }
                        break;
                    case MSG_CODE.MSG_RES_UPDATA_RESP:
                        // Upgrade replies need byte 8, the device's error code.
                        if (data.Length < 9)
                            break;
                        handleResUpdata(data, IPEP.Address.ToString(), false);
                        break;
                    case MSG_CODE.MSG_APP_UPDATA_RESP:
                        {
                            if (data.Length < 9)
                                break;
                            byte err = data[8];

                            if (err == 0)
                            {
                                updateData(MSG_CODE.MSG_APP_UPDATA_RESP, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_APP, 0);
                            }
                            else
                            {
                                updateData(MSG_CODE.MSG_APP_UPDATA_RESP, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_APP, err);
                            }
                            // Runs after the GUI update for success and failure alike.
                            resetappupgradestatus();
                        }
                        break;
                    case MSG_CODE.MSG_SET_FLOOR_MAP:
                    case MSG_CODE.MSG_PARAM_RESP:
                    case MSG_CODE.MSG_VOL_RESP:
                    case MSG_CODE.MSG_COP_RESP:
                    case MSG_CODE.MSG_ROLLTXT_RESP:
                    case MSG_CODE.MSG_BRIGHT_RESP:
                    case MSG_CODE.MSG_GET_PRARM_RESP:
                    case MSG_CODE.MSG_SRN_OFF_RESP:
                    case MSG_CODE.MSG_DEMO_RESP:
                    case MSG_CODE.MSG_FLOOR_MODE_RESP:
                    case MSG_CODE.MSG_FLOOR_MAP_RESP:
                    case MSG_CODE.MSG_SET_IO_RESP:
                    case MSG_CODE.MSG_GET_IO_RESP:
                        // A reply reports success (error 0) and clears msg, which stops
                        // TimeoutCallback from later reporting the same request as timed out.
                        updateData(_rescode, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_APP,0);
                        setMsgCode(MSG_CODE.MSG_NODEF);
                        break;
                    case MSG_CODE.MSG_SET_IO:
                        break;
                    case MSG_CODE.MSG_GET_IO:
                        break;
                    case MSG_CODE.MSG_NAS_WR_STS_RESP:
                        break;
                    case MSG_CODE.MSG_GET_LOG_RESP:
                        break;
                    case MSG_CODE.MSG_GET_CFG_RESP:
                        break;
                    default:
                        break;
                }
            }
        }



        /// <summary>
        /// Polls every 300 ms; while the wait flag is set it blocks in Receive until a datagram
        /// arrives. A SocketException, such as the one raised when Close shuts the socket, skips
        /// the sleep and goes back to the exit check.
        /// </summary>
        private void threadCallback()
        {
            while (!GetExit())
            {
                try
                {
                    if (getflag())
                    {
                        //接收用自己的地址，remoteIEP 只供发送
                        IPEndPoint remote_IEP = new IPEndPoint(IPAddress.Any, CommInfo.Port);
                        byte[] bufr = udpclient.Receive(ref remote_IEP);
                        if (bufr != null)
                        {
                            handleRecvData(bufr, remote_IEP);
                        }
                    }
                }
                catch (SocketException)
                {
                    continue;
                }
                Thread.Sleep(300);
            }
        }

        public void Close()
        {
            // The exit flag is set before the socket closes, so the receive loop stops on its next
            // check instead of receiving again.
            SetExit(true);
            if (udpclient != null)
            {
                udpclient.Close();
            }
            if (udpTimer != null)
            {
                udpTimer.Dispose();
            }

        }
        /// <summary>
        /// Builds header plus payload in sendbuf and sends it to strIPAddress at PeerPort. Example:
        /// a 152-byte payload becomes a 159-byte datagram. Only then does it set the wait flag, so
        /// the receive thread starts listening for the reply. Always returns true; socket or
        /// address errors surface as exceptions.
        /// </summary>
        public bool ProcessSendData(byte[] sndbuf, int len, string strIPAddress)
        {
            Array.Clear(sendbuf, 0, sendbuf.Length);
            int headerlen = FillFixHeader(len);
            Array.Copy(sndbuf, 0, sendbuf, headerlen, len);
            headerlen += len;

            setRemoteIEP(strIPAddress);

            udpclient.Send(sendbuf, headerlen, remoteIEP);

            setUdpFlag(true);

            return true;
        }

        //按数据帧填写格式
        public int FillFixHeader(int len)
        {
            // Writes the length big-endian. For len 152 bytes 3 to 6 are 00 00 00 98, which
            // GetMessageLen on the receiving side turns back into 152.
            int index = 0;
            sendbuf[index++] = CommInfo.HEADER_FLAG_1;
            sendbuf[index++] = CommInfo.HEADER_FLAG_2;
            sendbuf[index++] = CommInfo.VER;
            sendbuf[index++] = (byte)(len >> 24);
            sendbuf[index++] = (byte)(len >> 16);
            sendbuf[index++] = (byte)(len >> 8);
            sendbuf[index++] = (byte)(len);
            return index;
        }

        //设置远程端口信息
        public void setRemoteIEP(string strIPAddr)
        {
            // A single endpoint object is reused and only its address and port are replaced;
            // IPAddress.Parse throws on text that is not an IP address.
            if (remoteIEP == null)
            {
                remoteIEP = new IPEndPoint(IPAddress.Parse(strIPAddr), CommInfo.PeerPort);
            }
            else
            {
                remoteIEP.Address = IPAddress.Parse(strIPAddr);
                remoteIEP.Port = CommInfo.PeerPort;
            }
        }

        /// <summary>
        /// 获取socket等待状态
        /// </summary>
        /// <returns></returns>
        public bool getflag()
        {
            lock (lckobj)
            {
                return bwaitResponse;
            }
        }

        /// <summary>
        /// 设置状态，是否为发送状态
        /// </summary>
        /// <param name="val"></param>
        public void setUdpFlag(bool val)
        {
            lock (lckobj)
            {
                bwaitResponse = val;
            }
        }

        // 获取线程退出状态
        public bool GetExit()
        {
            lock (lckobj)
            {
                return bExit;
            }
        }

        //设置线程状态
        public void SetExit(bool bval)
        {
            lock (lckobj)
            {
                bExit = bval;
            }
        }

        //重置计数器
        public void resetTimeoutVal()
        {
            lock (lckobj)
            {
                timerCnt = 0;
            }
        }

        public int getTimeoutVal()
        {
            lock (lckobj)
            {
                return timerCnt;
            }
        }

        //增加计数
        public void incTimeoutVal()
        {
            lock (lckobj)
            {
                timerCnt++;
            }

        }

        /// <summary>
        /// 定时器超时回调函数
        /// </summary>
        /// <param name="state"></param>
        /// //每次执行特定的操作类型，执行完成就重置cnt
        private void TimeoutCallback(object state)
        {
            if (msg == MSG_CODE.MSG_SEARCH)
            {
                incTimeoutVal();
                if (getTimeoutVal() >= CommInfo.MAX_TIMER_COUNT)
                {
                    // Switching msg ends the search window, so later search replies are ignored
                    // and counting stops.
                    msg = MSG_CODE.MSG_SEARCH_RESP;
                    updateData(msg, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_CFG);
                    timerCnt = 0;
                }
            }
            if (msg == MSG_CODE.MSG_VOL || msg == MSG_CODE.MSG_COP || msg == MSG_CODE.MSG_ROLLTXT || msg == MSG_CODE.MSG_BRIGHT
            || msg == MSG_CODE.MSG_SRN_OFF_MODE || msg == MSG_CODE.MSG_DEMO_MODE || msg == MSG_CODE.MSG_FLOOR_MODE
             || msg == MSG_CODE.MSG_SET_FLOOR_MAP)
            {
                incTimeoutVal();
                if (getTimeoutVal() >= CommInfo.MAX_CFG_TIMER_OUT)
                {
                    MSG_CODE _coderes;
                    switch (msg)
                    {
                        case MSG_CODE.MSG_VOL:
                            _coderes = MSG_CODE.MSG_VOL_RESP;
                            break;
                        case MSG_CODE.MSG_COP:
                            _coderes = MSG_CODE.MSG_COP_RESP;
                            break;
                        case MSG_CODE.MSG_ROLLTXT:
                            _coderes = MSG_CODE.MSG_ROLLTXT_RESP;
                            break;
                        case MSG_CODE.MSG_BRIGHT:
                            _coderes = MSG_CODE.MSG_BRIGHT_RESP;
                            break;
                        case MSG_CODE.MSG_SRN_OFF_MODE:
                            _coderes = MSG_CODE.MSG_SRN_OFF_RESP;
                            break;
                        case MSG_CODE.MSG_DEMO_MODE:
                            _coderes = MSG_CODE.MSG_DEMO_RESP;
                            break;
                        case MSG_CODE.MSG_FLOOR_MODE:
                            _coderes = MSG_CODE.MSG_FLOOR_MODE_RESP;
                            break;
                        case MSG_CODE.MSG_SET_FLOOR_MAP:
                            _coderes = MSG_CODE.MSG_FLOOR_MAP_RESP;
                            break;
                        default:
                            return;
                    }
                    //更新配置结果
                    updateData(_coderes, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_CFG, 1);
                    setUdpFlag(false);
                    setMsgCode(MSG_CODE.MSG_NODEF);
                }

            }

            //超时设为300秒，无法升级就重新发起
            if (msg == MSG_CODE.MSG_APP_UPDATA || msg == MSG_CODE.MSG_RES_UPDATA)
            {
                incTimeoutVal();
                // handleResUpdata resets the counter after every reply, so this 300-tick limit
                // applies to each file rather than the whole upgrade.
                if (getTimeoutVal() >= CommInfo.MAX_WAIT_TIMEOUT)
                {
                    MSG_CODE _coderes;
                    string strfilename = "";
                    if (msg == MSG_CODE.MSG_APP_UPDATA)
                    {
                        _coderes = MSG_CODE.MSG_APP_UPDATA_RESP;
                        strfilename = CommInfo.IMG_NAME;
                    }
                    else
                    {
                        _coderes = MSG_CODE.MSG_RES_UPDATA_RESP;
                        strfilename = strUpdateFileName;
                    }
                    //更新配置结果
                    updateData(_coderes, strfilename, FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_CFG, 1);
                    setUdpFlag(false);
                    setMsgCode(MSG_CODE.MSG_NODEF);
                }
            }
        }

        //返回buf 实际数据长度
        private int getbufleng(byte[] buf)
        {
            int indx = 0;
            for (int i = 0; i < buf.Length; i++)
            {
                if (buf[i] == 0)
                {
                    break;
                }
                indx++;
            }
            return indx;
        }

        /// <summary>
        /// 获取消息长度
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int GetMessageLen(byte[] data)
        {
            // Reassembles the big-endian length from bytes 3 to 6, the reverse of FillFixHeader.
            return (data[3] << 24) + (data[4] << 16) + (data[5] << 8) + data[6];
        }

        /// <summary>
        /// 处理搜索返回结果
        /// </summary>
        /// <param name="data"></param>
        /// <param name="IP"></param>
        private void handleSearchMsg(byte[] data, string IP)
        {
            if (data.Length < 44)
                return;
            UdpClientInfo udpinfo = new UdpClientInfo();
            int length = GetMessageLen(data);
            //client IP地址是对端地址
            udpinfo.strClientIP = IP;
            //获取mac地址
            udpinfo.strMacAddr = data[8].ToString("X2").ToUpper() + ":" +
            data[9].ToString("X2").ToUpper() + ":" +
            data[10].ToString("X2").ToUpper() + ":" +
            data[11].ToString("X2").ToUpper() + ":" +
            data[12].ToString("X2").ToUpper() + ":" +
            data[13].ToString("X2").ToUpper();

            //获取设备描述
            byte[] devdesc = new byte[31];
            byte[] strip = new byte[16];
            byte[] strmask = new byte[16];
            byte[] strgateway = new byte[16];
            byte[] strdns1 = new byte[16];
            byte[] strdns2 = new byte[16];
            byte[] strequipid = new byte[33];
            byte[] strVer = new byte[11];
            //设备描述30 bytes
            Array.Copy(data, 14, devdesc, 0, 30);
            udpinfo.strDevDesc = Encoding.UTF8.GetString(devdesc, 0, getbufleng(devdesc));
            // Either a short declared length or a datagram under 120 bytes is treated as the basic
            // reply: MAC and description only.
            if (length <= CommInfo.SEARCH_DEV_RES_LEN || data.Length < 120)
            {
                udpinfo.bUpgrade = false;
                udpinfo.bAppUpgrade = false;
                initDeviceCfg(udpinfo);
                clientLst.Add(udpinfo);
                return;
            }
            //rellocate ip address   
            Array.Copy(data, 44, strip, 0, 15);
            udpinfo.strClientIP = Encoding.UTF8.GetString(strip, 0, getbufleng(strip));
            Array.Copy(data, 59, strmask, 0, 15);
            udpinfo.strMaskAddr = Encoding.UTF8.GetString(strmask, 0, getbufleng(strmask));
            Array.Copy(data, 74, strgateway, 0, 15);
            udpinfo.strGateway = Encoding.UTF8.GetString(strgateway, 0, getbufleng(strgateway));
            Array.Copy(data, 89, strdns1, 0, 15);
            udpinfo.strDNS1 = Encoding.UTF8.GetString(strdns1, 0, getbufleng(strdns1));
            Array.Copy(data, 104, strdns2, 0, 15);
            udpinfo.strDNS2 = Encoding.UTF8.GetString(strdns2, 0, getbufleng(strdns2));
            udpinfo.bStaticIP = data[119] > 0;
            //添加设备编号
            if (length == CommInfo.SEARCH_MSG_RESP_LEN_2 && data.Length >= 162)
            {
                Array.Copy(data, 120, strequipid, 0, 32);
                udpinfo.strEquipId = Encoding.UTF8.GetString(strequipid, 0, getbufleng(strequipid));
                Array.Copy(data, 152, strVer, 0, 10);
                udpinfo.strVer = Encoding.UTF8.GetString(strVer, 0, getbufleng(strVer));
            }
            udpinfo.bUpgrade = false;
            udpinfo.bAppUpgrade = false;
            udpinfo.bUpComply = false;
            initDeviceCfg(udpinfo);
            clientLst.Add(udpinfo);

        }

        /// <summary>
        /// Leaves an existing Config in place and only creates one when the device has none.
        /// </summary>
        private void initDeviceCfg(UdpClientInfo _client)
        {
            if (_client == null)
                return;
            if (_client._devCfg == null)
            {
                _client._devCfg = new Config();
            }
        }

        /// <summary>
        /// 处理资源升级系统应答消息
        /// </summary>
        public void handleResUpdata(byte[] data, string strRemoteIP, bool bFirst = false)
        {
            int err = 0;
            if (data != null && data.Length > 8)
            {
                err = data[8];
            }

            // The first call has no reply to account for, so only the sending part runs.
            if (!bFirst)
            {
                foreach (var item in downloadfilelist)
                {
                    if (item.ftp_status == FTP_STATUS.FTP_RUNNING && item.type != FTP_FILE_TYPE.FFT_CFG)
                    {
                        item.ftp_status = FTP_STATUS.FTP_OK;
                        updateData(MSG_CODE.MSG_RES_UPDATA_RESP, item.strFileName, item.getFtpStatus(), item.type, err);
                        FTPfilCount++;
                        // Returning here leaves the remaining files untouched and skips the timer
                        // reset, so no further file is requested.
                        if (err > 0)
                            return;
                    }
                }
            }
            //每次循环肯定要重置自己
            resetTimeoutVal();
            //遍历文件状态，发送升级信息 
            foreach (var item in downloadfilelist)
            {
                // Clearing before each item zero-pads every fixed-width slot that the copies below
                // do not fill.
                Array.Clear(buf, 0, buf.Length);
                if (item.ftp_status == FTP_STATUS.FTP_NORUN && item.type != FTP_FILE_TYPE.FFT_CFG)
                {
                    strUpdateFileName = item.strFileName;
                    byte[] filename = Encoding.UTF8.GetBytes(item.strFileName);
                    buf[0] = (byte)MSG_CODE.MSG_RES_UPDATA;
                    buf[1] = (byte)(item.type);
                    setFtpInfo(ftpserver.getFtpUrl(item.type));
                    Array.Copy(ftpurl, 0, buf, 2, ftpurl.Length);
                    Array.Copy(filename, 0, buf, 2 + CommInfo.FTP_URL_LEN, filename.Length);
                    Array.Copy(ftpserver.user, 0, buf, 2 + CommInfo.FTP_URL_LEN + CommInfo.FTP_FILENAME_LEN, ftpserver.user.Length);
                    Array.Copy(ftpserver.pwd, 0, buf, 2 + CommInfo.FTP_URL_LEN + CommInfo.FTP_FILENAME_LEN + CommInfo.FTP_USER, ftpserver.pwd.Length);
                    ProcessSendData(buf, CommInfo.UPGRADE_REQ_LEN_1, strRemoteIP);
                    item.ftp_status = FTP_STATUS.FTP_RUNNING;
                    updateData(MSG_CODE.MSG_RES_UPDATA, item.strFileName, item.getFtpStatus(), item.type);
                    //退出
                    break;
                }
            }

            // FTPfilCount and ResFileCount must be set with resetResFileCount and
            // setResUpgradeFilesCount before the first call. If both are zero, the end message is
            // sent straight away.
            if (ResFileCount == FTPfilCount)
            {
                //全部下载完成
                // 资源升级完成,发起重启命令
                buf[0] = (byte)MSG_CODE.MSG_RES_UPDATA_END;
                msg = MSG_CODE.MSG_RES_UPDATA_END;
                // Sending sets the wait flag again; msg is set to the end code, which
                // TimeoutCallback does not count.
                ProcessSendData(buf, 1, strRemoteIP);
                //处理完最终回发出去才算升级完
                updateData(MSG_CODE.MSG_RES_UPDATA_END, "", FTP_STATUS.FTP_OK,FTP_FILE_TYPE.FFT_VIDEO, 0);
                if (dev != null)
                {
                    ((UdpClientInfo)dev).bUpComply = true;
                }
            }
        }

        //重置下载文件个数
        public void resetResFileCount()
        {
            FTPfilCount = 0;
        }

        /*未使用*/
        //监控消息
        private void handleudpmessage(object obj)
        {
            while (getflag())
            {
                IPEndPoint remote_IEP = new IPEndPoint(IPAddress.Any, CommInfo.Port);
                Byte[] data = udpclient.Receive(ref remote_IEP);
                handleRecvData(data, remote_IEP);
            }
            Thread.Sleep(300);
        }

        public void ConnectPeer(string peerIp)
        {
            // Connect makes the UdpClient use this peer at PeerPort as its default remote and
            // accept datagrams only from it.
            udpclient.Connect(new IPEndPoint(IPAddress.Parse(peerIp), CommInfo.PeerPort));
        }

    }
}
