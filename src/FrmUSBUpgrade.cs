/*
 * Builds a USB upgrade package on disk. The user adds files under a chosen type, and btnMake_Click
 * copies each one into a folder tree under the target directory. AddFiles appends every file to
 * usbFiles, usbFileTypes and the list view together, so index i means the same file in all three.
 * The application image is always written as IMG_NAME in the root, while other files keep their
 * names in their type's folder. A failed copy is counted and marked on its row without stopping
 * the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// U盘升级包制作：把选择的文件按类型复制到目标目录的 brabeza 目录中
    /// </summary>
    public partial class FrmUSBUpgrade : Form
    {
        //文件类型、名称及其在 brabeza 中的目录；应用程序镜像直接放在 brabeza 中，名为 update.img
        private static readonly FTP_FILE_TYPE[] fileTypes = { FTP_FILE_TYPE.FFT_APP, FTP_FILE_TYPE.FFT_VIDEO, FTP_FILE_TYPE.FFT_PICTURE,
            FTP_FILE_TYPE.FFT_LOGO, FTP_FILE_TYPE.FFT_FLOORS, FTP_FILE_TYPE.FFT_DIRECTIONS, FTP_FILE_TYPE.FFT_CFG };
        private static readonly string[] typeNames = { "应用程序镜像", "视频", "图片", "LOGO", "楼层", "方向", "ini" };
        /// <summary>
        /// Parallel to fileTypes and typeNames by combo index. The empty first entry makes
        /// SubFolder return the root itself.
        /// </summary>
        private static readonly string[] typeFolders = { "", CommInfo.INI_MULTMEDIA_VIDEO_FOLDER, CommInfo.INI_MULTMEDIA_PIC_FOLDER,
            CommInfo.INI_MULTMEDIA_LOGO_FOLDER, CommInfo.INI_MULTMEDIA_FLOORS_FOLDER, CommInfo.INI_MULTMEDIA_DIR_FOLDER, CommInfo.INI_MULTMEDIA_INI_FOLDER };

        private List<UsbFileInfo> usbFiles = new List<UsbFileInfo>();
        private List<int> usbFileTypes = new List<int>();

        public FrmUSBUpgrade()
        {
            InitializeComponent();
            cmbType.Items.AddRange(typeNames);
            cmbType.SelectedIndex = 0;
            // The default target is the working directory plus USB_DEST_TMP_FOLDER.
            txtDest.Text = SubFolder(Environment.CurrentDirectory, CommInfo.USB_DEST_TMP_FOLDER);
        }

        //CommInfo 中的目录名以 \ 开头
        private static string SubFolder(string folder, string name)
        {
            // The leading backslash is removed because Path.Combine would otherwise treat the name
            // as rooted and drop the folder.
            return Path.Combine(folder, name.TrimStart('\\'));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.RestoreDirectory = true;
            // All selected files get the current type. Adding a file twice makes two rows.
            if (dlg.ShowDialog() == DialogResult.OK)
                AddFiles(dlg.FileNames, cmbType.SelectedIndex);
        }

        private void AddFiles(string[] files, int typeIdx)
        {
            foreach (string file in files)
            {
                UsbFileInfo info = new UsbFileInfo();
                info.strFileName = file;
                usbFiles.Add(info);
                usbFileTypes.Add(typeIdx);
                ListViewItem item = new ListViewItem(file);
                item.SubItems.Add(typeNames[typeIdx]);
                // The status column stays empty until the package is made.
                item.SubItems.Add("");
                lvFiles.Items.Add(item);
            }
        }

        private void btnDest_Click(object sender, EventArgs e)
        {
            FormLayout.BrowseFolder(txtDest);
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            if (usbFiles.Count <= 0)
            {
                MessageBox.Show("请先添加升级文件！");
                return;
            }
            if (txtDest.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请选择U盘升级包的目标目录！");
                return;
            }
            string root = SubFolder(txtDest.Text.Trim(), CommInfo.INI_MULTMEDIA_FOLDER);
            int failed = 0;
            try
            {
                // Every type folder is created, even for types with no files. Any failure aborts
                // before copying starts.
                foreach (string folder in typeFolders)
                    Directory.CreateDirectory(SubFolder(root, folder));
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法创建目录 " + root + "：" + ex.Message);
                return;
            }
            for (int i = 0; i < usbFiles.Count; i++)
            {
                int t = usbFileTypes[i];
                // Two application images map to the same target, and with overwrite on the last
                // one copied wins.
                string target = (fileTypes[t] == FTP_FILE_TYPE.FFT_APP) ? Path.Combine(root, CommInfo.IMG_NAME)
                    : Path.Combine(SubFolder(root, typeFolders[t]), Path.GetFileName(usbFiles[i].strFileName));
                try
                {
                    File.Copy(usbFiles[i].strFileName, target, true);
                    usbFiles[i].bStatus = true;
                }
                catch (Exception)
                {
                    usbFiles[i].bStatus = false;
                    failed++;
                }
                // Row i matches usbFiles[i] because both are appended together and never removed.
                lvFiles.Items[i].SubItems[2].Text = usbFiles[i].bStatus ? "完成" : "失败";
            }
            //平台不支持时返回 false，升级包仍然可用
            MainFrm.AddSecurityControl2Folder(new DirectoryInfo(root));
            MessageBox.Show(failed == 0 ? "U盘升级包制作完成：" + root : "U盘升级包制作完成，" + failed + " 个文件复制失败！");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
