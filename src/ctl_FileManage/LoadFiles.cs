/*
 * Picks, from a list of file paths, either the files that match one category's extensions or the
 * files that match none of the given categories, and wraps each match in a dataClass.Files.
 * Executables and shortcuts are left out. A path is skipped if its extension check or the Files
 * constructor throws.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace 清爽桌面.ctl_FileManage
{
    class LoadFiles
    {
        #region 用一种方式分类

        public static dataClass.Files[] LoadFiles_By_OneSort(string[] allfiles, string[] sort)
        {
            ArrayList list = new ArrayList();
            foreach (string file in allfiles)
            {
                try
                {
                    // Matching is case-sensitive: "a.JPG" yields "JPG", which does not match a
                    // listed "jpg", and ".EXE" is not excluded.
                    if ((Path.GetExtension(file) != ".exe" && Path.GetExtension(file) != ".lnk") && Array.IndexOf(sort, Path.GetExtension(file).Replace(".", "")) != -1)
                    {
                        list.Add(new dataClass.Files(file));
                    }
                }
                catch { }
            }
            if (list.Count <= 0) return new dataClass.Files[0];
            else return (dataClass.Files[])list.ToArray(typeof(dataClass.Files));
        }

        /// <summary>
        /// 找出其它未选择分类的文件
        /// </summary>
        /// <param name="allfiles">所有文件</param>
        /// <param name="sort">后缀名</param>
        public static dataClass.Files[] getUnknownFiles(string[] allfiles, dataClass.Sorts[] sort)
        {
            // Counts all segments across the categories to size KeyWords. For exts "jpg;png" and
            // "txt", c is 3 and KeyWords becomes jpg, png, txt.
            int c = 0;
            for (int i = 0; i < sort.Length; ++i)
            {
                c += sort[i].Ext.Split(';').Length;
            }
            string[] KeyWords = new string[c];
            c = 0;
            for (int i = 0; i < sort.Length; ++i)
            {
                string[] split_string = sort[i].Ext.Split(';');
                split_string.CopyTo(KeyWords, c);
                c += split_string.Length;
            }
            ArrayList list = new ArrayList();
            foreach (string file in allfiles)
            {
                try
                {
                    // An empty segment puts "" in KeyWords, which marks files without an extension
                    // as known.
                    if ((Path.GetExtension(file) != ".exe" && Path.GetExtension(file) != ".lnk") && Array.IndexOf(KeyWords, Path.GetExtension(file).Replace(".", "")) == -1)
                    {
                        list.Add(new dataClass.Files(file));
                    }
                }
                catch { }
            }
            if (list.Count <= 0) return new dataClass.Files[0];
            else return (dataClass.Files[])list.ToArray(typeof(dataClass.Files));
        }
        #endregion
    }
}
