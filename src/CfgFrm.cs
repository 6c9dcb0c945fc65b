/*
 * Lets the user choose which files from the type subfolders of the local FTP directory go into a
 * resource upgrade, and edits the rolling text. initftpinfo must run first. It keeps the caller's
 * file list and Config, lists every file of every type that has a folder, and pre-checks rows
 * already in the list. btnOK_Click rejects names that are too long, refills that same list object
 * in row order, and writes the trimmed rolling text back into the Config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 文件配置：从 FTP 目录的各类型子目录中选择需要升级的文件，并设置滚动字幕
    /// </summary>
    public partial class CfgFrm : Form
    {
        //可选择的文件类型及其名称；ini 不在其中：资源升级从不发送 FFT_CFG 文件
        private static readonly FTP_FILE_TYPE[] fileTypes = { FTP_FILE_TYPE.FFT_APP, FTP_FILE_TYPE.FFT_VIDEO,
            FTP_FILE_TYPE.FFT_PICTURE, FTP_FILE_TYPE.FFT_LOGO, FTP_FILE_TYPE.FFT_FLOORS, FTP_FILE_TYPE.FFT_DIRECTIONS };
        /// <summary>
        /// Parallel to fileTypes by index, since initftpinfo reads typeNames[i] for fileTypes[i],
        /// so both arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] typeNames = { "应用程序", "视频", "图片", "LOGO", "楼层", "方向" };

        /// <summary>
        /// Stored by initftpinfo and written by btnOK_Click, so initftpinfo must be called before
        /// OK is clicked.
        /// </summary>
        private List<FtpFileInfo> _filelist = null;
        private Config _cfg = null;

        public CfgFrm()
        {
            InitializeComponent();
        }

        public void initftpinfo(FTPServerInfo ftpinfo, List<FtpFileInfo> filelist, Config cfg)
        {
            _filelist = filelist;
            _cfg = cfg;
            txtRollText.Text = cfg.strRollText;
            lvFiles.Items.Clear();
            string folder = ftpinfo.ftpSvrfolder;
            // A null, blank or missing folder leaves the list view empty, but the list and Config
            // are already stored, so clicking OK then empties the caller's file list.
            if (folder == null || folder.Trim().Length <= 0 || !Directory.Exists(folder))
            {
                lbInfo.Text = "FTP 目录未设置或不存在，请先进行参数配置！";
                return;
            }
            lbInfo.Text = "FTP 目录：" + folder;
            for (int i = 0; i < fileTypes.Length; i++)
            {
                //子目录名与 FTP url 的路径相同
                string url = ftpinfo.getFtpUrl(fileTypes[i]);
                string typefolder = Path.Combine(folder, url.Substring(url.LastIndexOf('/') + 1));
                if (!Directory.Exists(typefolder))
                    continue;
                string[] files = Directory.GetFiles(typefolder);
                // Rows are grouped by type in fileTypes order and sorted by name within each type.
                Array.Sort(files);
                foreach (string file in files)
                {
                    ListViewItem item = new ListViewItem(Path.GetFileName(file));
                    item.SubItems.Add(typeNames[i]);
                    // The type travels in Tag, so btnOK_Click rebuilds entries without parsing the
                    // type column.
                    item.Tag = fileTypes[i];
                    // A row is pre-checked only when both the type and the name match, so the same
                    // name under another type stays unchecked.
                    item.Checked = filelist.Exists(f => f.type == fileTypes[i] && f.strFileName == item.Text);
                    lvFiles.Items.Add(item);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //文件名在升级请求中占30字节，更长的名字无法完整发送
            foreach (ListViewItem item in lvFiles.Items)
            {
                // The check runs before the list is cleared, so a rejected name leaves the list as
                // it was. A CJK character counts 3 UTF-8 bytes: twelve of them plus ".jpg" come to
                // 40 bytes and are refused.
                if (item.Checked && Encoding.UTF8.GetByteCount(item.Text) > CommInfo.FTP_FILENAME_LEN)
                {
                    MessageBox.Show("文件名不能超过30个字节：" + item.Text);
                    return;
                }
            }
            //UdpSvr 持有同一个列表对象
            _filelist.Clear();
            foreach (ListViewItem item in lvFiles.Items)
            {
                if (!item.Checked)
                    continue;
                FtpFileInfo info = new FtpFileInfo();
                // The id equals the entry's index, so the first checked row gets 0.
                info.id = _filelist.Count;
                info.strFileName = item.Text;
                info.type = (FTP_FILE_TYPE)item.Tag;
                _filelist.Add(info);
            }
            // The rolling text is saved only here. Cancel leaves the Config untouched.
            _cfg.strRollText = txtRollText.Text.Trim();
            // Only this path sets DialogResult.OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
