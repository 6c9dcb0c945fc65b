/*
 * Places auto-sized caption labels on a parent control and fills a text box from a folder-browse
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 窗体辅助：说明文字标签，目录选择
    /// </summary>
    internal static class FormLayout
    {
        public static Label AddLabel(Control parent, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            // Shifted 3 pixels down so a label given a text box's y (70 becomes 73) lines up with
            // its text.
            label.Location = new Point(x, y + 3);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        //用目录浏览对话框选择目录，结果写入文本框
        public static void BrowseFolder(TextBox box)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens at the box's current path; on cancel the box keeps its text.
            dlg.SelectedPath = box.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
                box.Text = dlg.SelectedPath;
        }
    }
}
