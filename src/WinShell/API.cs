/*
 * Declares the shell32, shlwapi and user32 entry points and wraps the shell-namespace calls that
 * reach folders and item names. GetDesktopFolder wraps the raw desktop IShellFolder pointer in a
 * runtime-callable wrapper. GetShellFolder asks that desktop folder to parse a path into a PIDL,
 * binds the PIDL to its own IShellFolder, then frees the PIDL. Path and display names come from
 * IShellFolder.GetDisplayNameOf through one private helper, which manages a STRRET block around
 * the call. GetNameByPIDL instead gets its name from SHGetFileInfo.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WinShell
{
    /// <summary>
    /// 外壳 API：shell32、shlwapi、user32 的声明及其封装
    /// </summary>
    public class API
    {
        /// <summary>
        /// MAX_PATH sizes every fixed name buffer here and the SHFILEINFO display-name field, so
        /// all of them agree on 260 characters.
        /// </summary>
        public const int MAX_PATH = 260;
        /// <summary>
        /// These are SHGetFileInfo flags and are combined with |, for example SHGFI_PIDL |
        /// SHGFI_DISPLAYNAME.
        /// </summary>
        public const uint SHGFI_DISPLAYNAME = 0x000000200;
        public const uint SHGFI_SYSICONINDEX = 0x000004000;
        public const uint SHGFI_SMALLICON = 0x000000001;
        public const uint SHGFI_PIDL = 0x000000008;

        [DllImport("shell32.dll")]
        public static extern int SHGetDesktopFolder(out IntPtr ppshf);

        [DllImport("shell32.dll")]
        public static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, ShellSpecialFolders nFolder, out IntPtr ppidl);

        /// <summary>
        /// CharSet.Auto selects the Unicode entry point on Windows NT systems, so the StringBuilder
        /// is marshalled as wide characters.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, ShellSpecialFolders nFolder, bool fCreate);

        /// <summary>
        /// The two SHGetFileInfo overloads differ only in the first argument: a path string, or a
        /// PIDL that is read as one only when SHGFI_PIDL is set.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(IntPtr pidl, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        public static extern int StrRetToBuf(IntPtr pstr, IntPtr pidl, StringBuilder pszBuf, int cchBuf);

        [DllImport("user32.dll")]
        public static extern IntPtr CreatePopupMenu();

        /// <summary>
        /// When TPM.RETURNCMD is set, the chosen command id is the return value and no command
        /// message is posted.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint TrackPopupMenuEx(IntPtr hmenu, TPM flags, int x, int y, IntPtr hwnd, IntPtr lptpm);

        [DllImport("user32.dll")]
        public static extern int GetMenuDefaultItem(IntPtr hMenu, bool fByPos, uint gmdiFlags);

        /// <summary>
        /// 取桌面的 IShellFolder
        /// </summary>
        public static IShellFolder GetDesktopFolder(out IntPtr ppshf)
        {
            // The raw pointer is also handed back through ppshf. The wrapper from
            // GetObjectForIUnknown is a separate reference to the same object.
            SHGetDesktopFolder(out ppshf);
            return (IShellFolder)Marshal.GetObjectForIUnknown(ppshf);
        }

        /// <summary>
        /// 取指定目录的 IShellFolder
        /// </summary>
        public static IShellFolder GetShellFolder(IShellFolder desktop, string path)
        {
            uint pchEaten;
            uint pdwAttributes = 0;
            IntPtr pidl;
            // pdwAttributes starts at 0, so no item attributes are requested. The PIDL that comes
            // back is relative to the desktop.
            desktop.ParseDisplayName(IntPtr.Zero, IntPtr.Zero, path, out pchEaten, out pidl, ref pdwAttributes);
            IShellFolder folder;
            // BindToObject takes the interface id by ref, which is why Guids keeps it in a
            // writable static field.
            desktop.BindToObject(pidl, IntPtr.Zero, ref Guids.IID_IShellFolder, out folder);
            // The PIDL comes from the COM task allocator and is needed only for the bind, so it is
            // released here.
            Marshal.FreeCoTaskMem(pidl);
            return folder;
        }

        /// <summary>
        /// 取项目的完整路径
        /// </summary>
        public static string GetPathByIShell(IShellFolder folder, IntPtr pidl)
        {
            // FORPARSING gives the parsing name, which for a file-system item is its full path.
            return GetDisplayName(folder, pidl, SHGNO.FORPARSING);
        }

        /// <summary>
        /// 取项目的显示名称
        /// </summary>
        public static string GetNameByIShell(IShellFolder folder, IntPtr pidl)
        {
            // NORMAL gives the name as the shell shows it to the user.
            return GetDisplayName(folder, pidl, SHGNO.NORMAL);
        }

        /// <summary>
        /// The block is 260 * 2 + 8 = 528 bytes. buf holds MAX_PATH characters, the same limit that
        /// is passed to StrRetToBuf.
        /// </summary>
        private static string GetDisplayName(IShellFolder folder, IntPtr pidl, SHGNO flags)
        {
            // STRRET: a type field followed by a union of at most MAX_PATH bytes.
            IntPtr strret = Marshal.AllocCoTaskMem(MAX_PATH * 2 + 8);
            // The type field is zeroed before GetDisplayNameOf fills the block.
            Marshal.WriteInt32(strret, 0, 0);
            StringBuilder buf = new StringBuilder(MAX_PATH);
            try
            {
                // This method is not PreserveSig, so a failing HRESULT throws. The finally block
                // still frees the memory, and the exception reaches the caller.
                folder.GetDisplayNameOf(pidl, flags, strret);
                // pidl is passed again because a STRRET may hold an offset into the item ID
                // instead of the text itself.
                StrRetToBuf(strret, pidl, buf, MAX_PATH);
            }
            finally
            {
                Marshal.FreeCoTaskMem(strret);
            }
            return buf.ToString();
        }

        /// <summary>
        /// 由 PIDL 取显示名称
        /// </summary>
        public static string GetNameByPIDL(IntPtr pidl)
        {
            // SHGFI_PIDL makes SHGetFileInfo read the IntPtr as an item ID list, and cbFileInfo is
            // the marshalled struct size.
            SHFILEINFO info = new SHFILEINFO();
            SHGetFileInfo(pidl, 0, ref info, (uint)Marshal.SizeOf(info), SHGFI_PIDL | SHGFI_DISPLAYNAME);
            return info.szDisplayName;
        }

        /// <summary>
        /// 取特殊文件夹的路径
        /// </summary>
        public static string GetSpecialFolderPath(IntPtr hwnd, ShellSpecialFolders folder)
        {
            StringBuilder path = new StringBuilder(MAX_PATH);
            // fCreate is false, so a folder that does not exist is not created.
            SHGetSpecialFolderPath(hwnd, path, folder, false);
            return path.ToString();
        }
    }
}
