/*
 * Hands a path to Process.Start to launch or open it.
 */
using System.Diagnostics;

namespace 清爽桌面.ctl_FileManage
{
    class OperateFiles
    {
        public static void ExecFile(string path) { Process.Start(path); }
    }
}
