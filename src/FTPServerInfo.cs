/*
 * Holds FTP connection settings and builds per-type folder URLs on that server. setuserinfo turns
 * the trimmed user name and password strings into UTF-8 byte arrays. getFtpUrl joins the host with
 * a folder path taken from CommInfo for the requested file type. UsbFileInfo pairs a file name
 * with a status flag.
 */
using System;
using System.Text;

namespace MultiMediaManagement
{
    public class FTPServerInfo
    {
        public string IPAddress;
        public string ftpSvrfolder;
        public string ftpuser;
        public string ftppwd;
        /// <summary>
        /// These arrays stay null until setuserinfo runs. They also stay null when the matching
        /// string is null or only whitespace.
        /// </summary>
        public byte[] user = null;
        public byte[] pwd = null;
        public byte[] url = null;

        //设置user和pwd
        public void setuserinfo()
        {
            // A null or blank name leaves user unchanged, so any earlier value is kept.
            if (ftpuser != null && ftpuser.Trim().Length > 0)
                user = Encoding.UTF8.GetBytes(ftpuser.Trim());
            if (ftppwd != null && ftppwd.Trim().Length > 0)
                pwd = Encoding.UTF8.GetBytes(ftppwd.Trim());
        }

        //获取ftp url
        public string getFtpUrl(FTP_FILE_TYPE type)
        {
            string url = "ftp://" + IPAddress;

            string strPath = "";
            switch (type)
            {
                case FTP_FILE_TYPE.FFT_APP:
                    strPath += ('/' + CommInfo.FTP_SERVER_APP_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_VIDEO:
                    strPath += ('/' + CommInfo.FTP_SERVER_VIDEO_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_PICTURE:
                    strPath += ('/' + CommInfo.FTP_SERVER_PICTURE_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_FLOORS:
                    strPath += ('/' + CommInfo.FTP_SERVER_FLOOR_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_DIRECTIONS:
                    strPath += ('/' + CommInfo.FTP_SERVER_DIR_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_CFG:
                    strPath += ('/' + CommInfo.FTP_SERVER_INI_PATH);
                    break;
                case FTP_FILE_TYPE.FFT_LOGO:
                    strPath += ('/' + CommInfo.FTP_SERVER_LOGO_PATH);
                    break;
                default:
                    break;
            }

            // A type with no case leaves strPath empty, so the caller gets null rather than a bare
            // host URL.
            if (strPath.Length < 1)
                return null;
            return url + strPath;
        }

    }

    public class UsbFileInfo
    {
        public string strFileName;
        public bool bStatus;
    }
}
