/*
 * Declares the COM shell interfaces that the program calls through runtime-callable wrappers.
 * Calls dispatch by vtable slot, not by name, so each interface must list its methods in native
 * order. IEnumIDList and IContextMenu declare only their leading methods, so later slots cannot be
 * reached through these declarations. Methods marked PreserveSig return the raw HRESULT for the
 * caller to check. The other methods turn a failing HRESULT into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace WinShell
{
    /// <summary>
    /// 外壳文件夹（IShellFolder），方法顺序与 Windows SDK 的虚表一致
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214E6-0000-0000-C000-000000000046")]
    public interface IShellFolder
    {
        void ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName,
            out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);

        /// <summary>
        /// A success code other than S_OK can come back without an enumerator, so the raw code is
        /// kept for the caller.
        /// </summary>
        [PreserveSig]
        int EnumObjects(IntPtr hwnd, SHCONTF grfFlags, out IntPtr ppenumIDList);

        /// <summary>
        /// The marshaller wraps the returned interface pointer as an IShellFolder object.
        /// </summary>
        void BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IShellFolder ppv);

        void BindToStorage(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// The HRESULT carries the ordering of the two items in its low 16 bits, so it must not be
        /// treated as a plain error code.
        /// </summary>
        [PreserveSig]
        int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);

        void CreateViewObject(IntPtr hwndOwner, ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// SizeParamIndex 0 ties the array's marshalled length to cidl.
        /// </summary>
        void GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IntPtr[] apidl, ref uint rgfInOut);

        // The SDK's last out parameter (ppv) is the return value; a failing HRESULT throws.
        IntPtr GetUIObjectOf(IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IntPtr[] apidl,
            ref Guid riid, out IntPtr rgfReserved);

        /// <summary>
        /// lpName must point to a caller-allocated STRRET block, as API.GetDisplayName provides.
        /// </summary>
        void GetDisplayNameOf(IntPtr pidl, SHGNO uFlags, IntPtr lpName);

        // Returns the item's new PIDL (the SDK's ppidlOut); a failing HRESULT throws.
        IntPtr SetNameOf(IntPtr hwnd, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string pszName, SHGNO uFlags);
    }

    /// <summary>
    /// 外壳项目枚举器（IEnumIDList）
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214F2-0000-0000-C000-000000000046")]
    public interface IEnumIDList
    {
        /// <summary>
        /// rgelt is a single pointer slot, so only a celt of 1 fits it. The end of the list is
        /// reported as S_FALSE, not as an exception.
        /// </summary>
        [PreserveSig]
        int Next(uint celt, out IntPtr rgelt, out int pceltFetched);
    }

    /// <summary>
    /// 外壳右键菜单（IContextMenu）
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214E4-0000-0000-C000-000000000046")]
    public interface IContextMenu
    {
        /// <summary>
        /// On success the low word of the code holds the number of commands added to hmenu.
        /// </summary>
        [PreserveSig]
        int QueryContextMenu(IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, CMF uFlags);

        [PreserveSig]
        int InvokeCommand(ref CMINVOKECOMMANDINFOEX info);
    }
}
