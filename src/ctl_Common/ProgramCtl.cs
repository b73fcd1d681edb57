using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace 清爽桌面.ctl_Common
{
    /// <summary>
    /// 程序实例及窗口控制
    /// </summary>
    class ProgramCtl
    {
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowA(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 判断是否已有同名的其它进程在运行
        /// </summary>
        /// <param name="processName">进程名</param>
        public static bool isRunning(string processName)
        {
            // The current process is counted too, so another copy makes more than one.
            return Process.GetProcessesByName(processName).Length > 1;
        }
    }
}
