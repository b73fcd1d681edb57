/*
 * Collects a backup request from the user and passes it to the processing window. On load, the
 * checked list is filled with every category. The start button requires a destination and at least
 * one chosen category, either a listed one or the unknown category. It then shows
 * frmBackupFiles_Processing modally with the checked Sorts, the same-name rule and that flag, and
 * closes once the processing window returns.
 */
using System;
using System.Windows.Forms;
using 清爽桌面.ctl_FileManage;
using 清爽桌面.dataClass;

namespace 清爽桌面
{
    /// <summary>
    /// 备份文件窗体类
    /// </summary>
    public partial class frmBackupFiles : Form
    {
        /// <summary>
        /// 同名文件的处理方式
        /// </summary>
        public enum SAMENAME
        {
            /// <summary>
            /// 覆盖同名文件
            /// </summary>
            Replace,
            /// <summary>
            /// 自动重命名
            /// </summary>
            AutoRename
        }

        #region 构造方法
        /// <summary>
        /// 备份文件窗体
        /// </summary>
        public frmBackupFiles()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件方法
        private void frmBackupFiles_Load(object sender, EventArgs e)
        {
            // The items are the Sorts themselves. DisplayMember "Name" shows their names.
            clb_Sorts.Items.AddRange(DataCtl.GetAllFileSorts());
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                txt_Path.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // Trim makes a destination of only spaces count as empty.
            string path = txt_Path.Text.Trim();
            if (path == "")
            {
                MessageBox.Show("请选择备份文件的保存位置。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Checking only the unknown category is enough, so sorts can be an empty array.
            if (clb_Sorts.CheckedItems.Count == 0 && !cb_Unknown.Checked)
            {
                MessageBox.Show("请至少选择一个要备份的分类。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Sorts[] sorts = new Sorts[clb_Sorts.CheckedItems.Count];
            // CopyTo into a Sorts array works because every item in the list is a Sorts.
            clb_Sorts.CheckedItems.CopyTo(sorts, 0);
            // The two radio buttons share one group box, so exactly one is checked, and Replace
            // applies only when AutoRename is not checked.
            SAMENAME samename = rb_AutoRename.Checked ? SAMENAME.AutoRename : SAMENAME.Replace;

            new frmBackupFiles_Processing(sorts, samename, path, cb_Unknown.Checked).ShowDialog();
            // ShowDialog blocks, so this form closes only after the processing window has
            // finished.
            Close();
        }
        #endregion
    }
}
