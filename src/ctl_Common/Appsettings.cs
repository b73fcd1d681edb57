/*
 * Keeps the program's settings in an INI file named by configfile, and its autostart entry in the
 * current user's Run registry key. Settings are read and written through the kernel32
 * profile-string calls, on a path built by appending configfile directly to Data.GetRealPath().
 * InitConfig writes a default file, and Backup and Restore copy that file to or from a chosen
 * path. The startup methods add, test and remove the BirskDesktop value under Run, and the methods
 * that catch exceptions report a failure as false.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using 清爽桌面.Properties;
using 清爽桌面.ctl_SysRegManage;
using Microsoft.Win32;

namespace 清爽桌面.ctl_Common
{
    class Appsettings
    {
        #region 定义INI文件变量

        /// <summary>
        /// 配置文件名 文件后缀必须为".ini"
        /// </summary>
        public static readonly string configfile = @"BD_Config.ini";

        /// <summary>
        /// Writes Value under Key in Section of the named INI file, creating the section or key if
        /// it is not there yet.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string Section, string Key, string Value, string iniFile);

        /// <summary>
        /// Copies the value of Key into returnValue, at most Size characters including the
        /// terminating null, and copies defaultValue instead when the section or key is absent.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string defaultValue, System.Text.StringBuilder returnValue, int Size, string iniFile);

        #endregion

        #region 系统 INI 文件操作方法集合
        /// <summary>
        /// 判断配置文件Config是否存在
        /// </summary>
        /// <returns></returns>
        public static bool IsExist_ConfigFile()
        {
            return File.Exists(Data.GetRealPath() + configfile);
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="Section">节点</param>
        /// <param name="key">键</param>
        /// <returns>值</returns>
        public static string GetConfig(string Section, string key)
        {
            // A null or empty section skips the file read and gives an empty string.
            if (String.IsNullOrEmpty(Section))
            {
                return "";
            }
            else
            {
                // The buffer capacity and the size passed are both 32, so at most 31 characters
                // come back; a 40-character value is returned cut to its first 31.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(32);
                // The default is an empty string, so a missing key and a key with an empty value
                // give the same result.
                GetPrivateProfileString(Section, key, "", temp, 32, Data.GetRealPath() + configfile);
                return temp.ToString();
            }
        }

        /// <summary>
        /// 写入设置
        /// </summary>
        /// <param name="Section">节点</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static bool SetConfig(string Section, string key, string value)
        {
            if (String.IsNullOrEmpty(Section))
            {
                return false;
            }
            else
            {
                // Only the empty-section check decides the result; the value returned by
                // WritePrivateProfileString is not examined, so true means the write was
                // attempted.
                WritePrivateProfileString(Section, key, value, Data.GetRealPath() + configfile);
                return true;
            }
        }

        /// <summary>
        /// 判断是否开机启动
        /// </summary>
        /// <returns></returns>
        public static bool GetStartup()
        {
            // Any non-empty data under BirskDesktop counts as enabled, whatever executable it
            // names.
            string startupvalue = common.GetValue_String("HKCU", "Software\\Microsoft\\Windows\\CurrentVersion\\Run", "BirskDesktop").ToString();

            if (String.IsNullOrEmpty(startupvalue))
                return false;
            else
                return true;
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <returns></returns>
        public static bool SetStartup()
        {
            try
            {
                // The executable path is wrapped in quotes so that a path containing spaces stays
                // one argument, followed by the -startup argument that each autostart launch
                // receives.
                common.SetValue("HKCU", "Software\\Microsoft\\Windows\\CurrentVersion\\Run", "BirskDesktop", String.Format("\"{0}\" -startup", System.Windows.Forms.Application.ExecutablePath), RegistryValueKind.String);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 取消开机启动
        /// </summary>
        /// <returns></returns>
        public static bool SetDelete_Startup()
        {
            try
            {
                // Opens HKCU, the same hive SetStartup writes to.
                RegistryKey HKCU = Registry.CurrentUser;
                // Throws if the value is missing, and a null key also throws. Both cases end up
                // returning false, and the key is closed either way.
                using (RegistryKey software = HKCU.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
                    software.DeleteValue("BirskDesktop", true);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 当缺少配置文件时，初始化配置文件
        /// </summary>
        public static bool InitConfig()
        {
            try
            {
                // Overwrites any existing config with the embedded Default_Config text, encoded as
                // GB2312.
                File.WriteAllText(Data.GetRealPath() + configfile, Resources.Default_Config, System.Text.Encoding.GetEncoding("gb2312"));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 备份配置文件
        /// </summary>
        /// <param name="fullpath">欲备份路径</param>
        /// <returns>true:成功  false:失败</returns>
        public static bool Backup(string fullpath)
        {
            bool returnValues = true;
            try
            {
                // Overwrites a file already at fullpath; any failure, such as a missing config
                // file or an invalid target, yields false.
                File.Copy(Data.GetRealPath() + configfile, fullpath, true);
            }
            catch
            {
                returnValues = false;
            }
            return returnValues;
        }

        /// <summary>
        /// 配置文件还原
        /// </summary>
        /// <param name="fullpath">欲还原配置路径</param>
        /// <returns>true:成功  false:失败</returns>
        public static bool Restore(string fullpath)
        {
            bool returnValues = true;
            try
            {
                // Replaces the live config with the file at fullpath, so later GetConfig calls
                // read the restored values.
                File.Copy(fullpath, Data.GetRealPath() + configfile, true);
            }
            catch
            {
                returnValues = false;
            }
            return returnValues;
        }
        #endregion
    }
}
