/*
 * Shows a small dialog with no close button while it copies desktop files into one folder per
 * category under a target path. The constructor takes the categories, the same-name policy, the
 * target path and whether uncategorised files are copied. The Shown event then does all the work
 * on the UI thread. Func_Copy puts each category's files into a folder named after that category,
 * with names optionally made unique by DealFileName. A Cancel click sets BreakOff, and the dialog
 * ends by reporting how many files were copied and closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 清爽桌面.ctl_SysRegManage;
using 清爽桌面.ctl_FileManage;
using System.IO;
using 清爽桌面.dataClass;

namespace 清爽桌面
{
    /// <summary>
    /// 备份文件的 酷炫界面 :)  
    /// </summary>
    public class frmBackupFiles_Processing : Form
    {
        /// <summary>
        /// Adds CS_NOCLOSE to the window class so the title-bar close button is disabled, and the
        /// user stops the backup through Cancel instead.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_NOCLOSE = 0x0200;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_NOCLOSE;

                return cp;
            }
        }
        /// <summary>
        /// Set by the Cancel handler and checked once per category, so a click takes effect only
        /// after the current category's files are copied.
        /// </summary>
        bool BreakOff = false;
        long FilesCount = 0;
        frmBackupFiles.SAMENAME SameName;
        string path;
        bool Sort_Unknown;
        dataClass.Sorts[] sorts = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnCancel;

        public frmBackupFiles_Processing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets the state the Shown handler reads. The path gets a trailing
        /// backslash so category folder names can be appended directly.
        /// </summary>
        public frmBackupFiles_Processing(Sorts[] _sorts, frmBackupFiles.SAMENAME _SameName, string _path, bool _Sort_Unknown)
        {
            InitializeComponent();
            sorts = _sorts;
            SameName = _SameName;
            path = _path;
            if (path.Substring(path.Length - 1) != @"\") path += @"\";
            Sort_Unknown = _Sort_Unknown;
            Console.WriteLine(path);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            BreakOff = true;
        }
        private void frmBackupFiles_Processing_Shown(object sender, EventArgs e)
        {
            long fileAmount = 0;
            // Lists every file in the current user's desktop folder, subfolders included, using
            // the folder path stored under Shell Folders in the registry. This one list feeds each
            // category and the pass for uncategorised files.
            string[] files = Directory.GetFiles(ctl_SysRegManage.common.GetValue_String("HKCU", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "desktop"), "*", SearchOption.AllDirectories);
            for (int i = 0; i < sorts.Length; i++)
            {
                // Processes pending messages so a Cancel click can reach btnCancel_Click while the
                // copying runs on the UI thread.
                Application.DoEvents();
                if (BreakOff) { break; }

                // Ext holds the category's extensions separated by semicolons.
                Files[] filearray = ctl_FileManage.LoadFiles.LoadFiles_By_OneSort(files, sorts[i].Ext.Split(';'));
                string dirname = sorts[i].Name;

                for (int j = 0; j < filearray.Length; j++)
                {
                    // A file that fails to copy is skipped and not counted in fileAmount.
                    try
                    {
                        Func_Copy(filearray[j].Location, dirname);
                        fileAmount++;
                    }
                    catch { }
                }
            }

            // A Cancel click during the last category is seen here, and a cancelled backup
            // skips the files of no category too.
            Application.DoEvents();
            if (Sort_Unknown && !BreakOff)
            {
                //不属于以上分类的文件
                Files[] filearray = ctl_FileManage.LoadFiles.getUnknownFiles(files, ctl_FileManage.DataCtl.GetAllFileSorts());
                for (int j = 0; j < filearray.Length; j++)
                {
                    try
                    {
                        Func_Copy(filearray[j].Location, "未知分类");
                        fileAmount++;
                    }
                    catch { }
                }
            }

            Visible = false;
            if (BreakOff)
            {
                MessageBox.Show("您取消了备份操作。\n此次成功备份" + fileAmount + "个文件。", "备份中断", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("备份完毕。\n此次成功备份" + fileAmount + "个文件。", "备份中断", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Close();
        }

        /// <summary>
        /// 模拟备份实际操作
        /// </summary>
        private void Func_Do()
        {
            for (int i = 0; i < sorts.Length; i++)
            {
                if (BreakOff) return;
            }
        }

        /// <summary>
        /// 刷新文字
        /// </summary>
        private void Fresh()
        {
        }

        private string DealFileName(string name, params int[] i)
        {//很难想象这是在更名备份的文件。
            // Recursion stops at the first name that does not exist. Each step appends the
            // incremented counter to the last name tried, so a.txt becomes a_1.txt, then
            // a_1_2.txt, then a_1_2_3.txt.
            if (!File.Exists(name)) return name;

            string path = Path.GetDirectoryName(name);
            if (path.Substring(path.Length - 1) != @"\") path += @"\";
            string FileName = Path.GetFileNameWithoutExtension(name);
            string ext = Path.GetExtension(name);

            return DealFileName(path + FileName + "_" + (++i[0]) + ext, i);
        }

        private void Func_Copy(string source, string dirname)
        {
            string FileName = Path.GetFileName(source);

            if (!Directory.Exists(path + dirname))
            {
                Directory.CreateDirectory(path + dirname);
            }

            string destfile = path + dirname + "\\" + FileName;
            if (SameName == frmBackupFiles.SAMENAME.AutoRename)
            {
                // The 0 becomes a one-element counter array that all the recursive DealFileName
                // calls share.
                destfile = DealFileName(destfile, 0);
            }
            Console.WriteLine(FileName);
            // With any other SameName choice, an existing file of the same name is overwritten.
            // Exceptions reach the caller, which skips the file.
            File.Copy(source, destfile, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblShow = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(29, 13);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(167, 12);
            this.lblShow.TabIndex = 0;
            this.lblShow.Text = "正在备份文件，请耐心等待...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(30, 37);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(226, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(102, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmBackupFiles_Processing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 101);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupFiles_Processing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备份文件";
            this.Shown += new System.EventHandler(this.frmBackupFiles_Processing_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
