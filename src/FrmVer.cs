/*
 * Shows the program's version, taken at run time from the executing assembly's version number, and
 * closes when the OK button is clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    /// <summary>
    /// 版本信息：程序名称和程序集版本
    /// </summary>
    public partial class FrmVer : Form
    {
        public FrmVer()
        {
            InitializeComponent();
            lbVersion.Text = "版本：" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
