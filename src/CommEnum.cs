/*
 * Numeric codes for the device UDP protocol and the upgrade flow; each member's number is the
 * value sent or compared, so renumbering one breaks the exchange.
 */
namespace MultiMediaManagement
{
    /// <summary>
    /// 消息码：UDP 数据帧中长度字段之后的代码字节
    /// </summary>
    public enum MSG_CODE : byte
    {
        /// <summary>
        /// Where a request and its reply are both listed, the reply code is the request code plus
        /// one, e.g. MSG_VOL 0x11 is answered by MSG_VOL_RESP 0x12.
        /// </summary>
        MSG_NODEF = 0x00,
        MSG_SEARCH = 0x01,
        MSG_SEARCH_RESP = 0x02,
        MSG_PARAM = 0x03,
        MSG_PARAM_RESP = 0x04,
        MSG_REBOOT = 0x05,
        MSG_VOL = 0x11,
        MSG_VOL_RESP = 0x12,
        MSG_COP = 0x13,
        MSG_COP_RESP = 0x14,
        MSG_BRIGHT = 0x15,
        MSG_BRIGHT_RESP = 0x16,
        MSG_ROLLTXT = 0x17,
        MSG_ROLLTXT_RESP = 0x18,
        MSG_SRN_OFF_MODE = 0x19,
        MSG_SRN_OFF_RESP = 0x1A,
        MSG_DEMO_MODE = 0x1B,
        MSG_DEMO_RESP = 0x1C,
        MSG_FLOOR_MODE = 0x1D,
        MSG_FLOOR_MODE_RESP = 0x1E,
        MSG_SET_FLOOR_MAP = 0x1F,
        MSG_FLOOR_MAP_RESP = 0x20,
        MSG_SET_IO = 0x21,
        MSG_SET_IO_RESP = 0x22,
        MSG_GET_IO = 0x23,
        MSG_GET_IO_RESP = 0x24,
        MSG_GET_PRARM_RESP = 0x26,
        MSG_NAS_WR_STS_RESP = 0x28,
        MSG_GET_LOG_RESP = 0x2A,
        MSG_GET_CFG_RESP = 0x2C,
        MSG_APP_UPDATA = 0x51,
        MSG_APP_UPDATA_RESP = 0x52,
        MSG_RES_UPDATA = 0x61,//资源升级标志
        MSG_RES_UPDATA_RESP = 0x62,
        MSG_RES_UPDATA_END = 0x80,//资源升级完成,重启
    }

    /// <summary>
    /// 升级请求第 1 字节：文件类型
    /// </summary>
    public enum FTP_FILE_TYPE : byte
    {
        /// <summary>
        /// Members count up from 0 in order (FFT_LOGO is 6), so inserting one shifts every later
        /// byte.
        /// </summary>
        FFT_APP = 0,
        FFT_VIDEO,
        FFT_PICTURE,
        FFT_FLOORS,
        FFT_DIRECTIONS,
        FFT_CFG,
        FFT_LOGO,
    }

    /// <summary>
    /// 文件下载状态；FTP_IDLE 与 FTP_NORUN 是同一状态：等待发送
    /// </summary>
    public enum FTP_STATUS
    {
        FTP_OK = 0,
        FTP_RUNNING,
        FTP_IDLE,
        /// <summary>
        /// Shares value 2 with FTP_IDLE, so the two compare equal and cannot both be case labels in
        /// one switch.
        /// </summary>
        FTP_NORUN = FTP_IDLE,
    }
}
