/*
 * Lets the user list, add, rename, change the extensions of and delete file categories, each a
 * name with a semicolon-separated extension list, all stored through DataCtl. Loading the form,
 * the 查看全部 button and every successful change rebuild the list from DataCtl.GetAllFileSorts() and
 * empty both text fields. Selecting a row copies its name and extensions into the fields, and 修改
 * and 删除 act on the Sorts kept in that row. Field input is trimmed or cleaned by DataCtl.DealExt
 * before CheckInput rejects an empty name or extension list.
 */
using System;
using System.Windows.Forms;
using 清爽桌面.ctl_FileManage;
using 清爽桌面.dataClass;

namespace 清爽桌面
{
    /// <summary>
    /// 文件分类管理窗体类
    /// </summary>
    public partial class frmFileSortManage : Form
    {
        #region 构造方法
        /// <summary>
        /// 文件分类管理窗体
        /// </summary>
        public frmFileSortManage()
        {
            InitializeComponent();
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 从数据文件重新载入分类列表
        /// </summary>
        private void LoadSorts()
        {
            // The list is emptied before refilling, so repeated reloads never duplicate rows, and
            // the fields are cleared so that after a successful change the inputs start empty.
            lv_Sorts.Items.Clear();
            txt_Name.Text = "";
            txt_Ext.Text = "";
            Sorts[] sorts = DataCtl.GetAllFileSorts();
            for (int i = 0; i < sorts.Length; i++)
            {
                // Each row keeps its Sorts in Tag. Modify and Delete use the name read here as the
                // old name.
                ListViewItem item = new ListViewItem(new string[] { sorts[i].Name, sorts[i].Ext });
                item.Tag = sorts[i];
                lv_Sorts.Items.Add(item);
            }
        }

        /// <summary>
        /// 列表中选中的分类，没有选中时为 null
        /// </summary>
        private Sorts SelectedSort()
        {
            // MultiSelect is off in the designer, so at most one item can be selected and index 0
            // is that item.
            if (lv_Sorts.SelectedItems.Count == 0) return null;
            return (Sorts)lv_Sorts.SelectedItems[0].Tag;
        }

        /// <summary>
        /// 检查输入的名称和后缀名，不合格时提示并返回 false
        /// </summary>
        private bool CheckInput(string name, string ext)
        {
            // Callers pass the name already trimmed and the extensions already cleaned, so
            // whitespace-only input counts as empty here; the name is checked first, so only one
            // message appears when both fields are empty.
            if (name == "")
            {
                MessageBox.Show("请输入分类名称。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (ext == "")
            {
                MessageBox.Show("请输入后缀名，多个后缀名之间用\";\"隔开，例如：jpg;png", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion

        #region 事件方法
        private void frmFileSortManage_Load(object sender, EventArgs e)
        {
            LoadSorts();
        }

        private void lv_Sorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves the fields as they are, so they can still be used
            // for 添加.
            Sorts select = SelectedSort();
            if (select == null) return;
            txt_Name.Text = select.Name;
            txt_Ext.Text = select.Ext;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // GetAllFileSorts trims the id it reads, so the name is stored trimmed to stay
            // findable by Modify and Delete.
            string name = txt_Name.Text.Trim();
            // DealExt can reduce text with no usable letters, such as " ., *;", to "", which
            // CheckInput below then rejects.
            string ext = DataCtl.DealExt(txt_Ext.Text);
            if (!CheckInput(name, ext)) return;

            if (DataCtl.Add(name, ext))
                LoadSorts();
            else
                MessageBox.Show("抱歉，添加分类失败。", "失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btn_Modify_Click(object sender, EventArgs e)
        {
            Sorts select = SelectedSort();
            if (select == null)
            {
                MessageBox.Show("请先在列表中选择要修改的分类。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = txt_Name.Text.Trim();
            string ext = DataCtl.DealExt(txt_Ext.Text);
            if (!CheckInput(name, ext)) return;

            // select.Name is the name as it was loaded into the row, so the stored entry is found
            // even after txt_Name has been edited.
            bool result;
            // With unchanged extensions only the id is rewritten and the Ext elements are kept.
            if (ext == select.Ext)
                result = DataCtl.ModifySortName(select.Name, name);
            else
                result = DataCtl.Modify(select.Name, name, ext);

            if (result)
                LoadSorts();
            else
                MessageBox.Show("抱歉，修改分类失败。", "失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            Sorts select = SelectedSort();
            if (select == null)
            {
                MessageBox.Show("请先在列表中选择要删除的分类。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The data changes only on Yes; any other answer leaves it untouched.
            if (MessageBox.Show("您确定要删除分类“" + select.Name + "”吗？", "请确认",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (DataCtl.Delete(select.Name))
                    LoadSorts();
                else
                    MessageBox.Show("抱歉，删除分类失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloading also drops the current selection and empties both fields.
        /// </summary>
        private void btn_ShowAll_Click(object sender, EventArgs e)
        {
            LoadSorts();
        }
        #endregion
    }
}
