using System.Drawing;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 窗体布局辅助：说明文字标签
    /// </summary>
    internal static class FormLayout
    {
        public static Label AddLabel(Control parent, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }
    }
}
