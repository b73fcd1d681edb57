/*
 * A settings dialog for the main window. It loads the startup, opacity and hotkey settings from
 * Appsettings into the first tab. It lists plugin assemblies and renders the selected one's
 * details as HTML in a browser control. It can back up, restore or reset both the data file and
 * the config file. Only the constructor taking frmMain stores the parent and fills the base
 * settings; the scroll bar previews opacity on that parent live, and closing the form sets the
 * parent back to frmopacity, which only Save changes.
 */
using System;
using System.Windows.Forms;
using 清爽桌面.ctl_Plugin;
using 清爽桌面.ctl_Common;
using System.Diagnostics;
using System.IO;

namespace 清爽桌面
{
    /// <summary>
    /// 配置窗体类
    /// </summary>
    public partial class frmConfig : Form
    {
        #region 初始化窗体的代码
        /// <summary>
        /// 初始化【基本设置】页面
        /// </summary>
        private void InitPage_Base()
        {
            //自动启动
            bool IsStart = Appsettings.GetStartup();
            // The checkbox mirrors whatever Appsettings.GetStartup reports; nothing is written
            // until Save.
            if (IsStart) cb_startup.Checked = true;
            else cb_startup.Checked = false;

            // The opacity fraction is turned into a whole percent by truncation, e.g. 0.857 gives
            // 85. frmopacity must lie between 0.2 and 1.0 here, because Value must stay within
            // Minimum 20 and the default Maximum 100. Setting Value can raise ValueChanged, which
            // writes Value/100 back to the parent.
            hsb_Opacity.Value = (int)(frmopacity * 100);//透明度

            //主窗体透明
            IsStart = Appsettings.GetConfig("base", "Is_Opacity") == "1";
            // Checked only when the stored value is exactly "1"; any other text, including a
            // missing key, leaves it unchecked.
            if (IsStart) cb_Opacity.Checked = true;
            else cb_Opacity.Checked = false;

            hsb_Opacity.Value = (int)(frmopacity * 100);//透明度

            //热键
            IsStart = Appsettings.GetConfig("base", "Is_Hotkey") == "1";
            if (IsStart) cb_hotkey.Checked = true;
            else cb_hotkey.Checked = false;
            // The combo box is set to its first item regardless of the stored hotkey, and Save
            // writes fixed hotkey values rather than reading this selection.
            cbox_Hotkey.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化【插件管理】页面
        /// </summary>
        private void InitPage_Plugin()
        {
            // The list and the info pane are emptied first, so calling this again rebuilds the
            // page from scratch instead of appending duplicates.
            lb_plugin.Items.Clear();
            plugin_Context.DocumentText = "";
            string[] PluginsCollection = common.GetPluginArray();
            if (PluginsCollection.Length > 0)
            {
                for (int i = 0; i < PluginsCollection.Length; i++)
                {
                    // Each plugin path becomes one AssemblyInfo object, which the list box
                    // displays. An empty array leaves the list empty and the delete button
                    // disabled.
                    AssemblyInfo assemblyinfo = GetInfo.GetAssemblyInfo(PluginsCollection[i]);
                    lb_plugin.Items.Add(assemblyinfo);
                }
            }
        }

        /// <summary>
        /// Fills the About tab with Application.ProductVersion after the fixed "Version: " prefix.
        /// </summary>
        private void InitPage_About()
        {
            //版本
            lbl_version.Text = "Version: " + Application.ProductVersion;
        }
        #endregion

        #region 自定义变量
        /*局部变量*/
        frmMain Parentfrm;
        /// <summary>
        /// The parent's opacity to restore when this form closes. It is captured at construction
        /// and replaced by Save, so unsaved scroll bar previews are undone on close.
        /// </summary>
        private double frmopacity;
        #endregion

        #region 构造方法
        /// <summary>
        /// 设置窗体
        /// </summary>
        public frmConfig()
        {
            // Builds the controls only; no parent is stored and no page is filled.
            InitializeComponent();
        }

        /// <summary>
        /// 设置窗体
        /// </summary>
        public frmConfig(frmMain parent)
        {
            InitializeComponent();
            // The parent must be stored before InitPage_Base runs. Setting the scroll bar there
            // fires ValueChanged, which writes to Parentfrm.Opacity, and it reads frmopacity,
            // which is taken from the parent here.
            Parentfrm = parent;
            frmopacity = Parentfrm.Opacity;

            //初始化页面
            InitPage_Base();
            InitPage_About();
            InitPage_Plugin();
        }

        /// <summary>
        /// 设置窗体（唤出单独的模块）
        /// </summary>
        /// <param name="cmd">模块名称</param>
        public frmConfig(string cmd)
        {
            InitializeComponent();
            // Selects a single module by detaching the other tabs (Parent = null removes them from
            // tabControl1). Parentfrm stays null on this path, and an unknown cmd shows all four
            // tabs with none of them filled.
            switch (cmd)
            {
                case "插件":
                    InitPage_Plugin();
                    this.tabPage1.Parent = null;
                    this.tabPage3.Parent = null;
                    this.tabPage4.Parent = null;
                    break;
                case "备份还原":
                    this.tabPage1.Parent = null;
                    this.tabPage2.Parent = null;
                    this.tabPage4.Parent = null;
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region 事件方法

        /// <summary>
        /// 透明度滚动条值改变事件
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Live preview on the parent: Value 85 gives Opacity 0.85.
            Parentfrm.Opacity = hsb_Opacity.Value / 100.0;
        }

        /// <summary>
        /// 透明度滚动条滚动事件
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Same write as ValueChanged, so scrolling updates the parent while the thumb is still
            // moving.
            Parentfrm.Opacity = hsb_Opacity.Value / 100.0;
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void frmConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Puts back the saved or original opacity. The catch absorbs the exception when
                // Parentfrm is null, as it is after the other two constructors.
                Parentfrm.Opacity = frmopacity;
            }
            catch { }
        }

