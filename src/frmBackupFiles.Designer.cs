namespace 清爽桌面
{
    partial class frmBackupFiles
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.clb_Sorts = new System.Windows.Forms.CheckedListBox();
            this.cb_Unknown = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Path = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_AutoRename = new System.Windows.Forms.RadioButton();
            this.rb_Replace = new System.Windows.Forms.RadioButton();
            this.btn_Start = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择要备份的分类：";
            // 
            // clb_Sorts
            // 
            this.clb_Sorts.CheckOnClick = true;
            this.clb_Sorts.DisplayMember = "Name";
            this.clb_Sorts.FormattingEnabled = true;
            this.clb_Sorts.Location = new System.Drawing.Point(14, 27);
            this.clb_Sorts.Name = "clb_Sorts";
            this.clb_Sorts.Size = new System.Drawing.Size(362, 132);
            this.clb_Sorts.TabIndex = 1;
            // 
            // cb_Unknown
            // 
            this.cb_Unknown.AutoSize = true;
            this.cb_Unknown.Location = new System.Drawing.Point(14, 165);
            this.cb_Unknown.Name = "cb_Unknown";
            this.cb_Unknown.Size = new System.Drawing.Size(72, 16);
            this.cb_Unknown.TabIndex = 2;
            this.cb_Unknown.Text = "未知分类";
            this.cb_Unknown.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "备份到：";
            // 
            // txt_Path
            // 
            this.txt_Path.Location = new System.Drawing.Point(14, 211);
            this.txt_Path.Name = "txt_Path";
            this.txt_Path.Size = new System.Drawing.Size(281, 21);
            this.txt_Path.TabIndex = 4;
            // 
            // btn_Browse
            // 
            this.btn_Browse.Location = new System.Drawing.Point(301, 210);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(75, 23);
            this.btn_Browse.TabIndex = 5;
            this.btn_Browse.Text = "浏览...";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_AutoRename);
            this.groupBox1.Controls.Add(this.rb_Replace);
            this.groupBox1.Location = new System.Drawing.Point(14, 240);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 44);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "遇到同名文件时";
            // 
            // rb_AutoRename
            // 
            this.rb_AutoRename.AutoSize = true;
            this.rb_AutoRename.Checked = true;
            this.rb_AutoRename.Location = new System.Drawing.Point(140, 19);
            this.rb_AutoRename.Name = "rb_AutoRename";
            this.rb_AutoRename.Size = new System.Drawing.Size(83, 16);
            this.rb_AutoRename.TabIndex = 1;
            this.rb_AutoRename.TabStop = true;
            this.rb_AutoRename.Text = "自动重命名";
            this.rb_AutoRename.UseVisualStyleBackColor = true;
            // 
            // rb_Replace
            // 
            this.rb_Replace.AutoSize = true;
            this.rb_Replace.Location = new System.Drawing.Point(15, 19);
            this.rb_Replace.Name = "rb_Replace";
            this.rb_Replace.Size = new System.Drawing.Size(95, 16);
            this.rb_Replace.TabIndex = 0;
            this.rb_Replace.Text = "覆盖同名文件";
            this.rb_Replace.UseVisualStyleBackColor = true;
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(301, 256);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 7;
            this.btn_Start.Text = "开始备份";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "选择备份文件的保存位置";
            // 
            // frmBackupFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 296);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.txt_Path);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_Unknown);
            this.Controls.Add(this.clb_Sorts);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备份文件";
            this.Load += new System.EventHandler(this.frmBackupFiles_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clb_Sorts;
        private System.Windows.Forms.CheckBox cb_Unknown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Path;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_AutoRename;
        private System.Windows.Forms.RadioButton rb_Replace;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
