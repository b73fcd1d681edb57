using System;
using Microsoft.Win32;

namespace 清爽桌面.ctl_Plugin
{
    class AssemblyInfo
    {
        public string ProductName;
        public string Version;
        public string FileDescription;
        public string Company;
        public string Path;
        /// <summary>
        /// Lists display ProductName; it is null if never set.
        /// </summary>
        public override string ToString()
        {
            return this.ProductName;
        }
    }
}
