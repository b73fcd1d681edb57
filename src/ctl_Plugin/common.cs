using System.IO;
using 清爽桌面.ctl_Common;

namespace 清爽桌面.ctl_Plugin
{
    /// <summary>
    /// 插件：程序目录下 Plugins 文件夹中的 .exe 文件
    /// </summary>
    class common
    {
        /// <summary>
        /// 取所有插件的完整路径，没有插件时返回空数组
        /// </summary>
        public static string[] GetPluginArray()
        {
            string dir = Data.GetRealPath() + "Plugins";
            if (!Directory.Exists(dir)) return new string[0];
            return Directory.GetFiles(dir, "*.exe");
        }
    }
}
