using 清爽桌面.ctl_FileManage;
using 清爽桌面.dataClass;

namespace 清爽桌面.ctl_ExecManage
{
    /// <summary>
    /// Static helper class with no state; LoadExecs currently does nothing.
    /// </summary>
    class LoadExec
    {
        /// <summary>
        /// 读取 .exe 文件到数组
        /// </summary>
        public static void LoadExecs()
        {

        }
    }
}
