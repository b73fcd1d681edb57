/*
 * Reads and writes registry values under HKCU or HKLM, chosen by a short string. Any hive string
 * other than "HKLM" maps to HKCU.
 */
using Microsoft.Win32;

namespace 清爽桌面.ctl_SysRegManage
{
    /// <summary>
    /// 注册表读写
    /// </summary>
    class common
    {
        /// <summary>
        /// 根键："HKCU" 或 "HKLM"
        /// </summary>
        private static RegistryKey GetRoot(string hive)
        {
            return hive == "HKLM" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// 读取字符串值，键或值不存在时返回 ""
        /// </summary>
        public static string GetValue_String(string hive, string key, string name)
        {
            // OpenSubKey opens the key read-only and returns null when it is missing.
            RegistryKey regkey = GetRoot(hive).OpenSubKey(key);
            if (regkey == null) return "";
            object value = regkey.GetValue(name);
            regkey.Close();
            // ToString turns a DWORD value into its decimal text, for example 1 into "1".
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 写入值，键不存在时创建
        /// </summary>
        public static void SetValue(string hive, string key, string name, object value, RegistryValueKind kind)
        {
            // CreateSubKey opens an existing key for writing or creates a new one, including any
            // missing parent keys.
            RegistryKey regkey = GetRoot(hive).CreateSubKey(key);
            regkey.SetValue(name, value, kind);
            regkey.Close();
        }
    }
}
