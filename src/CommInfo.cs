/*
 * Shared constants for the device protocol and the management tool: the UDP port, the frame header
 * bytes and the fixed payload lengths that UdpSvr builds and parses, timeout limits counted in
 * ticks of UdpSvr's one-second timer, INI section and key names, and local and FTP folder names.
 * The lengths fit together: each is the sum of the fixed-width fields laid out in UdpSvr. Adding
 * the seven-byte frame header gives the buffer sizes that handleSearchMsg checks.
 */
namespace MultiMediaManagement
{
    public class CommInfo
    {
        /// <summary>
        /// Local port that UdpSvr binds its UdpClient to and listens on.
        /// </summary>
        public const int Port = 9101;
        /// <summary>
        /// Destination port for every frame setRemoteIEP addresses and for ConnectPeer. It equals
        /// Port, so requests and replies use the same port number on both sides.
        /// </summary>
        public const int PeerPort = 9101;
        /// <summary>
        /// Payload length of the shortest search reply: 1 code byte + 6 MAC bytes + 30 description
        /// bytes = 37. Adding the 7 header bytes gives the 44-byte minimum handleSearchMsg
        /// requires. A length at or below this value gets no network fields parsed.
        /// </summary>
        public const int SEARCH_DEV_RES_LEN = 37;
        public const int SET_PROPERTY_LEN = 108;
        public const int SET_PROPERTY_RES_LEN = 2;
        public const int UPGRADE_RES_LEN = 2;
        /// <summary>
        /// 132 = 2 (code and file type) + FTP_URL_LEN + FTP_FILENAME_LEN, the upgrade request
        /// without the user and password fields.
        /// </summary>
        public const int UPGRADE_REQ_LEN = 132;
        /// <summary>
        /// 152 = 132 + FTP_USER + FTP_PWD, the full request handleResUpdata sends. Its fields start
        /// at offsets 0, 1, 2, 102, 132 and 142.
        /// </summary>
        public const int UPGRADE_REQ_LEN_1 = 152;
        /// <summary>
        /// 113 = 37 + five 15-byte address strings + 1 static-IP byte. With the header that is 120
        /// bytes, the size handleSearchMsg needs before reading bytes 44 to 119.
        /// </summary>
        public const int SEARCH_MSG_RESP_LEN_1 = 113;
        /// <summary>
        /// 155 = 113 + 32-byte equipment id + 10-byte version. Only this exact length, in a
        /// datagram of at least 162 bytes, makes handleSearchMsg read those two fields.
        /// </summary>
        public const int SEARCH_MSG_RESP_LEN_2 = 155;
        /// <summary>
        /// Every frame begins with HEADER_FLAG_1, HEADER_FLAG_2 and VER, written by FillFixHeader.
        /// handleRecvData drops datagrams whose first two bytes differ.
        /// </summary>
        public const byte HEADER_FLAG_1 = 0x4C;
        public const byte HEADER_FLAG_2 = 0x44;
        public const byte VER = 0x01;
        public const int INI_DATA_LEN = 400;
        /// <summary>
        /// Fixed slot widths inside the upgrade request; shorter values stay zero-padded because
        /// the payload buffer is cleared before each request.
        /// </summary>
        public const int FTP_URL_LEN = 100;
        public const int FTP_FILENAME_LEN = 30;
        public const int FTP_USER = 10;
        public const int FTP_PWD = 10;//实际需要用到的长度
        public const int REQ_COMM_LEN = 2;
        /// <summary>
        /// These three limits are compared with a counter that TimeoutCallback raises once per
        /// tick. They equal seconds only because the timer period is 1000 ms.
        /// </summary>
        public const int MAX_TIMER_COUNT = 30;// 30秒，
        public const int MAX_WAIT_TIMEOUT = 300;// 300秒，
        public const int MAX_CFG_TIMER_OUT = 10;//10秒

        //  config.ini section
        public const string INI_SEC_FLOORS = "FLOORS";
        public const string INI_KEY_FLOORS = "Total";
        public const string INI_SEC_CODER = "CODER";
        public const string INI_SEC_CAPTION = "FLOORCAPTION";
        public const string INI_SEC_EXPIC = "FLOOREXPIC";
        public const string BROADCAST_IP = "255.255.255.255";
        public const string INI_SEC_ROLL_WORD = "ROLLWORD";
        public const string INI_KEY_ROLL_WORD = "Text";
        public const string INI_SEC_SCRNSAVE = "SCRNSAVE";
        public const string INI_KEY_VALID = "Valid";
        public const string INI_SEC_MFRS = "MFRS";
        public const string INI_KEY_MFRS_ID = "ID";
        public const string INI_SEC_FLRTOPIC = "FLRTOPIC";
        public const string INI_SEC_DEMO = "DEMO";
        public const string INI_SEC_WARNTOPIC = "WARNTOPIC";
        public const string INI_SEC_FLOORCVT = "FLOORCVT";
        public const string INI_KEY_WORDCVT = "FloorMap";
        public const string INI_KEY_PICCVT = "PicMode";
        public const string INI_KEY_ADTPIC = "ExPic";

