/*
 * Builds plugin details from an executable's version resource and renders them as a small HTML
 * page. GetAssemblyInfo copies four version fields and the path into an AssemblyInfo. The HTML
 * method concatenates those fields into fixed markup with the font size set to 12px.
 */
using System.Diagnostics;

namespace 清爽桌面.ctl_Plugin
{
    /// <summary>
    /// 读取插件的版本信息
    /// </summary>
    class GetInfo
    {
        /// <summary>
        /// 由文件的版本信息填写 AssemblyInfo
        /// </summary>
        public static AssemblyInfo GetAssemblyInfo(string path)
        {
            // GetVersionInfo throws FileNotFoundException when the path does not exist.
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(path);
            AssemblyInfo info = new AssemblyInfo();
            info.ProductName = version.ProductName;
            // ProductVersion is used here, not FileVersion, so the shown version is the product
            // string.
            info.Version = version.ProductVersion;
            info.FileDescription = version.FileDescription;
            info.Company = version.CompanyName;
            info.Path = path;
            return info;
        }

        /// <summary>
        /// 插件信息的 HTML 页面
        /// </summary>
        public static string GetAssemblyInfo_OutHTML(AssemblyInfo info)
        {
            return "<html><body style=\"font-size:12px\">"
                + "<h3>" + info.ProductName + "</h3>"
                + "<p>版本：" + info.Version + "</p>"
                + "<p>说明：" + info.FileDescription + "</p>"
                + "<p>公司：" + info.Company + "</p>"
                + "<p>路径：" + info.Path + "</p>"
                + "</body></html>";
        }
    }
}
