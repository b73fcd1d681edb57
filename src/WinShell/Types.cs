/*
 * Supplies the constant sets and structures used by the shell interop. The enum values go straight
 * into native calls, so they must equal the Windows SDK constants. The [Flags] enums are combined
 * with |. The structs use sequential layout, so the marshaller writes the fields in declaration
 * order, as the native side reads them. Guids holds the interface ids that are passed by ref to
 * COM calls.
 */
using System;
using System.Runtime.InteropServices;

namespace WinShell
{
    /// <summary>
    /// CSIDL 特殊文件夹
    /// </summary>
    public enum ShellSpecialFolders
    {
        /// <summary>
        /// These CSIDL numbers are passed as nFolder to SHGetSpecialFolderLocation and
        /// SHGetSpecialFolderPath.
        /// </summary>
        DESKTOP = 0x0000,
        PERSONAL = 0x0005,
        BITBUCKET = 0x000a,
        DESKTOPDIRECTORY = 0x0010,
        DRIVES = 0x0011,
        NETWORK = 0x0012
    }

    /// <summary>
    /// Combined and passed as grfFlags to IShellFolder.EnumObjects.
    /// </summary>
    [Flags]
    public enum SHCONTF
    {
        FOLDERS = 0x0020,
        NONFOLDERS = 0x0040,
        INCLUDEHIDDEN = 0x0080,
        NETPRINTERSRCH = 0x0200
    }

    /// <summary>
    /// NORMAL is 0, so it is the result when no other flag is set, and FORPARSING can be combined
    /// with INFOLDER.
    /// </summary>
    [Flags]
    public enum SHGNO
    {
        NORMAL = 0x0000,
        INFOLDER = 0x0001,
        FOREDITING = 0x1000,
        FORPARSING = 0x8000
    }

    /// <summary>
    /// Passed as uFlags to IContextMenu.QueryContextMenu.
    /// </summary>
    [Flags]
    public enum CMF : uint
    {
        EXPLORE = 0x00000004,
        CANRENAME = 0x00000010
    }

    [Flags]
    public enum TPM : uint
    {
        RETURNCMD = 0x0100
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
        public POINT(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// cbSize must hold Marshal.SizeOf of this struct before InvokeCommand, because the shell uses
    /// it to tell this extended form from the shorter one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CMINVOKECOMMANDINFOEX
    {
        public int cbSize;
        public int fMask;
        public IntPtr hwnd;
        public IntPtr lpVerb;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpParameters;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpDirectory;
        public int nShow;
        public int dwHotKey;
        public IntPtr hIcon;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpTitle;
        /// <summary>
        /// lpVerbW is an IntPtr so that it can carry a command offset instead of a string pointer.
        /// </summary>
        public IntPtr lpVerbW;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpParametersW;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpDirectoryW;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpTitleW;
        public POINT ptInvoke;
    }

    /// <summary>
    /// CharSet.Auto matches SHGetFileInfo's CharSet.Auto, so the ByValTStr fields of 260 and 80
    /// characters have the width the API expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = API.MAX_PATH)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    public class Guids
    {
        /// <summary>
        /// The field is not readonly because passing a static readonly field by ref outside the
        /// static constructor does not compile.
        /// </summary>
        public static Guid IID_IShellFolder = new Guid("000214E6-0000-0000-C000-000000000046");
        public static Guid IID_IContextMenu = new Guid("000214E4-0000-0000-C000-000000000046");
    }
}
