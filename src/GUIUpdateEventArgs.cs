/*
 * Event data for GUI updates. It carries a message code, device and file details, FTP status and
 * an error code.
 */
using System;

namespace MultiMediaManagement
{
    public class GUIUpdateEventArgs : EventArgs
    {
        public MSG_CODE _code;
        public int id;
        public string strDeviceName;
        public string strdesc;
        public string strName;
        public FTP_STATUS status;
        public int errorCode;
        public FTP_FILE_TYPE type;//附加信息,有时候用于传递文件类型
        /// <summary>
        /// Typed as object, so handlers must cast it.
        /// </summary>
        public object dev = null;//device对象
    }
}
