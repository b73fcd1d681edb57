namespace 清爽桌面
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabFileManage = new System.Windows.Forms.TabControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_FM_Backup = new System.Windows.Forms.Button();
            this.btn_FM_Fresh = new System.Windows.Forms.Button();
            this.btn_FM_manageSorts = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lv_Exec_Dirs = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lv_Exec_Other = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lv_Exec_Sys = new System.Windows.Forms.ListView();
            this.toolTip_normal = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btn_Menus_main = new System.Windows.Forms.Button();
            this.btn_Menus_plugin = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cMenu_plugin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.启动插件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理插件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.后台ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理桌面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏桌面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon_frmMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.cMenu_notifuIcon_frmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_Icons_Space = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.增加文件执行图标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加目录执行图标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DirBrowserDialog_Icons = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog_Icons = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cMenu_plugin.SuspendLayout();
            this.cMenu_main.SuspendLayout();
            this.cMenu_notifuIcon_frmMain.SuspendLayout();
            this.cMenu_Icons_Space.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFileManage
            // 
            this.tabFileManage.Location = new System.Drawing.Point(16, 41);
            this.tabFileManage.Name = "tabFileManage";
            this.tabFileManage.SelectedIndex = 0;
            this.tabFileManage.Size = new System.Drawing.Size(339, 362);
            this.tabFileManage.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btn_FM_Backup);
            this.groupBox1.Controls.Add(this.btn_FM_Fresh);
            this.groupBox1.Controls.Add(this.btn_FM_manageSorts);
            this.groupBox1.Controls.Add(this.tabFileManage);
            this.groupBox1.Location = new System.Drawing.Point(518, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(374, 416);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件柜";
            this.toolTip_normal.SetToolTip(this.groupBox1, "双击列表内的图标将执行默认操作；右键图标将弹出菜单以执行更多操作。");
            // 
            // btn_FM_Backup
            // 
            this.btn_FM_Backup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_FM_Backup.BackgroundImage")));
            this.btn_FM_Backup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_FM_Backup.Image = ((System.Drawing.Image)(resources.GetObject("btn_FM_Backup.Image")));
            this.btn_FM_Backup.Location = new System.Drawing.Point(328, 14);
            this.btn_FM_Backup.Name = "btn_FM_Backup";
            this.btn_FM_Backup.Size = new System.Drawing.Size(24, 24);
            this.btn_FM_Backup.TabIndex = 4;
            this.toolTip_normal.SetToolTip(this.btn_FM_Backup, "备份文件");
            this.btn_FM_Backup.UseVisualStyleBackColor = true;
            this.btn_FM_Backup.Click += new System.EventHandler(this.btn_FM_Backup_Click);
            // 
            // btn_FM_Fresh
            // 
            this.btn_FM_Fresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_FM_Fresh.BackgroundImage")));
            this.btn_FM_Fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_FM_Fresh.Image = ((System.Drawing.Image)(resources.GetObject("btn_FM_Fresh.Image")));
            this.btn_FM_Fresh.Location = new System.Drawing.Point(266, 14);
            this.btn_FM_Fresh.Name = "btn_FM_Fresh";
            this.btn_FM_Fresh.Size = new System.Drawing.Size(24, 24);
            this.btn_FM_Fresh.TabIndex = 4;
            this.toolTip_normal.SetToolTip(this.btn_FM_Fresh, "刷新文件柜");
            this.btn_FM_Fresh.UseVisualStyleBackColor = true;
            this.btn_FM_Fresh.Click += new System.EventHandler(this.btn_FM_Fresh_Click);
            // 
            // btn_FM_manageSorts
            // 
            this.btn_FM_manageSorts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_FM_manageSorts.BackgroundImage")));
            this.btn_FM_manageSorts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_FM_manageSorts.Location = new System.Drawing.Point(297, 14);
            this.btn_FM_manageSorts.Name = "btn_FM_manageSorts";
            this.btn_FM_manageSorts.Size = new System.Drawing.Size(24, 24);
            this.btn_FM_manageSorts.TabIndex = 4;
            this.toolTip_normal.SetToolTip(this.btn_FM_manageSorts, "管理分类");
            this.btn_FM_manageSorts.UseVisualStyleBackColor = true;
            this.btn_FM_manageSorts.Click += new System.EventHandler(this.btn_FM_manageSorts_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lv_Exec_Sys);
            this.groupBox2.Location = new System.Drawing.Point(12, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 416);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "执行图标";
            this.toolTip_normal.SetToolTip(this.groupBox2, "双击列表内的图标将执行默认操作；右键图标将弹出菜单以执行更多操作。");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Location = new System.Drawing.Point(6, 92);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(447, 311);
            this.panel2.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1MinSize = 50;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(447, 311);
            this.splitContainer1.SplitterDistance = 74;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.941432F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 93.05857F));
            this.tableLayoutPanel1.Controls.Add(this.lv_Exec_Dirs, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(447, 74);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lv_Exec_Dirs
            // 
            this.lv_Exec_Dirs.AllowDrop = true;
            this.lv_Exec_Dirs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Exec_Dirs.LabelEdit = true;
            this.lv_Exec_Dirs.Location = new System.Drawing.Point(34, 3);
            this.lv_Exec_Dirs.Name = "lv_Exec_Dirs";
            this.lv_Exec_Dirs.Size = new System.Drawing.Size(410, 68);
            this.lv_Exec_Dirs.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Exec_Dirs.TabIndex = 1;
            this.lv_Exec_Dirs.UseCompatibleStateImageBehavior = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "目\r\n录";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.941432F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 93.05857F));
            this.tableLayoutPanel2.Controls.Add(this.lv_Exec_Other, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(447, 227);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lv_Exec_Other
            // 
            this.lv_Exec_Other.AllowDrop = true;
            this.lv_Exec_Other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Exec_Other.LabelEdit = true;
            this.lv_Exec_Other.Location = new System.Drawing.Point(34, 3);
            this.lv_Exec_Other.Name = "lv_Exec_Other";
            this.lv_Exec_Other.ShowItemToolTips = true;
            this.lv_Exec_Other.Size = new System.Drawing.Size(410, 221);
            this.lv_Exec_Other.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Exec_Other.TabIndex = 0;
            this.lv_Exec_Other.UseCompatibleStateImageBehavior = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 60);
            this.label3.TabIndex = 2;
            this.label3.Text = "快\r\n捷\r\n方\r\n式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(8, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 30);
            this.label1.TabIndex = 2;
            this.label1.Text = "系\r\n统";
            // 
            // lv_Exec_Sys
            // 
            this.lv_Exec_Sys.AllowDrop = true;
            this.lv_Exec_Sys.LabelEdit = true;
            this.lv_Exec_Sys.Location = new System.Drawing.Point(35, 22);
            this.lv_Exec_Sys.MultiSelect = false;
            this.lv_Exec_Sys.Name = "lv_Exec_Sys";
            this.lv_Exec_Sys.Size = new System.Drawing.Size(418, 58);
            this.lv_Exec_Sys.TabIndex = 1;
            this.lv_Exec_Sys.UseCompatibleStateImageBehavior = false;
            // 
            // toolTip_normal
            // 
            this.toolTip_normal.AutoPopDelay = 10000;
            this.toolTip_normal.InitialDelay = 500;
            this.toolTip_normal.ReshowDelay = 100;
            this.toolTip_normal.ShowAlways = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(564, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(295, 48);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.toolTip_normal.SetToolTip(this.pictureBox2, "访问《清爽桌面》的官方页面");
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // btn_Menus_main
            // 
            this.btn_Menus_main.Location = new System.Drawing.Point(46, 14);
            this.btn_Menus_main.Name = "btn_Menus_main";
            this.btn_Menus_main.Size = new System.Drawing.Size(75, 29);
            this.btn_Menus_main.TabIndex = 4;
            this.btn_Menus_main.Text = "主菜单";
            this.btn_Menus_main.UseVisualStyleBackColor = true;
            this.btn_Menus_main.Click += new System.EventHandler(this.btn_Menus_main_Click);
            // 
            // btn_Menus_plugin
            // 
            this.btn_Menus_plugin.Location = new System.Drawing.Point(152, 14);
            this.btn_Menus_plugin.Name = "btn_Menus_plugin";
            this.btn_Menus_plugin.Size = new System.Drawing.Size(75, 29);
            this.btn_Menus_plugin.TabIndex = 4;
            this.btn_Menus_plugin.Text = "插件菜单";
            this.btn_Menus_plugin.UseVisualStyleBackColor = true;
            this.btn_Menus_plugin.Click += new System.EventHandler(this.btn_Menus_plugin_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btn_Menus_plugin);
            this.panel1.Controls.Add(this.btn_Menus_main);
            this.panel1.Location = new System.Drawing.Point(12, 437);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 52);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveThisForm);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(500, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveThisForm);
            // 
            // cMenu_plugin
            // 
            this.cMenu_plugin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.启动插件ToolStripMenuItem,
            this.管理插件ToolStripMenuItem});
            this.cMenu_plugin.Name = "cMenu_plugin";
            this.cMenu_plugin.Size = new System.Drawing.Size(119, 48);
            this.cMenu_plugin.Opened += new System.EventHandler(this.cMenu_plugin_Opened);
            this.cMenu_plugin.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cMenu_plugin_Closed);
            this.cMenu_plugin.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_plugin_Opening);
            // 
            // 启动插件ToolStripMenuItem
            // 
            this.启动插件ToolStripMenuItem.Name = "启动插件ToolStripMenuItem";
            this.启动插件ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.启动插件ToolStripMenuItem.Text = "启动插件";
            // 
            // 管理插件ToolStripMenuItem
            // 
            this.管理插件ToolStripMenuItem.Name = "管理插件ToolStripMenuItem";
            this.管理插件ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.管理插件ToolStripMenuItem.Text = "管理插件";
            this.管理插件ToolStripMenuItem.Click += new System.EventHandler(this.管理插件ToolStripMenuItem_Click);
            // 
            // cMenu_main
            // 
            this.cMenu_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.后台ToolStripMenuItem,
            this.管理桌面ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.帮助ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.隐藏桌面ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.退出ToolStripMenuItem});
            this.cMenu_main.Name = "cMenu_main";
            this.cMenu_main.Size = new System.Drawing.Size(143, 154);
            this.cMenu_main.Opened += new System.EventHandler(this.cMenu_main_Opened);
            this.cMenu_main.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cMenu_main_Closed);
            this.cMenu_main.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_main_Opening);
            // 
            // 后台ToolStripMenuItem
            // 
            this.后台ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.后台ToolStripMenuItem.Name = "后台ToolStripMenuItem";
            this.后台ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.后台ToolStripMenuItem.Text = "隐藏软件";
            this.后台ToolStripMenuItem.Click += new System.EventHandler(this.后台ToolStripMenuItem_Click);
            // 
            // 管理桌面ToolStripMenuItem
            // 
            this.管理桌面ToolStripMenuItem.Name = "管理桌面ToolStripMenuItem";
            this.管理桌面ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.管理桌面ToolStripMenuItem.Text = "管理桌面";
            this.管理桌面ToolStripMenuItem.Click += new System.EventHandler(this.管理桌面ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(139, 6);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(139, 6);
            // 
            // 隐藏桌面ToolStripMenuItem
            // 
            this.隐藏桌面ToolStripMenuItem.Name = "隐藏桌面ToolStripMenuItem";
            this.隐藏桌面ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.隐藏桌面ToolStripMenuItem.Text = "是否隐藏桌面";
            this.隐藏桌面ToolStripMenuItem.Click += new System.EventHandler(this.隐藏桌面ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.设置ToolStripMenuItem.Text = "设置";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.设置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // notifyIcon_frmMain
            // 
            this.notifyIcon_frmMain.BalloonTipText = "清爽桌面";
            this.notifyIcon_frmMain.ContextMenuStrip = this.cMenu_notifuIcon_frmMain;
            this.notifyIcon_frmMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon_frmMain.Icon")));
            this.notifyIcon_frmMain.Visible = true;
            this.notifyIcon_frmMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_frmMain_MouseDoubleClick);
            // 
            // cMenu_notifuIcon_frmMain
            // 
            this.cMenu_notifuIcon_frmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示ToolStripMenuItem,
            this.退出ToolStripMenuItem1});
            this.cMenu_notifuIcon_frmMain.Name = "cMenu_notifuIcon_frmMain";
            this.cMenu_notifuIcon_frmMain.Size = new System.Drawing.Size(97, 48);
            // 
            // 显示ToolStripMenuItem
            // 
            this.显示ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.显示ToolStripMenuItem.Name = "显示ToolStripMenuItem";
            this.显示ToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.显示ToolStripMenuItem.Text = "显示";
            this.显示ToolStripMenuItem.Click += new System.EventHandler(this.显示ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(96, 22);
            this.退出ToolStripMenuItem1.Text = "退出";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem1_Click);
            // 
            // cMenu_Icons_Space
            // 
            this.cMenu_Icons_Space.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.增加文件执行图标ToolStripMenuItem,
            this.增加目录执行图标ToolStripMenuItem});
            this.cMenu_Icons_Space.Name = "cMenu_Icons_Space";
            this.cMenu_Icons_Space.ShowImageMargin = false;
            this.cMenu_Icons_Space.Size = new System.Drawing.Size(154, 48);
            // 
            // 增加文件执行图标ToolStripMenuItem
            // 
            this.增加文件执行图标ToolStripMenuItem.Name = "增加文件执行图标ToolStripMenuItem";
            this.增加文件执行图标ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.增加文件执行图标ToolStripMenuItem.Text = "增加[文件]执行图标";
            this.增加文件执行图标ToolStripMenuItem.Click += new System.EventHandler(this.增加文件执行图标ToolStripMenuItem_Click);
            // 
            // 增加目录执行图标ToolStripMenuItem
            // 
            this.增加目录执行图标ToolStripMenuItem.Name = "增加目录执行图标ToolStripMenuItem";
            this.增加目录执行图标ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.增加目录执行图标ToolStripMenuItem.Text = "增加[目录]执行图标";
            this.增加目录执行图标ToolStripMenuItem.Click += new System.EventHandler(this.增加目录执行图标ToolStripMenuItem_Click);
            // 
            // DirBrowserDialog_Icons
            // 
            this.DirBrowserDialog_Icons.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.DirBrowserDialog_Icons.ShowNewFolderButton = false;
            // 
            // openFileDialog_Icons
            // 
            this.openFileDialog_Icons.Filter = "应用程序|*.exe;*.com|所有文件|*.*";
            this.openFileDialog_Icons.Title = "请选择要增加的文件";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 496);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Opacity = 0.85D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "清爽桌面";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cMenu_plugin.ResumeLayout(false);
            this.cMenu_main.ResumeLayout(false);
            this.cMenu_notifuIcon_frmMain.ResumeLayout(false);
            this.cMenu_Icons_Space.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabFileManage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lv_Exec_Other;
        private System.Windows.Forms.ListView lv_Exec_Sys;
        private System.Windows.Forms.Button btn_FM_manageSorts;
        private System.Windows.Forms.ToolTip toolTip_normal;
        private System.Windows.Forms.Button btn_Menus_main;
        private System.Windows.Forms.Button btn_Menus_plugin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ContextMenuStrip cMenu_plugin;
        private System.Windows.Forms.ToolStripMenuItem 启动插件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 管理插件ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cMenu_main;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 隐藏桌面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后台ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.NotifyIcon notifyIcon_frmMain;
        private System.Windows.Forms.ContextMenuStrip cMenu_notifuIcon_frmMain;
        private System.Windows.Forms.ToolStripMenuItem 显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
        private System.Windows.Forms.Button btn_FM_Fresh;
        private System.Windows.Forms.ListView lv_Exec_Dirs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cMenu_Icons_Space;
        private System.Windows.Forms.ToolStripMenuItem 增加文件执行图标ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加目录执行图标ToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog DirBrowserDialog_Icons;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Icons;
        private System.Windows.Forms.ToolStripMenuItem 管理桌面ToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_FM_Backup;
    }
}
