using System;
using System.Windows.Forms;
using 清爽桌面.ctl_Common;
using System.IO;

namespace 清爽桌面
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Single instance: if a process with this exe's name is already running, that copy's
            // window is brought forward and this copy exits.
            if (ctl_Common.ProgramCtl.isRunning(Path.GetFileNameWithoutExtension(Application.ExecutablePath)))
            {
                // Finds the window by its exact title, so this must match the main form's caption.
                IntPtr handlFom = ctl_Common.ProgramCtl.FindWindowA(null, "清爽桌面");
                ctl_Common.ProgramCtl.ShowWindow(handlFom, 9);
                ctl_Common.ProgramCtl.SetForegroundWindow(handlFom);
                Application.Exit();
                return;
            }
            // The config and data files must exist before any form reads them.
            if (!ctl_Common.Appsettings.IsExist_ConfigFile())
            {
                ctl_Common.Appsettings.InitConfig();
            }
            if (!ctl_Common.Data.IsExist_DataFileXML())
            {
                ctl_Common.Data.Init_Datafile();
            }
            if (args.Length > 0)
            {
                // The -startup switch takes a separate path. It ignores case and surrounding
                // spaces, and neither hides the desktop nor reaches the finally below. It runs the
                // message loop with the main form hidden (tray icon and hot key) until it closes.
                if (args[0].Trim().ToLower() == "-startup")
                {
                    //开机自启动
                    myCtl.HideOnStartupApplicationContext appliContext = new myCtl.HideOnStartupApplicationContext(new frmMain());
                    Application.Run(appliContext);
                    return;
                }
            }
            try
            {
                // The desktop stays hidden only while the main form runs. The finally shows it
                // again even if Run throws.
                ctl_Common.windows.HideDesktop(true);
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show("非常抱歉。程序发生错误即将被关闭，请重新运行软件。\n\n" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            { 
                ctl_Common.windows.HideDesktop(false);
            }
        }
    }
}