        public const string INI_SEC_VOICESW = "VOICESW";
        public const string INI_KEY_VOICE = "Voice";
        public const string INI_SEC_BGLOAD = "BACKGROUND";
        public const string INI_KEY_BGNAME = "Name";
        public const string INI_SEC_COP = "COP";
        public const string INI_KEY_COP = "Type";
        public const string INI_SEC_BACKLIGHT = "BACKLIGHT";
        public const string INI_KEY_VAL = "Value";
        public const string INI_SEC_UI_VIDEO_SIZE = "UIVIDEOLAYOUT";
        public const string INI_SEC_UI_PICTURE_SIZE = "UIPICLAYOUT";
        public const string INI_SEC_UI_LOGO_SIZE = "UILOGOLAYOUT";
        public const string INI_SEC_UI_FLOOR_SIZE = "UIFLOORLAYOUT";
        public const string INI_SEC_UI_DIRECT_SIZE = "UIDIRLAYOUT";
        public const string INI_SEC_UI_WARN_SIZE = "UIWARNLAYOUT";
        public const string INI_SEC_UI_EXFLOOR_SIZE = "UIEXFLOORLAYOUT";
        public const string INI_SEC_UI_ROLL_SIZE = "UIROLLLAYOUT";
        public const string INI_KEY_UI_POS_X = "PosX";
        public const string INI_KEY_UI_POS_Y = "PosY";
        public const string INI_KEY_UI_SIZE_W = "SizeW";
        public const string INI_KEY_UI_SIZE_H = "SizeH";

        // /mnt/ftp/brabeza/config/FTP_SERVER_INFO.ini
        public const string INI_FTP_NAME = "FTP_SERVER_INFO.ini";
        /// <summary>
        /// The local folder names start with a backslash, so each can be appended directly to
        /// another path string.
        /// </summary>
        public const string INI_FTP_FOLDER = "\\Config";
        public const string INI_FTP_SECTION = "FTP_SERVER";
        public const string INI_FTP_IP_KEY = "FTP_IP";
        public const string INI_FTP_FOLDER_KEY = "FTP_SVR_FOLDER";
        public const string INI_FTP_USER_KEY = "FTP_USER";
        public const string INI_FTP_PWD_KEY = "FTP_PWD";

        //    /mnt/ftp/brabeza/videoes
        public const string INI_MULTMEDIA_FOLDER = "\\brabeza";
        public const string INI_MULTMEDIA_VIDEO_FOLDER = "\\videoes";
        public const string INI_MULTMEDIA_PIC_FOLDER = "\\pictures";
        public const string INI_MULTMEDIA_ELE_FOLDER = "\\elevator";
        public const string INI_MULTMEDIA_DIR_FOLDER = "\\dirs";
        public const string INI_MULTMEDIA_FLOORS_FOLDER = "\\floors";
        public const string INI_MULTMEDIA_INI_FOLDER = "\\ini";
        public const string INI_MULTMEDIA_LOGO_FOLDER = "\\logo";
        public const string INI_MULTMEDIA_CFG = "Config.ini";



        //usb exportinfo for umcode
        public const string INI_USER_SEC = "USERINFO";
        public const string INI_USER_KEY = "UserName";
        public const string INI_PWD_KEY = "Password";

        /// <summary>
        /// Remote FTP folder names carry no leading backslash, unlike the local folder constants.
        /// </summary>
        public const string FTP_SERVER_VIDEO_PATH = "videoes";
        public const string FTP_SERVER_APP_PATH = "app";
        public const string FTP_SERVER_PICTURE_PATH = "pictures";
        public const string FTP_SERVER_LOGO_PATH = "logo";
        public const string FTP_SERVER_DIR_PATH = "dirs";
        public const string FTP_SERVER_FLOOR_PATH = "floors";
        public const string FTP_SERVER_INI_PATH = "ini";
        public const string IMG_BACK_NAME = "update.img.bak";
        /// <summary>
        /// TimeoutCallback reports this file name when an app upgrade gets no reply within
        /// MAX_WAIT_TIMEOUT ticks.
        /// </summary>
        public const string IMG_NAME = "update.img";

        /// <summary>
        /// Display labels for the two upgrade states.
        /// </summary>
        public const string UPGRADE_NOTE = "已升级";
        public const string NO_UPGRADE_NOTE = "未升级";

        public const string INI_FILE_FOLDER = "\\Config";
        public const string USB_DEST_TMP_FOLDER = "\\USB";

        public const int DEFAULT_FLOOR_CNT = 30;
        public const int MAX_SERVICE_FLOOR = 100;
        public const int MAX_BACKLIGHT_VAL = 100;
        public const int MAX_VOLUME_VAL = 10;
    }
}
