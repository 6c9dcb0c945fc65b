/*
 * Holds one upgrade-batch file: its list position, name, type and last FTP status.
 */
namespace MultiMediaManagement
{
    public class FtpFileInfo
    {
        public int id;
        public string strFileName;
        public FTP_FILE_TYPE type;
        public FTP_STATUS ftp_status;

        public void setFtpStatus(FTP_STATUS state)
        {
            ftp_status = state;
        }
        public FTP_STATUS getFtpStatus()
        {
            return ftp_status;
        }

    }
}
