/*
 * Provides click-to-sort for ListView columns. ListView_ColumnClick updates the list's
 * ListViewColumnSorter and calls Sort, and ListViewColumnSorter.Compare then orders the rows by
 * the text of the chosen column. The sorter holds the only sort state, a column index and a
 * SortOrder. The handler therefore needs the ListView's ListViewItemSorter to be a
 * ListViewColumnSorter.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace 清爽桌面.ctl_Common
{
    public class ListViewHelper
    {
        public ListViewHelper() { }

        /// <summary>
        /// 列标题单击事件处理
        /// </summary>
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Example: when the list is sorted on column 0 ascending, clicking column 2 switches
            // to column 2 ascending, a second click gives descending, and a third click returns to
            // ascending. If ListViewItemSorter is not a ListViewColumnSorter, the cast gives null
            // and the property access below throws.
            ListView lv = sender as ListView;
            // 如果单击当前已经排序的列标题，就改变排序方式
            if (e.Column == (lv.ListViewItemSorter as ListViewColumnSorter).SortColumn)
            {
                if ((lv.ListViewItemSorter as ListViewColumnSorter).Order == SortOrder.Ascending)  // 如现在的排序是升序
                {
                    (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Descending;   // 改变排序方式为降序
                }
                else
                {
                    (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
                }
            }
            // 否则，设置排序列，默认为正序排序
            else
            {
                // 设置列排序
                (lv.ListViewItemSorter as ListViewColumnSorter).SortColumn = e.Column;
                // 设置排序方式为正序
                (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
            }
            // 刷新ListView
            ((ListView)sender).Sort();
        }
    }

    /// <summary>
    /// 重写IComparer,实现基于ListView列标题单击事件的自动排序功能
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;   // 指定按照哪个列排序
        private SortOrder OrderOfSort;  // 指定排序方式
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            // With None, Compare returns 0 for every pair, so Sort gives no particular order until
            // a column is clicked.
            OrderOfSort = SortOrder.None;   // 初始化列为0，排序方式为"不排序"
            ObjectCompare = new CaseInsensitiveComparer();  // 初始化CaseInsensitiveComparer对象
        }

        /// <summary>
        /// 重写IComparer接口
        /// </summary>
        public int Compare(object x, object y)
        {
            ListViewItem lx = (ListViewItem)x;
            ListViewItem ly = (ListViewItem)y;
            // Compares sub-item text case-insensitively, so "abc" and "ABC" tie. Every item must
            // have a sub-item at ColumnToSort, or the indexer throws.
            int compareResult = ObjectCompare.Compare(lx.SubItems[ColumnToSort].Text, ly.SubItems[ColumnToSort].Text);
            // 比较并返回结果
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;   // 如果正序排序，则按比较结果返回
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Negating the result reverses the order: "b" against "a" compares positive and is
                // returned as negative, so "b" sorts first.
                return (-compareResult);   // 如果倒序排序，则返回负的比较结果
            }
            else
            {
                return 0;   // 如果"不排序"，则返回0
            }
        }

        /// <summary>
        /// 获取或设置按照哪一列排序
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// 获取或设置排序方式
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
