/*
 * Lists the CSIDL special folders shown as system desktop items, in a fixed order: documents,
 * computer, network, recycle bin.
 */
using WinShell;

namespace 清爽桌面.ctl_ExecManage
{
    /// <summary>
    /// 桌面的系统图标：我的文档、我的电脑、网上邻居、回收站
    /// </summary>
    class SysExec
    {
        public static ShellSpecialFolders[] SysCSIDL = {
            ShellSpecialFolders.PERSONAL,
            ShellSpecialFolders.DRIVES,
            ShellSpecialFolders.NETWORK,
            ShellSpecialFolders.BITBUCKET
        };
    }
}
