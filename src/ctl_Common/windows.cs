/*
 * Shows or hides the desktop icon window and registers a window for shell change notifications on
 * the desktop. HideDesktop finds the window of class Progman, shows or hides it, and records the
 * state in IconStatus. RegisterWather takes the desktop PIDL and requests recursive notifications
 * for the events in SHCNE_WATCHED from both sources. UnRegisterWather releases the stored id and
 * resets it to 0, so calling it twice does no harm. A second RegisterWather overwrites the earlier
 * id.
 */
using System;
using System.Runtime.InteropServices;
using WinShell;

namespace 清爽桌面.ctl_Common
{
    /// <summary>
    /// 桌面图标的显示与隐藏，以及桌面变化通知的注册
    /// </summary>
    class windows
    {
        /// <summary>
        /// 桌面图标是否显示
        /// </summary>
        public static bool IconStatus = true;

        /// <summary>
        /// A value of 0 means no registration is held.
        /// </summary>
        private static uint notifyId = 0;

        /// <summary>
        /// A notification message's wParam points to two PIDLs laid out as in this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SHChangeNotify_type
        {
            public IntPtr dwItem1;
            public IntPtr dwItem2;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SHChangeNotifyEntry
        {
            public IntPtr pidl;
            /// <summary>
            /// bool is marshalled as a 4-byte Win32 BOOL, which is the field's native size.
            /// </summary>
            public bool fRecursive;
        }

        // SHCNE_RENAMEITEM | SHCNE_CREATE | SHCNE_DELETE | SHCNE_MKDIR | SHCNE_RMDIR | SHCNE_UPDATEDIR
        private const int SHCNE_WATCHED = 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x1000;
        // SHCNRF_InterruptLevel | SHCNRF_ShellLevel
        private const int SHCNRF_SOURCES = 0x1 | 0x2;
        /// <summary>
        /// The registered window receives each change notification as a message with this number.
        /// </summary>
        public const int WM_SHNOTIFY = 0x100;

        [DllImport("shell32.dll")]
        private static extern uint SHChangeNotifyRegister(IntPtr hwnd, int fSources, int fEvents, int wMsg, int cEntries, ref SHChangeNotifyEntry pfsne);

        [DllImport("shell32.dll")]
        private static extern bool SHChangeNotifyDeregister(uint ulID);

        /// <summary>
        /// 隐藏或显示桌面图标
        /// </summary>
        public static void HideDesktop(bool hide)
        {
            IntPtr progman = ProgramCtl.FindWindowA("Progman", null);
            // Show command 0 is SW_HIDE and 5 is SW_SHOW.
            ProgramCtl.ShowWindow(progman, hide ? 0 : 5);
            IconStatus = !hide;
        }

        /// <summary>
        /// 注册桌面变化通知
        /// </summary>
        public static void RegisterWather(IntPtr hwnd)
        {
            SHChangeNotifyEntry entry = new SHChangeNotifyEntry();
            API.SHGetSpecialFolderLocation(hwnd, ShellSpecialFolders.DESKTOP, out entry.pidl);
            entry.fRecursive = true;
            // SHChangeNotifyRegister returns 0 on failure, which leaves notifyId in its
            // unregistered state.
            notifyId = SHChangeNotifyRegister(hwnd, SHCNRF_SOURCES, SHCNE_WATCHED, WM_SHNOTIFY, 1, ref entry);
        }

        /// <summary>
        /// 注销桌面变化通知
        /// </summary>
        public static void UnRegisterWather()
        {
            if (notifyId != 0) SHChangeNotifyDeregister(notifyId);
            notifyId = 0;
        }
    }
}
