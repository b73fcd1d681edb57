using System.Windows.Forms;
using 清爽桌面.ctl_SysRegManage;
using Microsoft.Win32;
using 清爽桌面.Properties;

namespace 清爽桌面.myCtl
{
    /// <summary>
    /// Only stores the given form. It neither shows it nor assigns it to MainForm.
    /// </summary>
    internal class HideOnStartupApplicationContext : ApplicationContext
    {
        private Form mainFormInternal;
        public HideOnStartupApplicationContext(Form mainForm)
        {
            mainFormInternal = mainForm;
        }
    }
}