        /*基本*/
        /// <summary>
        /// 保存配置
        /// </summary>
        private void Btn_Base_Save_Click(object sender, EventArgs e)
        {
            // Adds or removes the startup entry to match the checkbox on every save, not just when
            // it has changed.
            if (cb_startup.Checked)
                Appsettings.SetStartup();
            else
                Appsettings.SetDelete_Startup();


            //主窗体透明
            if (cb_Opacity.Checked)
            {
                Appsettings.SetConfig("Base", "Is_Opacity", "1");
                // Stored as a whole percent string, e.g. "85", and frmopacity becomes 0.85 so that
                // closing keeps the previewed value.
                Appsettings.SetConfig("Base", "Opacity", hsb_Opacity.Value.ToString());
                frmopacity = hsb_Opacity.Value / 100.0;
            }
            else
            {
                Appsettings.SetConfig("Base", "Is_Opacity", "0");
                // With transparency off, closing makes the parent fully opaque; the stored Opacity
                // percent is left as it was.
                frmopacity = 1;
            }


            //启用热键
            if (cb_hotkey.Checked)
            {
                Appsettings.SetConfig("Base", "Is_Hotkey", "1");
                // Fixed numbers "2" and "9" are written whatever item cbox_Hotkey shows.
                Appsettings.SetConfig("Base", "Hotkey_Modifiers", "2");
                Appsettings.SetConfig("Base", "Hotkey_key", "9");
            }
            else
            {
                Appsettings.SetConfig("Base", "Is_Hotkey", "0");
            }

            MessageBox.Show("基本设置已经保存。", "保存成功",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /*插件*/
        private void plugin_GetMore_Click(object sender, EventArgs e)
        {
            // Opens the address with the system's default handler for it.
            Process.Start("http://plugins.example/desktop/plugin.htm");
        }
        private void cb_Opacity_CheckedChanged(object sender, EventArgs e)
        {
            // The opacity slider is only usable while transparency is ticked.
            if (cb_Opacity.Checked) hsb_Opacity.Enabled = true; else hsb_Opacity.Enabled = false;
        }

        private void cb_hotkey_CheckedChanged(object sender, EventArgs e)
        {
            // The hotkey choice is only usable while the hotkey option is ticked.
            if (cb_hotkey.Checked) cbox_Hotkey.Enabled = true; else cbox_Hotkey.Enabled = false;
        }

        private void Btn_Base_DefaultSetting_Click(object sender, EventArgs e)
        {
            cb_startup.Checked = true;
            cb_Opacity.Checked = true;
            // Setting 85 fires ValueChanged, so the parent previews 0.85 at once. Nothing is
            // persisted until Save is clicked.
            hsb_Opacity.Value = 85;
            cb_hotkey.Checked = true;
            cbox_Hotkey.SelectedIndex = 0;
        }


        #region 备份还原
        //备份
        private void btn_Backup_Data_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled with the data file's own path. The bool result of
            // Data.Backup picks which message box is shown.
            saveFileDialog1.FileName = Data.DocUrl;
            saveFileDialog1.Filter = "软件数据文件(*.dat)|*.dat|所有文件(*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Data.Backup(saveFileDialog1.FileName))
                    MessageBox.Show("软件数据文件备份成功。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("抱歉，软件数据文件备份失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btn_Backup_Config_Click(object sender, EventArgs e)
        {
            // The same flow as the data backup, applied to the ini config file.
            saveFileDialog1.FileName = Appsettings.configfile;
            saveFileDialog1.Filter = "软件设置文件(*.ini)|*.ini|所有文件(*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Appsettings.Backup(saveFileDialog1.FileName))
                    MessageBox.Show("软件设置文件备份成功。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("抱歉，软件设置文件备份失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //还原
        private void btn_Restore_Data_Click(object sender, EventArgs e)
        {
            // The same dialog flow for restore. A successful restore raises Reload.flag_Data; the
            // config restore below sets no such flag.
            openFileDialog1.FileName = Data.DocUrl;
            openFileDialog1.Filter = "软件数据文件(*.dat)|*.dat|所有文件(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Data.Restore(openFileDialog1.FileName))
                {
                    MessageBox.Show("软件数据文件还原成功。\n新的软件数据将在关闭该窗体后生效。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Reload.flag_Data = true;
                }
                else MessageBox.Show("抱歉，软件数据文件还原失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btn_Restore_Config_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = Appsettings.configfile;
            openFileDialog1.Filter = "软件设置文件(*.ini)|*.ini|所有文件(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Appsettings.Restore(openFileDialog1.FileName))
                    MessageBox.Show("软件设置文件还原成功。\n新的软件设置将在关闭该窗体后生效。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("抱歉，软件设置文件还原失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //初始化
        private void btn_Init_Data_Click(object sender, EventArgs e)
        {
            // The reset runs only after an explicit Yes; No or closing the box does nothing.
            if (MessageBox.Show("您确定要执行初始化操作吗？", "请确认",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (Data.Init_Datafile())
                {
                    MessageBox.Show("软件数据初始化成功。\n新的软件设置将在关闭该窗体后生效。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Reload.flag_Data = true;
                }
                else MessageBox.Show("抱歉，软件数据初始化失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btn_Init_Config_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要执行初始化操作吗？", "请确认",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The config reset shows the same message texts as the data reset and sets no
                // reload flag.
                if (Appsettings.InitConfig())
                    MessageBox.Show("软件数据初始化成功。\n新的软件设置将在关闭该窗体后生效。", "成功",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("抱歉，软件数据初始化失败。", "失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        private void lb_plugin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which also happens after the list is
            // cleared or its last item is removed. In that case delete is disabled and the info
            // pane is blanked.
            if (lb_plugin.SelectedIndex < 0)
            {
                plugin_DeleteIt.Enabled = false;
                plugin_Context.DocumentText = "";
            }
            else
            {
                plugin_DeleteIt.Enabled = true;
                // Items only ever hold AssemblyInfo objects added in InitPage_Plugin, so this cast
                // holds.
                AssemblyInfo select = (AssemblyInfo)this.lb_plugin.SelectedItem;
                string HTMLcontext = GetInfo.GetAssemblyInfo_OutHTML(select);
                plugin_Context.DocumentText = HTMLcontext;
            }
        }

        private void plugin_DeleteIt_Click(object sender, EventArgs e)
        {
            // The guard keeps SelectedItem non-null before it is cast and its Path is deleted.
            if (this.lb_plugin.SelectedIndex >= 0)
            {
                AssemblyInfo select = (AssemblyInfo)this.lb_plugin.SelectedItem;
                if (MessageBox.Show("你确认要删除选中的插件吗？", "请确认",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The file is deleted before the list entry is removed. If File.Delete throws,
                    // the entry stays in the list and the user is told.
                    try
                    {
                        File.Delete(select.Path);
                        this.lb_plugin.Items.RemoveAt(this.lb_plugin.SelectedIndex);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("抱歉，插件删除失败。\n\n" + ex.Message, "失败",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        #endregion
    }
}
