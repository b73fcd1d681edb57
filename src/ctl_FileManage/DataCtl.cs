/*
 * Reads and edits file categories stored in the application's XML data file. Each /Data/Files/Sort
 * element carries the category name in an id attribute and one Ext child per extension. Every
 * editing method takes the document from Data.GetDocument, finds or creates the Sort element, then
 * saves the whole document to GetRealPath() + DocUrl. When anything fails it returns false instead
 * of throwing. Callers pass extensions as one semicolon-separated string, which Add and Modify
 * split into Ext elements and DealXMLNodeLIst joins back together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using 清爽桌面.dataClass;

namespace 清爽桌面.ctl_FileManage
{
    static class DataCtl
    {
        
        public static bool Add(string Name, string Ext)
        {
            bool result = true;
            XmlDocument doc = ctl_Common.Data.GetDocument();
            XmlElement root = doc.DocumentElement;
            try
            {
                XmlElement newnode = doc.CreateElement("Sort");
                newnode.SetAttribute("id", Name);
                // Empty segments are skipped, so "jpg;;png;" yields exactly two Ext children.
                string[] temp = Ext.Split(';');
                for (int i = 0; i < temp.Length; ++i)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(temp[i])) continue;
                        XmlElement ele = doc.CreateElement("Ext");
                        ele.InnerText = temp[i];
                        newnode.AppendChild(ele);
                    }
                    catch { }
                }
                // If the document has no /Data/Files element, SelectSingleNode returns null, this
                // call throws, and the catch returns false without saving.
                root.SelectSingleNode("/Data/Files").AppendChild(newnode);
                 doc.Save(ctl_Common.Data.GetRealPath() + ctl_Common.Data.DocUrl);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public static bool Modify(string OldName, string NewName, string Ext)
        {
            bool result = true;
            XmlDocument doc = ctl_Common.Data.GetDocument();
            XmlElement root = doc.DocumentElement;
            try
            {
                // When the category is missing, the code shows a warning and then throws, so the
                // shared catch returns false without saving.
                XmlNode node = FindSort(root, OldName);
                if (node == null)
                {
                    MessageBox.Show("抱歉。在记录的修改期间，数据文件已经在外部被修改过。\n请点击[查看全部]按扭刷新数据。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw new Exception();
                }
                XmlElement sortnode = (XmlElement)node;
                // RemoveAll drops every attribute and child, so id is set again below and only the
                // new extension list remains.
                node.RemoveAll();
                sortnode.SetAttribute("id", NewName);
                string[] temp = Ext.Split(';');
                for (int i = 0; i < temp.Length; ++i)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(temp[i])) continue;
                        XmlElement ele = doc.CreateElement("Ext");
                        ele.InnerText = temp[i];
                        node.AppendChild(ele);
                    }
                    catch { }
                }
                
                doc.Save(ctl_Common.Data.GetRealPath() + ctl_Common.Data.DocUrl);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public static bool Delete(string Name)
        {
            bool result = true;
            XmlDocument doc = ctl_Common.Data.GetDocument();
            XmlElement root = doc.DocumentElement;
            try
            {
                XmlNode node = FindSort(root, Name);
                if (node == null)
                {
                    MessageBox.Show("抱歉。在记录的删除期间，数据文件已经在外部被修改过。\n请点击[查看全部]按扭刷新数据。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw new Exception();
                }
                XmlElement delnode = (XmlElement)node;
                XmlElement parent_node = (XmlElement)node.ParentNode;
                parent_node.RemoveChild(delnode);
                
                doc.Save(ctl_Common.Data.GetRealPath() + ctl_Common.Data.DocUrl);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public static Sorts[] GetAllFileSorts()
        {
            System.Xml.XmlDocument doc = ctl_Common.Data.GetDocument();
            System.Xml.XmlElement root = doc.DocumentElement;
            // Lists only Sort elements that have an id attribute and at least one Ext child; any
            // others in the file are ignored.
            System.Xml.XmlNodeList nodes = root.SelectNodes("/Data/Files/Sort[@id and Ext]");
           return DealXMLNodeLIst(nodes);
        }
        private static Sorts[] DealXMLNodeLIst(XmlNodeList list)
        {
            ArrayList arrList = new ArrayList();
            for (int i = 0; i < list.Count; ++i)
            {
                string name = ((XmlElement)list[i]).GetAttribute("id").Trim();
                // Joins the Ext texts by rewriting the raw inner XML, so
                // "<Ext>jpg</Ext><Ext>png</Ext>" becomes "jpg;png". Because the text is taken from
                // InnerXml, characters escaped in XML keep their escaped form.
                string ext = list[i].InnerXml.Replace("</Ext><Ext>", ";").Replace("<Ext>", "").Replace("</Ext>", "");
                // Drops entries whose trimmed id or joined extension string is empty.
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ext))
                {
                    continue;
                }
                arrList.Add(new Sorts(name, ext));
            }
            // Returns an empty array, never null, when nothing qualifies.
            if (arrList.Count > 0) return (Sorts[])arrList.ToArray(typeof(Sorts));
            else return new Sorts[0];
        }
        /// <summary>
        /// 修改类别名称
        /// </summary>
        public static bool ModifySortName(string OldName, string NewName)
        {
            bool result = true;
            XmlDocument doc = ctl_Common.Data.GetDocument();
            XmlElement root = doc.DocumentElement;
            try
            {
                XmlNode node = FindSort(root, OldName);
                if (node == null)
                {
                    MessageBox.Show("抱歉。在记录的修改期间，数据文件已经在外部被修改过。\n请点击[查看全部]按扭刷新数据。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw new Exception();
                }
                XmlElement sortnode = (XmlElement)node;
                // Changes only the id and keeps the category's Ext children as they are.
                sortnode.SetAttribute("id", NewName);
                doc.Save(ctl_Common.Data.GetRealPath() + ctl_Common.Data.DocUrl);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 按名称查找类别节点
        /// </summary>
        private static XmlNode FindSort(XmlElement root, string name)
        {
            // Compares ids with exact, case-sensitive equality and returns the first matching
            // Sort, so later duplicates are never reached.
            foreach (XmlNode n in root.SelectNodes("/Data/Files/Sort"))
            {
                XmlElement ele = n as XmlElement;
                if (ele != null && ele.GetAttribute("id") == name) return n;
            }
            return null;
        }
        /// <summary>
        /// 处理后缀名
        /// </summary>
        public static string DealExt(string data)
        {
            System.Text.StringBuilder output = new StringBuilder();
            // After Data.FilterString, empty segments are dropped and the rest are rejoined, so a
            // filtered "jpg;;png;" becomes "jpg;png". With no non-empty segment, the result is an
            // empty string.
            string[] temp = ctl_Common.Data.FilterString(data).Split(';');
            for (int i = 0; i < temp.Length; ++i)
            {
                if (string.IsNullOrEmpty(temp[i])) continue;
                output.Append(temp[i]);
                output.Append(";");
            }
            // Removes the separator appended after the last segment.
            if (output.Length > 0) output.Remove(output.Length - 1, 1);
            return output.ToString();
        }
    }
}
