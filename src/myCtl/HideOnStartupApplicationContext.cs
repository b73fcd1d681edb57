using System.Windows.Forms;
using 清爽桌面.ctl_SysRegManage;
using Microsoft.Win32;
using 清爽桌面.Properties;

namespace 清爽桌面.myCtl
{
    /// <summary>
    /// Stores the given form without showing it or assigning it to MainForm, and ends the
    /// message loop when the form closes.
    /// </summary>
    internal class HideOnStartupApplicationContext : ApplicationContext
    {
        private Form mainFormInternal;
        public HideOnStartupApplicationContext(Form mainForm)
        {
            mainFormInternal = mainForm;
            mainFormInternal.FormClosed += delegate { ExitThread(); };
        }
    }
}
