/*
 * Hands the shell's system image lists to a ListView and looks up icon indexes in them.
 * SHGetFileInfo with SHGFI_SYSICONINDEX returns a handle to the system image list and writes the
 * item's index into iIcon. ListViewSysImages attaches the small and large lists with
 * LVM_SETIMAGELIST, so the FileIconIndex results can then be used as image indexes in that
 * ListView.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinShell;

namespace 清爽桌面.ctl_Common
{
    /// <summary>
    /// 系统图标列表
    /// </summary>
    class Icons
    {
        /// <summary>
        /// LVM_SETIMAGELIST takes LVSIL_SMALL or LVSIL_NORMAL as wParam to choose which list slot
        /// it replaces.
        /// </summary>
        private const int LVM_SETIMAGELIST = 0x1003;
        private const int LVSIL_NORMAL = 0;
        private const int LVSIL_SMALL = 1;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// 将系统图标列表（大、小图标）交给 ListView
        /// </summary>
        public static void ListViewSysImages(ListView lv)
        {
            SHFILEINFO info = new SHFILEINFO();
            // Only the returned list handle is used here. SHGFI_SMALLICON selects the small list,
            // and leaving it out selects the large one.
            IntPtr small = API.SHGetFileInfo("C:\\", 0, ref info, (uint)Marshal.SizeOf(info), API.SHGFI_SYSICONINDEX | API.SHGFI_SMALLICON);
            IntPtr large = API.SHGetFileInfo("C:\\", 0, ref info, (uint)Marshal.SizeOf(info), API.SHGFI_SYSICONINDEX);
            // The native list handle is passed with SendMessage because the
            // ListView.SmallImageList property only accepts an ImageList object.
            SendMessage(lv.Handle, LVM_SETIMAGELIST, LVSIL_SMALL, small);
            SendMessage(lv.Handle, LVM_SETIMAGELIST, LVSIL_NORMAL, large);
        }

        /// <summary>
        /// 取文件的系统图标索引
        /// </summary>
        public static int FileIconIndex(string path)
        {
            SHFILEINFO info = new SHFILEINFO();
            API.SHGetFileInfo(path, 0, ref info, (uint)Marshal.SizeOf(info), API.SHGFI_SYSICONINDEX | API.SHGFI_SMALLICON);
            return info.iIcon;
        }

        /// <summary>
        /// 取 PIDL 所指项目的系统图标索引
        /// </summary>
        public static int FileIconIndex(IntPtr pidl)
        {
            SHFILEINFO info = new SHFILEINFO();
            // SHGFI_PIDL makes the call read the IntPtr as an item ID list rather than a path.
            API.SHGetFileInfo(pidl, 0, ref info, (uint)Marshal.SizeOf(info), API.SHGFI_PIDL | API.SHGFI_SYSICONINDEX | API.SHGFI_SMALLICON);
            return info.iIcon;
        }
    }
}
