/*
 * Keeps the program's XML data file in the program directory and offers plain file operations on
 * it. Every path joins the base directory, which ends with a separator, to DocUrl.
 * IsExist_DataFileXML checks for the file, and Init_Datafile writes the built-in default text as
 * UTF-8 when the file is missing. GetDocument loads the file. Backup and Restore copy it out or
 * back in, overwriting the target, and report failure as false instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using 清爽桌面.Properties;

namespace 清爽桌面.ctl_Common
{
    /// <summary>
    /// The data file (XML) beside the program: the file categories of the 文件柜.
    /// </summary>
    class Data
    {
        /// <summary>
        /// 数据文件名
        /// </summary>
        public static readonly string DocUrl = @"BD_Data.dat";

        /// <summary>
        /// 程序所在目录，以目录分隔符结尾
        /// </summary>
        public static string GetRealPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 判断数据文件是否存在
        /// </summary>
        public static bool IsExist_DataFileXML()
        {
            return File.Exists(GetRealPath() + DocUrl);
        }

        /// <summary>
        /// 当缺少数据文件时，初始化数据文件
        /// </summary>
        public static bool Init_Datafile()
        {
            try
            {
                // WriteAllText replaces any existing file completely.
                File.WriteAllText(GetRealPath() + DocUrl, Resources.Default_Data, System.Text.Encoding.UTF8);
            }
            catch
            {
                // Any exception, such as an unwritable directory, is reported only as false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取数据文件
        /// </summary>
        public static XmlDocument GetDocument()
        {
            XmlDocument doc = new XmlDocument();
            // GetDocument does not catch anything, so a missing or malformed file throws to the
            // caller. Call IsExist_DataFileXML or Init_Datafile first.
            doc.Load(GetRealPath() + DocUrl);
            return doc;
        }

        /// <summary>
        /// 整理用户输入的后缀名：分隔符统一为";"，去掉后缀名中不能有的字符
        /// </summary>
        public static string FilterString(string data)
        {
            // Example: ".jpg, *.png" becomes ".jpg; *.png", then ".jpg;;*.png" once the space is
            // replaced. Removing "." and "*" then gives "jpg;;png", and the empty entry stays.
            foreach (string separator in new string[] { ",", "，", "；", " " })
                data = data.Replace(separator, ";");
            foreach (string invalid in new string[] { ".", "*", "\\", "/", ":", "?", "\"", "<", ">", "|" })
                data = data.Replace(invalid, "");
            return data;
        }

        /// <summary>
        /// 备份数据文件
        /// </summary>
        /// <param name="fullpath">欲备份路径</param>
        /// <returns>true:成功  false:失败</returns>
        public static bool Backup(string fullpath)
        {
            bool returnValues = true;
            try
            {
                // The third argument true overwrites a backup file that already exists at
                // fullpath.
                File.Copy(GetRealPath() + DocUrl, fullpath, true);
            }
            catch
            {
                returnValues = false;
            }
            return returnValues;
        }

        /// <summary>
        /// 数据文件还原
        /// </summary>
        /// <param name="fullpath">欲还原数据路径</param>
        /// <returns>true:成功  false:失败</returns>
        public static bool Restore(string fullpath)
        {
            bool returnValues = true;
            try
            {
                // This overwrites the live data file, so the next GetDocument reads the restored
                // content.
                File.Copy(fullpath, GetRealPath() + DocUrl, true);
            }
            catch
            {
                returnValues = false;
            }
            return returnValues;
        }
    }

    /// <summary>
    /// 数据重新加载标记
    /// </summary>
    class Reload
    {
        /// <summary>
        /// 设置窗体还原或初始化了数据文件后为 true，主窗体重新加载后清除
        /// </summary>
        public static bool flag_Data = false;
    }
}
