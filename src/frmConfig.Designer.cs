namespace 清爽桌面
{
    partial class frmConfig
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cb_hotkey = new System.Windows.Forms.CheckBox();
            this.Btn_Base_Save = new System.Windows.Forms.Button();
            this.Btn_Base_DefaultSetting = new System.Windows.Forms.Button();
            this.cbox_Hotkey = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.hsb_Opacity = new System.Windows.Forms.HScrollBar();
            this.cb_Opacity = new System.Windows.Forms.CheckBox();
            this.cb_startup = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.plugin_GetMore = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plugin_DeleteIt = new System.Windows.Forms.Button();
            this.plugin_Context = new System.Windows.Forms.WebBrowser();
            this.lb_plugin = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Restore_Config = new System.Windows.Forms.Button();
            this.btn_Restore_Data = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_Init_Config = new System.Windows.Forms.Button();
            this.btn_Init_Data = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Backup_Config = new System.Windows.Forms.Button();
            this.btn_Backup_Data = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip_Ball = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(383, 289);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cb_hotkey);
            this.tabPage1.Controls.Add(this.Btn_Base_Save);
            this.tabPage1.Controls.Add(this.Btn_Base_DefaultSetting);
            this.tabPage1.Controls.Add(this.cbox_Hotkey);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.hsb_Opacity);
            this.tabPage1.Controls.Add(this.cb_Opacity);
            this.tabPage1.Controls.Add(this.cb_startup);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(375, 264);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cb_hotkey
            // 
            this.cb_hotkey.AutoSize = true;
            this.cb_hotkey.Location = new System.Drawing.Point(28, 122);
            this.cb_hotkey.Name = "cb_hotkey";
            this.cb_hotkey.Size = new System.Drawing.Size(156, 16);
            this.cb_hotkey.TabIndex = 6;
            this.cb_hotkey.Text = "使用系统热键唤出主窗体";
            this.toolTip_Ball.SetToolTip(this.cb_hotkey, "程序在后台安静运行时，只要您在任何时候按下设定的键盘按键，即可显示主窗体");
            this.cb_hotkey.UseVisualStyleBackColor = true;
            this.cb_hotkey.CheckedChanged += new System.EventHandler(this.cb_hotkey_CheckedChanged);
            // 
            // Btn_Base_Save
            // 
            this.Btn_Base_Save.Location = new System.Drawing.Point(271, 231);
            this.Btn_Base_Save.Name = "Btn_Base_Save";
            this.Btn_Base_Save.Size = new System.Drawing.Size(75, 23);
            this.Btn_Base_Save.TabIndex = 4;
            this.Btn_Base_Save.Text = "保存设置";
            this.Btn_Base_Save.UseVisualStyleBackColor = true;
            this.Btn_Base_Save.Click += new System.EventHandler(this.Btn_Base_Save_Click);
            // 
            // Btn_Base_DefaultSetting
            // 
            this.Btn_Base_DefaultSetting.Location = new System.Drawing.Point(28, 231);
            this.Btn_Base_DefaultSetting.Name = "Btn_Base_DefaultSetting";
            this.Btn_Base_DefaultSetting.Size = new System.Drawing.Size(75, 23);
            this.Btn_Base_DefaultSetting.TabIndex = 4;
            this.Btn_Base_DefaultSetting.Text = "默认值";
            this.toolTip_Ball.SetToolTip(this.Btn_Base_DefaultSetting, "自动将所有选项，调整为软件默认的推荐方案。\r\n进行该操作后，你需要点击[保存设置]才会生效；如果不保存设置，直接关闭该窗体即可。");
            this.Btn_Base_DefaultSetting.UseVisualStyleBackColor = true;
            this.Btn_Base_DefaultSetting.Click += new System.EventHandler(this.Btn_Base_DefaultSetting_Click);
            // 
            // cbox_Hotkey
            // 
            this.cbox_Hotkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbox_Hotkey.FormattingEnabled = true;
            this.cbox_Hotkey.Items.AddRange(new object[] {
            "Ctrl + Tab",
            "Ctrl + Alt + F12"});
            this.cbox_Hotkey.Location = new System.Drawing.Point(50, 146);
            this.cbox_Hotkey.Name = "cbox_Hotkey";
            this.cbox_Hotkey.Size = new System.Drawing.Size(140, 20);
            this.cbox_Hotkey.TabIndex = 3;
            this.toolTip_Ball.SetToolTip(this.cbox_Hotkey, "在下面的列表中选择您满意的按键组合方案。\r\n\r\n* 提示：以下按键为键盘的组合键。\r\n例如\"Ctrl+Tab\"方案，您只要按紧Ctrl键然后再按下Tab键。");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "透明度";
            // 
            // hsb_Opacity
            // 
            this.hsb_Opacity.Location = new System.Drawing.Point(105, 81);
            this.hsb_Opacity.Minimum = 20;
            this.hsb_Opacity.Name = "hsb_Opacity";
            this.hsb_Opacity.Size = new System.Drawing.Size(241, 16);
            this.hsb_Opacity.TabIndex = 1;
            this.hsb_Opacity.Value = 20;
            this.hsb_Opacity.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            this.hsb_Opacity.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // cb_Opacity
            // 
            this.cb_Opacity.AutoSize = true;
            this.cb_Opacity.Location = new System.Drawing.Point(28, 59);
            this.cb_Opacity.Name = "cb_Opacity";
            this.cb_Opacity.Size = new System.Drawing.Size(96, 16);
            this.cb_Opacity.TabIndex = 0;
            this.cb_Opacity.Text = "使用透明效果";
            this.toolTip_Ball.SetToolTip(this.cb_Opacity, "使主窗体呈现半透明效果");
            this.cb_Opacity.UseVisualStyleBackColor = true;
            this.cb_Opacity.CheckedChanged += new System.EventHandler(this.cb_Opacity_CheckedChanged);
            // 
            // cb_startup
            // 
            this.cb_startup.AutoSize = true;
            this.cb_startup.Location = new System.Drawing.Point(28, 21);
            this.cb_startup.Name = "cb_startup";
            this.cb_startup.Size = new System.Drawing.Size(108, 16);
            this.cb_startup.TabIndex = 0;
            this.cb_startup.Text = "软件随系统启动";
            this.toolTip_Ball.SetToolTip(this.cb_startup, "启动系统时，自动在后台运行《清爽桌面》");
            this.cb_startup.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.plugin_GetMore);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.lb_plugin);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(375, 264);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "插件管理";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // plugin_GetMore
            // 
            this.plugin_GetMore.AutoSize = true;
            this.plugin_GetMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plugin_GetMore.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plugin_GetMore.ForeColor = System.Drawing.Color.DodgerBlue;
            this.plugin_GetMore.Location = new System.Drawing.Point(211, 243);
            this.plugin_GetMore.Name = "plugin_GetMore";
            this.plugin_GetMore.Size = new System.Drawing.Size(101, 12);
            this.plugin_GetMore.TabIndex = 2;
            this.plugin_GetMore.Text = "点击下载更多插件";
            this.plugin_GetMore.Click += new System.EventHandler(this.plugin_GetMore_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.plugin_DeleteIt);
            this.panel1.Controls.Add(this.plugin_Context);
            this.panel1.Location = new System.Drawing.Point(152, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(213, 220);
            this.panel1.TabIndex = 1;
            // 
            // plugin_DeleteIt
            // 
            this.plugin_DeleteIt.Enabled = false;
            this.plugin_DeleteIt.Location = new System.Drawing.Point(125, 190);
            this.plugin_DeleteIt.Name = "plugin_DeleteIt";
            this.plugin_DeleteIt.Size = new System.Drawing.Size(75, 23);
            this.plugin_DeleteIt.TabIndex = 1;
            this.plugin_DeleteIt.Text = "卸载";
            this.plugin_DeleteIt.UseVisualStyleBackColor = true;
            this.plugin_DeleteIt.Click += new System.EventHandler(this.plugin_DeleteIt_Click);
            // 
            // plugin_Context
            // 
            this.plugin_Context.AllowWebBrowserDrop = false;
            this.plugin_Context.CausesValidation = false;
            this.plugin_Context.IsWebBrowserContextMenuEnabled = false;
            this.plugin_Context.Location = new System.Drawing.Point(2, 3);
            this.plugin_Context.MinimumSize = new System.Drawing.Size(20, 20);
            this.plugin_Context.Name = "plugin_Context";
            this.plugin_Context.Size = new System.Drawing.Size(211, 181);
            this.plugin_Context.TabIndex = 0;
            this.plugin_Context.WebBrowserShortcutsEnabled = false;
            // 
            // lb_plugin
            // 
            this.lb_plugin.BackColor = System.Drawing.Color.White;
            this.lb_plugin.FormattingEnabled = true;
            this.lb_plugin.ItemHeight = 12;
            this.lb_plugin.Location = new System.Drawing.Point(12, 10);
            this.lb_plugin.Name = "lb_plugin";
            this.lb_plugin.ScrollAlwaysVisible = true;
            this.lb_plugin.Size = new System.Drawing.Size(133, 244);
            this.lb_plugin.TabIndex = 0;
            this.toolTip_Ball.SetToolTip(this.lb_plugin, "从下面列表中选择插件后，您可以在右边看到该插件的相关信息并执行操作。");
            this.lb_plugin.SelectedIndexChanged += new System.EventHandler(this.lb_plugin_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(375, 264);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "备份还原";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btn_Restore_Config);
            this.groupBox2.Controls.Add(this.btn_Restore_Data);
            this.groupBox2.Location = new System.Drawing.Point(16, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 70);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "还原";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(45, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(209, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "从备份中还原软件数据或者软件设置。";
            // 
            // btn_Restore_Config
            // 
            this.btn_Restore_Config.Location = new System.Drawing.Point(185, 43);
            this.btn_Restore_Config.Name = "btn_Restore_Config";
            this.btn_Restore_Config.Size = new System.Drawing.Size(107, 21);
            this.btn_Restore_Config.TabIndex = 2;
            this.btn_Restore_Config.Text = "还原软件设置";
            this.toolTip_Ball.SetToolTip(this.btn_Restore_Config, "* 软件设置是您使用软件过程中，软件透明度、全局系统热键等一些设置信息。\r\n\r\n@ 从您之前备份到地方，还原到您之前的使用习惯。");
            this.btn_Restore_Config.UseVisualStyleBackColor = true;
            this.btn_Restore_Config.Click += new System.EventHandler(this.btn_Restore_Config_Click);
            // 
            // btn_Restore_Data
            // 
            this.btn_Restore_Data.Location = new System.Drawing.Point(47, 43);
            this.btn_Restore_Data.Name = "btn_Restore_Data";
            this.btn_Restore_Data.Size = new System.Drawing.Size(107, 21);
            this.btn_Restore_Data.TabIndex = 2;
            this.btn_Restore_Data.Text = "还原软件数据";
            this.toolTip_Ball.SetToolTip(this.btn_Restore_Data, "* 软件数据是您使用软件过程中，[执行图标]的分组信息、排列信息，以及[文件柜]的分类信息等。\r\n\r\n@ 从您之前备份到地方，还原到您之前的使用习惯。");
            this.btn_Restore_Data.UseVisualStyleBackColor = true;
            this.btn_Restore_Data.Click += new System.EventHandler(this.btn_Restore_Data_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.btn_Init_Config);
            this.groupBox3.Controls.Add(this.btn_Init_Data);
            this.groupBox3.Location = new System.Drawing.Point(14, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(343, 76);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "初始化";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(305, 27);
            this.label6.TabIndex = 3;
            this.label6.Text = "当软件运行出现异常，而又没有合适的备份可以还原时，建议进行下面的操作，将软件恢复到初始化状态。";
            // 
            // btn_Init_Config
            // 
            this.btn_Init_Config.Location = new System.Drawing.Point(187, 49);
            this.btn_Init_Config.Name = "btn_Init_Config";
            this.btn_Init_Config.Size = new System.Drawing.Size(107, 21);
            this.btn_Init_Config.TabIndex = 2;
            this.btn_Init_Config.Text = "初始化软件设置";
            this.toolTip_Ball.SetToolTip(this.btn_Init_Config, "软件将使用最初的[软件设置]内容来还原软件。\r\n通过执行该操作后，将恢复到软件刚使用时的状态。");
            this.btn_Init_Config.UseVisualStyleBackColor = true;
            this.btn_Init_Config.Click += new System.EventHandler(this.btn_Init_Config_Click);
            // 
            // btn_Init_Data
            // 
            this.btn_Init_Data.Location = new System.Drawing.Point(49, 49);
            this.btn_Init_Data.Name = "btn_Init_Data";
            this.btn_Init_Data.Size = new System.Drawing.Size(107, 21);
            this.btn_Init_Data.TabIndex = 2;
            this.btn_Init_Data.Text = "初始化软件数据";
            this.toolTip_Ball.SetToolTip(this.btn_Init_Data, "软件将使用最初的[软件数据]内容来还原软件。\r\n通过执行该操作后，将恢复到软件刚使用时的状态。");
            this.btn_Init_Data.UseVisualStyleBackColor = true;
            this.btn_Init_Data.Click += new System.EventHandler(this.btn_Init_Data_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btn_Backup_Config);
            this.groupBox1.Controls.Add(this.btn_Backup_Data);
            this.groupBox1.Location = new System.Drawing.Point(14, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 70);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "备份";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "将软件数据或者软件设置备份到一个地方。";
            // 
            // btn_Backup_Config
            // 
            this.btn_Backup_Config.Location = new System.Drawing.Point(187, 43);
            this.btn_Backup_Config.Name = "btn_Backup_Config";
            this.btn_Backup_Config.Size = new System.Drawing.Size(107, 21);
            this.btn_Backup_Config.TabIndex = 2;
            this.btn_Backup_Config.Text = "备份软件设置";
            this.toolTip_Ball.SetToolTip(this.btn_Backup_Config, "* 软件设置是您使用软件过程中，软件透明度、全局系统热键等一些设置信息。\r\n\r\n@ 将这些软件设置备份到一个地方，日后可以方便地还原到您之前的使用习惯。");
            this.btn_Backup_Config.UseVisualStyleBackColor = true;
            this.btn_Backup_Config.Click += new System.EventHandler(this.btn_Backup_Config_Click);
            // 
            // btn_Backup_Data
            // 
            this.btn_Backup_Data.Location = new System.Drawing.Point(49, 43);
            this.btn_Backup_Data.Name = "btn_Backup_Data";
            this.btn_Backup_Data.Size = new System.Drawing.Size(107, 21);
            this.btn_Backup_Data.TabIndex = 2;
            this.btn_Backup_Data.Text = "备份软件数据";
            this.toolTip_Ball.SetToolTip(this.btn_Backup_Data, "* 软件数据是您使用软件过程中，[执行图标]的分组信息、排列信息，以及[文件柜]的分类信息等。\r\n\r\n@ 将这些您精心调整好的软件数据备份到一个地方，日后可以方便地还原到您之前的使用习惯。");
            this.btn_Backup_Data.UseVisualStyleBackColor = true;
            this.btn_Backup_Data.Click += new System.EventHandler(this.btn_Backup_Data_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.lbl_version);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(375, 264);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "关于";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(350, 77);
            this.label3.TabIndex = 1;
            this.label3.Text = "　　o(∩_∩)o　感谢您使用《清爽桌面》。\r\n　　本软件为免费软件。\r\n　　如果您喜欢这个软件，请将它也介绍给您的朋友们使用。";
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_version.Location = new System.Drawing.Point(176, 95);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(59, 12);
            this.lbl_version.TabIndex = 1;
            this.lbl_version.Text = "Version: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(149, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(213, 33);
            this.label2.TabIndex = 1;
            this.label2.Text = "《清爽桌面》";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(14, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // toolTip_Ball
            // 
            this.toolTip_Ball.AutoPopDelay = 15000;
            this.toolTip_Ball.InitialDelay = 500;
            this.toolTip_Ball.IsBalloon = true;
            this.toolTip_Ball.ReshowDelay = 100;
            this.toolTip_Ball.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip_Ball.ToolTipTitle = "提示";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "BD_Data.dat";
            this.openFileDialog1.Title = "选择一个备份文件";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "BD_Data.dat";
            this.saveFileDialog1.Title = "选择备份文件的保存路径";
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 313);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfig_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.HScrollBar hsb_Opacity;
        private System.Windows.Forms.CheckBox cb_Opacity;
        private System.Windows.Forms.CheckBox cb_startup;
        private System.Windows.Forms.ComboBox cbox_Hotkey;
        private System.Windows.Forms.Button Btn_Base_Save;
        private System.Windows.Forms.Button Btn_Base_DefaultSetting;
        private System.Windows.Forms.CheckBox cb_hotkey;
        private System.Windows.Forms.ToolTip toolTip_Ball;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button plugin_DeleteIt;
        private System.Windows.Forms.WebBrowser plugin_Context;
        private System.Windows.Forms.ListBox lb_plugin;
        private System.Windows.Forms.Label plugin_GetMore;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Restore_Data;
        private System.Windows.Forms.Button btn_Backup_Data;
        private System.Windows.Forms.Button btn_Backup_Config;
        private System.Windows.Forms.Button btn_Restore_Config;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_Init_Config;
        private System.Windows.Forms.Button btn_Init_Data;
        private System.Windows.Forms.Label label4;
    }
}
