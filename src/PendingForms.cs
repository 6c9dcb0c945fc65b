using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiMediaManagement
{
    public class UserFrm : Form
    {
        public UserFrm(UserInfo user) { }
    }
    public class FrmVer : Form { }
}
