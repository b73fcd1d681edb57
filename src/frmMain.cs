/*
 * Shows the desktop in a borderless window with two areas. An executables area lists the desktop's
 * system items, folders, shortcuts and programs as shell PIDLs, and a file cabinet sorts every
 * other desktop file into one tab per category. Items from either area get the shell's own context
 * menu, default action and rename. The window registers a Ctrl+Tab hotkey and a desktop change
 * watcher against its handle, and WndProc turns their messages into reloads through Func_LoadExecs
 * and Func_LoadFiles. Closing asks for confirmation, then unregisters both.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WinShell;
using 清爽桌面.ctl_Common;
using 清爽桌面.ctl_Plugin;
using 清爽桌面.dataClass;
using 清爽桌面.ctl_ExecManage;
using 清爽桌面.ctl_FileManage;
using 清爽桌面.ctl_SysRegManage;

namespace 清爽桌面
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Open state of the plugin menu, kept by cMenu_plugin_Opened/Closed so the plugin button
        /// can toggle the menu rather than reopen it.
        /// </summary>
        private bool MenuStatus_plugin = false;
        /// <summary>
        /// Open state of the main menu, kept by cMenu_main_Opened/Closed for the same toggle in
        /// btn_Menus_main_Click.
        /// </summary>
        private bool MenuStatus_main = false;

        /// <summary>
        /// Builds the designer controls, gives the three executable lists the system image list and
        /// shared handlers, then applies the saved settings.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // The form has no border, so pressing on the group boxes (as on panel1 and pictureBox1
            // in the designer) drags the window through MoveThisForm.
            this.groupBox1.MouseDown += new MouseEventHandler(MoveThisForm);
            this.groupBox2.MouseDown += new MouseEventHandler(MoveThisForm);

            //系统图标列表
            Icons.ListViewSysImages(this.lv_Exec_Sys);
            // Every list uses the system image list, so the indexes from Icons.FileIconIndex
            // stored in ImageIndex point to the right icons.
            Icons.ListViewSysImages(this.lv_Exec_Other);
            Icons.ListViewSysImages(this.lv_Exec_Dirs);

            //图标
            this.lv_Exec_Sys.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseClick);
            // The same handlers serve all three executable lists. Each of them expects the item
            // Tag to hold an IntPtr PIDL, as set in Func_LoadExecs.
            this.lv_Exec_Other.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseClick);
            this.lv_Exec_Dirs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseClick);

            this.lv_Exec_Sys.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseUp);
            this.lv_Exec_Other.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseUp);
            this.lv_Exec_Dirs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Icons_MouseUp);

            this.lv_Exec_Sys.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Icons_DoubleClick);
            this.lv_Exec_Other.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Icons_DoubleClick);
            this.lv_Exec_Dirs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Icons_DoubleClick);

            this.lv_Exec_Sys.AfterLabelEdit += new LabelEditEventHandler(this.Icons_AfterEditLable);
            this.lv_Exec_Other.AfterLabelEdit += new LabelEditEventHandler(this.Icons_AfterEditLable);
            this.lv_Exec_Dirs.AfterLabelEdit += new LabelEditEventHandler(this.Icons_AfterEditLable);

            this.lv_Exec_Sys.DragEnter += new DragEventHandler(this.Icons_DragEnter);
            this.lv_Exec_Other.DragEnter += new DragEventHandler(this.Icons_DragEnter);
            this.lv_Exec_Dirs.DragEnter += new DragEventHandler(this.Icons_DragEnter);

            this.lv_Exec_Sys.DragDrop += new DragEventHandler(this.Icons_DragDrop);
            this.lv_Exec_Other.DragDrop += new DragEventHandler(this.Icons_DragDrop);
            this.lv_Exec_Dirs.DragDrop += new DragEventHandler(this.Icons_DragDrop);

            // Reading Handle here creates the window handle, so the hotkey can be registered
            // before the form is first shown.
            Func_LoadConfig();
        }        

        /// <summary>
        /// 打开分类管理窗口
        /// </summary>
        private void btn_FM_manageSorts_Click(object sender, EventArgs e)
        {
            // Modal dialog. Categories may have been changed there, so the file tabs are rebuilt
            // once it closes.
            frmFileSortManage frmSort = new frmFileSortManage();
            frmSort.ShowDialog();
            Func_LoadFiles();
        }

        #region 消息处理

        /// <summary>
        /// Makes the client area act as a title bar, handles the show/hide hotkey, and reloads
        /// lists when the desktop changes. Cases that break without calling base are swallowed on
        /// purpose.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //双击非客户区
                case 0xA3:
                    // Not passed on, so a double-click on the (simulated) caption does not run the
                    // default caption double-click action on the window.
                    break;
                //非客户区点击测试
                case 0x84:
                    // The default hit test runs first. A result of 1 (client area) is then
                    // reported as HTCAPTION, so pressing anywhere on empty client space moves the
                    // window. Other results such as borders go to the base handler.
                    this.DefWndProc(ref m);
                    if (m.Result.ToInt32() == 1)
                        m.Result = new IntPtr(HTCAPTION);
                    else
                        base.WndProc(ref m);
                    break;
                //热键
                case 0x312:
                    // 100 is the hotkey id used by RegisterHotKey and UnregisterHotKey in this
                    // class. The three places must agree.
                    if (m.WParam.ToInt32() == 100)
                    {
                        try
                        {
                            // The hotkey toggles the window. Show raises VisibleChanged, which
                            // reloads both areas, and SetForegroundWindow brings it to the front.
                            if (!this.Visible)
                            {
                                this.Show();
                                ProgramCtl.SetForegroundWindow(this.Handle);
                            }
                            else
                                this.Hide();
                        }
                        catch { }
                    }
                    break;
                //桌面变化通知
                case windows.WM_SHNOTIFY:
                    // Only the listed event codes lead to a reload. Any other change notice is
                    // dropped without touching the lists.
                    int evt = m.LParam.ToInt32();
                    if (evt == 2 || evt == 4 || evt == 1 || evt == 8 || evt == 16 || evt == 4096)
                    {
                        // The notice structure at WParam holds the changed item's PIDL, which is
                        // turned into a path relative to the desktop folder.
                        windows.SHChangeNotify_type notify = (windows.SHChangeNotify_type)Marshal.PtrToStructure(m.WParam, typeof(windows.SHChangeNotify_type));
                        IntPtr ppv;
                        IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);
                        string path = API.GetPathByIShell(isfDesktop, notify.dwItem1);
                        string desktop = API.GetSpecialFolderPath(this.Handle, ShellSpecialFolders.DESKTOP);
                        string ext = Path.GetExtension(path);

                        //桌面根目录下
                        // A virtual item's parsing name is no path, and a root has no parent:
                        // neither lies on the desktop.
                        DirectoryInfo parent = null;
                        // GetParent can throw on a string that is not a path, and a break on a
                        // null parent skips the whole notice.
                        try { parent = Directory.GetParent(path); } catch { }
                        if (parent == null) break;
                        // Items directly on the desktop. Folders (empty extension), programs and
                        // shortcuts refill the executable area on any listed event. Other files
                        // refill the file cabinet only when evt is 4; for example a change to
                        // Desktop\notes.txt with another code changes nothing.
                        if (parent.ToString() == desktop)
                        {
                            if (ext == "" || ext == ".exe" || ext == ".lnk")
                                Func_LoadExecs();
                            else if (evt == 4)
                                Func_LoadFiles();
                            break;
                        }

                        //桌面子目录下
                        if (Path.GetDirectoryName(path).IndexOf(desktop) >= 0)
                        {
                            // Inside desktop subfolders only non-executable files matter, because
                            // Func_LoadFiles searches all subdirectories while Func_LoadExecs
                            // reads only the desktop itself. The IndexOf test matches any
                            // directory whose path text contains the desktop path.
                            if (!(ext == "" || ext == ".exe" || ext == ".lnk") && evt == 4)
                                Func_LoadFiles();
                        }
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加载配置
        /// </summary>
        private void Func_LoadConfig()
        {
            //快捷键
            try
            {
                // A setting of "1" binds Ctrl+Tab to id 100; anything else removes that binding.
                // Errors are ignored, so a failed registration leaves the window without a hotkey.
                if (Appsettings.GetConfig("Base", "Is_Hotkey") == "1")
                {
                    HotKey.RegisterHotKey(Handle, 100, HotKey.KeyModifiers.Ctrl, Keys.Tab);
                }
                else
                {
                    HotKey.UnregisterHotKey(Handle, 100);
                }
            }
            catch { }
            //透明
            try
            {
                // "0" turns transparency off. Otherwise the stored value is a percentage, e.g.
                // "85" gives 0.85. A value that does not convert falls back to fully opaque.
                if (Appsettings.GetConfig("Base", "Is_Opacity") == "0")
                {
                    this.Opacity = 1;
                }
                else
                {
                    try
                    {
                        this.Opacity = Convert.ToDouble(Appsettings.GetConfig("Base", "Opacity")) / 100;
                    }
                    catch
                    {
                        this.Opacity = 1;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// 刷新文件列表
        /// </summary>
        public void Func_LoadFiles()
        {
            // Rebuilds the file cabinet: one tab per file category plus a last tab for files no
            // category claims.
            string[] AllFiles;
            // The desktop folder is read from the Shell Folders registry value and searched
            // recursively, so files in every desktop subfolder are included.
            AllFiles = Directory.GetFiles(ctl_SysRegManage.common.GetValue_String("HKCU", @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "desktop"), "*", SearchOption.AllDirectories);

            Sorts[] AllFileSorts = DataCtl.GetAllFileSorts();
            // The selected tab is saved before Clear so the user's tab can be selected again after
            // the rebuild.
            int SelectedIndex = this.tabFileManage.SelectedIndex;

            /////生成TabPage、ListView

            this.tabFileManage.TabPages.Clear();
            // One extra slot at index AllFileSorts.Length holds the unknown-category tab. With 3
            // categories the arrays have 4 entries and index 3 is "未知分类".
            this.FileManage_TabPage = new TabPage[AllFileSorts.Length + 1];
            this.FileManage_ListView = new ListView[AllFileSorts.Length + 1];

            /////添加
            for (int i = 0; i < AllFileSorts.Length; i++)
            {
                // CreateNewTabPage parents the list to the new page and the page to tabFileManage,
                // so no separate TabPages.Add is needed.
                this.FileManage_ListView[i] = new ListView();

                // A category's Ext string holds its extensions separated by ';', and each part is
                // passed to the loader as a filter.
                this.FileManage_TabPage[i] = CreateNewTabPage(AllFileSorts[i].Name, this.FileManage_ListView[i]);

                //Files 定义
                Files[] loadFiles = LoadFiles.LoadFiles_By_OneSort(AllFiles, AllFileSorts[i].Ext.Split(';'));

                //遍历
                foreach (Files fs in loadFiles)
                {
                    // A file that vanishes or cannot be read between the scan and this point is
                    // skipped rather than ending the rebuild.
                    try
                    {
                        FileInfo fi = new FileInfo(fs.Location);
                        string[] item = { fs.FileName, fs.Size, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") };

                        ListViewItem lvi = new ListViewItem(item);
                        lvi.ImageIndex = Icons.FileIconIndex(fs.Location);
                        // File cabinet items keep their full path string in Tag. The file handlers
                        // read it back with ToString, unlike the executable lists, which store a
                        // PIDL.
                        lvi.Tag = fs.Location.Clone();
                        this.FileManage_ListView[i].Items.Add(lvi);
                    }
                    catch { }
                }
            }
            // Only an index that still exists is restored, so removing categories cannot leave
            // SelectedIndex out of range.
            if (SelectedIndex >= 0 && SelectedIndex < this.tabFileManage.TabPages.Count)
            {
                this.tabFileManage.SelectedIndex = SelectedIndex;
            }

            this.FileManage_ListView[AllFileSorts.Length] = new ListView();
            this.FileManage_TabPage[AllFileSorts.Length] = CreateNewTabPage("未知分类", this.FileManage_ListView[AllFileSorts.Length]);
            //未知分类
            Files[] unknowns = LoadFiles.getUnknownFiles(AllFiles, AllFileSorts);
            foreach (Files fs in unknowns)
            {
                try
                {
                    FileInfo fi = new FileInfo(fs.Location);
                    string[] item = { fs.FileName, fs.Size, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") };

                    ListViewItem lvi = new ListViewItem(item);
                    lvi.ImageIndex = Icons.FileIconIndex(fs.Location);
                    lvi.Tag = fs.Location.Clone();
                    this.FileManage_ListView[AllFileSorts.Length].Items.Add(lvi);
                }
                catch { }
            }
        }

        /// <summary>
        /// 加载执行文件
        /// </summary>
        public void Func_LoadExecs()
        {
            // Refills all three executable lists from the desktop shell folder. Every item's Tag
            // is its absolute PIDL, which the Icons_ handlers pass straight to GetUIObjectOf.
            IntPtr ppv;
            IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);
            IEnumIDList peidlMedium = null;
            IntPtr ptr;
            IEnumIDList enum2 = null;
            int fetched = 0;
            IntPtr idl = IntPtr.Zero;
            IntPtr PIDLFull = IntPtr.Zero;


            //系统图标
            this.lv_Exec_Sys.Items.Clear();
            // The parsing names of the system items are kept, so the folder enumeration below can
            // skip those same items: each PIDL is a fresh copy, so their addresses never match.
            string[] SysPtr = new string[SysExec.SysCSIDL.Length];

            //加载
            for (int i = 0; i < SysExec.SysCSIDL.Length; i++)
            {
                // Each entry of SysExec.SysCSIDL is resolved to a PIDL, and its display name and
                // icon form the system list.
                API.SHGetSpecialFolderLocation(IntPtr.Zero, SysExec.SysCSIDL[i], out PIDLFull);
                string Name = API.GetNameByIShell(isfDesktop, PIDLFull);
                ListViewItem LVI = this.lv_Exec_Sys.Items.Add(Name, Icons.FileIconIndex(PIDLFull));
                LVI.Tag = PIDLFull;
                SysPtr[i] = API.GetPathByIShell(isfDesktop, PIDLFull);
            }

            //清空执行目录
            this.lv_Exec_Dirs.Items.Clear();

            //清空其它
            this.lv_Exec_Other.Items.Clear();

            // First pass: folders on the desktop. Any folder whose parsing path matches a system
            // item is skipped so it is not listed twice.
            if (isfDesktop.EnumObjects(this.Handle, SHCONTF.FOLDERS | SHCONTF.NETPRINTERSRCH, out ptr) == 0)
            {
                peidlMedium = (IEnumIDList)Marshal.GetObjectForIUnknown(ptr);
                // The loop runs while Next succeeds and actually returns one item (fetched == 1), so
                // it stops cleanly at the end of the enumeration.
                while (peidlMedium.Next(1, out PIDLFull, out fetched) == 0 && fetched == 1)
                {
                    // The match is made by parsing path, which stays the same for the same item
                    // even though each PIDL is a separate allocation.
                    if (Array.IndexOf(SysPtr, API.GetPathByIShell(isfDesktop, PIDLFull)) < 0)
                    {
                        string Name = API.GetNameByIShell(isfDesktop, PIDLFull);
                        IShellFolder ppshf;
                        isfDesktop.BindToObject(PIDLFull, IntPtr.Zero, ref Guids.IID_IShellFolder, out ppshf);
                        ListViewItem LVI = this.lv_Exec_Dirs.Items.Add(Name, Icons.FileIconIndex(PIDLFull));
                        LVI.Tag = PIDLFull;
                    }
                }
            }

            // Second pass: non-folder items, hidden ones included. Only status 0 reads the
            // enumerator; any other result leaves the shortcut lists empty.
            switch (isfDesktop.EnumObjects(this.Handle, SHCONTF.NONFOLDERS | SHCONTF.INCLUDEHIDDEN, out idl))
            {
                case 0:
                    enum2 = (IEnumIDList)Marshal.GetObjectForIUnknown(idl);
                    while (enum2.Next(1, out PIDLFull, out fetched) == 0 && fetched == 1)
                    {
                        string Name = API.GetNameByPIDL(PIDLFull);
                        string ext = Path.GetExtension(API.GetPathByIShell(isfDesktop, PIDLFull));

                        //快捷方式, 快捷指向的目录为TRUE:
                        if (ext == ".lnk")
                        {
                            // The shortcut's target is resolved. One that points at an existing
                            // directory goes with the folders, and every other shortcut goes to
                            // the shortcut list.
                            if (Directory.Exists(ctl_Common.CreateShotrcut.GetPaht_FromShortcut(API.GetPathByIShell(isfDesktop, PIDLFull))))
                            {
                                ListViewItem LVI = this.lv_Exec_Dirs.Items.Add(Name, Icons.FileIconIndex(PIDLFull));
                                LVI.Tag = PIDLFull;
                            }
                            else
                            {
                                ListViewItem LVI = this.lv_Exec_Other.Items.Add(Name, Icons.FileIconIndex(PIDLFull));
                                LVI.Tag = PIDLFull;
                            }
                        }
                        //EXE及无扩展名
                        else if ((ext == "") || (ext == ".exe"))
                        {
                            // Programs and files without an extension are listed with the
                            // shortcuts. Other desktop files are left to the file cabinet.
                            ListViewItem LVI = this.lv_Exec_Other.Items.Add(Name, Icons.FileIconIndex(PIDLFull));
                            LVI.Tag = PIDLFull;
                        }
                    }
                    break;
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(isfDesktop);
        }


        /// <summary>
        /// 取文件pidl
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private IntPtr GetPIDLFromPath(string path)
        {
            //创建桌面Ifolder对象
            IntPtr ppv;
            // Finds the full PIDL for a file path by listing the non-folder items of its parent
            // folder and comparing display names with the file name. Returns IntPtr.Zero when
            // nothing matches or the listing fails.
            IShellFolder iDesktop = API.GetDesktopFolder(out ppv);
            //创建文件父目录对象
            IShellFolder iParent = API.GetShellFolder(iDesktop, Path.GetDirectoryName(path));
            string FileName = Path.GetFileName(path);
            int fetched;
            IntPtr IDLFull = IntPtr.Zero;
            IEnumIDList ppenumIDList = null;
            IntPtr ptr = IntPtr.Zero;
            if (iParent.EnumObjects(this.Handle, SHCONTF.NONFOLDERS | SHCONTF.INCLUDEHIDDEN, out ptr) == 0)
            {
                ppenumIDList = (IEnumIDList)Marshal.GetObjectForIUnknown(ptr);
                while ((ppenumIDList.Next(1, out IDLFull, out fetched) == 0) && (fetched == 1))
                {
                    string fn = API.GetNameByPIDL(IDLFull);
                    if (fn == FileName)
                    {
                        ShellItem S = new ShellItem(IDLFull, iParent);
                        // ShellItem combines the parent folder and the child PIDL, and its full
                        // PIDL is the value returned.
                        return S.PIDLFull.Ptr;
                    }
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Same lookup as above, but the caller supplies the parent folder, so callers that already
        /// hold it need not rebind the path.
        /// </summary>
        private IntPtr GetPIDLFromPath(string path, IShellFolder iParent)
        {
            int fetched = 0;
            IEnumIDList ppenumIDList = null;
            IntPtr ptr = IntPtr.Zero;
            IntPtr PIDLFull = IntPtr.Zero;
            string FileName = Path.GetFileName(path);
            if (iParent.EnumObjects(this.Handle, SHCONTF.NONFOLDERS | SHCONTF.INCLUDEHIDDEN, out ptr) == 0)
            {
                ppenumIDList = (IEnumIDList)Marshal.GetObjectForIUnknown(ptr);
                while ((ppenumIDList.Next(1, out PIDLFull, out fetched) == 0) && (fetched == 1))
                {
                    string fn = API.GetNameByPIDL(PIDLFull);
                    if (fn == FileName)
                    {
                        ShellItem S = new ShellItem(PIDLFull, iParent);
                        return S.PIDLFull.Ptr;
                    }
                }
            }
            return IntPtr.Zero;
        }

        #endregion

        #region 关闭

        /// <summary>
        /// 删除各种外壳组件
        /// </summary>
        private bool CloseMe()
        {
            // Returning false cancels the close in frmMain_FormClosing, so every path that calls
            // Close, tray menu and main menu alike, goes through this prompt.
            if (MessageBox.Show("您确定要退出软件并显示所有桌面图标吗？",
                "确认退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Releases what the window registered: the hotkey id 100 from Func_LoadConfig and
                // the change watcher from frmMain_Shown. The tray icon is disposed explicitly.
                HotKey.UnregisterHotKey(Handle, 100);
                windows .UnRegisterWather();
                this.notifyIcon_frmMain.Dispose();
                return true;
            }
            else
                return false;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form closes only when the user confirmed in CloseMe.
            e.Cancel = !CloseMe();
        }

        #endregion        

        #region 移动

        //上部为模拟标题栏点击，移动窗体操作,按钮推迟此事件
        public const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION (0xF012) is sent as the system command to start the move loop
        /// that a caption drag would start.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Mouse capture is released first, otherwise the pressed control keeps the mouse and the
        /// system move would not begin.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Handler for MouseDown on panels, group boxes and pictureBox1. Only the left button
        /// starts a window drag.
        /// </summary>
        private void MoveThisForm(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        #endregion

        /// <summary>
        /// 窗口重绘，画边框。
        /// </summary>
        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            // With FormBorderStyle.None the window draws its own 2-pixel light blue frame on each
            // of the four edges.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.LightBlue, 2, ButtonBorderStyle.Solid
                                                                           , Color.LightBlue, 2, ButtonBorderStyle.Solid
                                                                           , Color.LightBlue, 2, ButtonBorderStyle.Solid
                                                                           , Color.LightBlue, 2, ButtonBorderStyle.Solid);

        }

        #region 窗口显示

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The change watcher is registered once the handle is visible, and the notices reach
            // WndProc as WM_SHNOTIFY.
            windows.RegisterWather(this.Handle);
        }

        private void frmMain_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the window becomes visible both areas are rebuilt, so changes made while
            // it was hidden show up.
            if (this.Visible)
            {
                Func_LoadFiles();
                Func_LoadExecs();
            }
        }

        private void notifyIcon_frmMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Tray double-click and the tray "显示" item only show the window; hiding is left to the
            // hotkey and the main menu.
            if (!this.Visible) this.Show();
        }

        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.Visible) this.Show();
        }

        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so the exit confirmation still appears.
            this.Close();
        }

        #endregion

        #region 主菜单

        private void btn_Menus_main_Click(object sender, EventArgs e)
        {
            // The menu opens above the button: the negative Y offset equals the menu height.
            if (MenuStatus_main)
                this.cMenu_main.Hide();
            else
                this.cMenu_main.Show(this.btn_Menus_main, 0, -this.cMenu_main.Height);
        }

        private void cMenu_main_Opened(object sender, EventArgs e)
        {
            MenuStatus_main = true;
        }

        private void cMenu_main_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            MenuStatus_main = false;
        }

        private void cMenu_main_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check mark is worked out again on every opening from windows.IconStatus and is
            // the inverse of that flag.
            if (windows.IconStatus)
                this.隐藏桌面ToolStripMenuItem.Checked = false;
            else
                this.隐藏桌面ToolStripMenuItem.Checked = true;
        }

        private void 后台ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hides only the window. The tray icon and hotkey stay active to bring it back.
            this.Hide();
        }

        /// <summary>
        /// 打开桌面的外壳菜单命令
        /// </summary>
        private void 管理桌面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the desktop folder for an IContextMenu over a single zero PIDL and invokes a
            // fixed verb number on it without showing the menu.
            IntPtr ppv;
            IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);
            IntPtr[] ptrs = new IntPtr[1];
            ptrs[0] = IntPtr.Zero;
            IntPtr idl = IntPtr.Zero;
            idl = isfDesktop.GetUIObjectOf(System.IntPtr.Zero, (uint)ptrs.Length, ptrs, ref Guids.IID_IContextMenu, out idl);
            IContextMenu icm = (IContextMenu)Marshal.GetObjectForIUnknown(idl);
            IntPtr pmenu = API.CreatePopupMenu();
            // Command ids start at 1 (idCmdFirst), so a menu id is one more than the verb offset
            // passed to InvokeCommand.
            icm.QueryContextMenu(pmenu, 0, 1, 0x7530, CMF.EXPLORE | CMF.CANRENAME);

            CMINVOKECOMMANDINFOEX invoke = new CMINVOKECOMMANDINFOEX();
            invoke.cbSize = Marshal.SizeOf(typeof(CMINVOKECOMMANDINFOEX));
            invoke.lpVerb = (IntPtr)28;
            invoke.lpDirectory = string.Empty;
            invoke.fMask = 0;
            invoke.ptInvoke = new POINT(Control.MousePosition.X, Control.MousePosition.Y);
            invoke.nShow = 1;

            icm.InvokeCommand(ref invoke);
        }

        /// <summary>
        /// Opens the help page in the default browser.
        /// </summary>
        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://softhome.example/mysoftzone/updata/BirskDesktop/help.htm");
        }

        private void 隐藏桌面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The desktop state passed is the inverse of the current check, and the check itself
            // is refreshed the next time the menu opens.
            if (this.隐藏桌面ToolStripMenuItem.Checked)
                windows.HideDesktop(false);
            else
                windows.HideDesktop(true);
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings dialog gets this form. Afterwards the hotkey and opacity are applied
            // again.
            frmConfig frmCfg = new frmConfig(this);
            frmCfg.ShowDialog();
            Func_LoadConfig();
            // Reload.flag_Data requests a data reload. It is cleared here after both areas are
            // rebuilt, so it triggers only once.
            if (Reload.flag_Data)
            {
                Func_LoadExecs();
                Func_LoadFiles();
                Reload.flag_Data = false;
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The logo picture opens the program's web page in the default browser.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Process.Start("http://softhome.example/mysoftzone/mywork013.htm");
        }

        #endregion

        #region 文件管理区

        /// <summary>
        /// Tab pages and their list views from the latest Func_LoadFiles, one per category plus the
        /// unknown-category page at the last index.
        /// </summary>
        private TabPage[] FileManage_TabPage;
        private ListView[] FileManage_ListView;
        /// <summary>
        /// Creates a details-view list (name, size, modified time) with sorting, rename and click
        /// handlers, and attaches it to a new tab inside tabFileManage.
        /// </summary>
        private TabPage CreateNewTabPage(string title, ListView lv)
        {
            TabPage tp = new TabPage();
            tp.Text = title;

            lv.Parent = tp;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.LabelEdit = true;
            // Handlers are added to fresh ListView objects each rebuild, so they never stack on
            // one control.
            lv.AfterLabelEdit += Files_AfterEditLable;
            lv.Scrollable = true;
            lv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Files_MouseClick);

            Icons.ListViewSysImages(lv);

            // Column clicks sort through ListViewHelper, which works with this
            // ListViewColumnSorter instance.
            lv.ListViewItemSorter = new ListViewColumnSorter();
            lv.ColumnClick += new ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
            lv.MouseDoubleClick += new MouseEventHandler(Files_DoubleClick);
            
            ColumnHeader col0 = new ColumnHeader();
            col0.Text = "文件名";
            col0.Width = 140;

            ColumnHeader col1 = new ColumnHeader();
            col1.Text = "大小";
            col1.Width = 75;
            col1.TextAlign = HorizontalAlignment.Right;

            ColumnHeader col2 = new ColumnHeader();
            col2.Text = "修改时间";
            col2.Width = 95;
            
            lv.Columns.Add(col0);
            lv.Columns.Add(col1);
            lv.Columns.Add(col2);


            // Setting Parent adds the page to the tab control. The caller does not add it again.
            tp.Parent = tabFileManage;
            return tp;
        }

        private void btn_FM_Fresh_Click(object sender, EventArgs e)
        {
            Func_LoadFiles();
        }

        private void btn_FM_Backup_Click(object sender, EventArgs e)
        {
            // Backup dialog. The file lists are not reloaded afterwards.
            new frmBackupFiles().ShowDialog();
        }

        /// <summary>
        /// Shows the shell context menu for the selected files and runs the command picked from it.
        /// </summary>
        private void Files_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView.SelectedListViewItemCollection items = ((ListView)sender).SelectedItems;
                if (items.Count <= 0)
                {
                    return;
                }

                //创建桌面Ifolder对象
                IntPtr ppv;
                IShellFolder iDesktop = API.GetDesktopFolder(out ppv);
                IShellFolder iParent = API.GetDesktopFolder(out ppv);
                //gets directory of first file
                iParent = API.GetShellFolder(iDesktop, Path.GetDirectoryName(items[0].Tag.ToString()));

                IntPtr ptr = IntPtr.Zero;
                IntPtr[] PIDL = new IntPtr[items.Count];
                for (int i = 0; i < items.Count; ++i)
                {
                    IShellFolder tempParent = API.GetShellFolder(iDesktop, Path.GetDirectoryName(items[0].Tag.ToString()));
                    ptr = GetPIDLFromPath(items[i].Tag.ToString(), tempParent);
                    PIDL[i] = ptr;
                    Console.WriteLine(ptr.ToString());
                }

                IntPtr ppv2 = IntPtr.Zero;
                try
                {
                    // A failure to get the menu interface ends the click without showing anything.
                    ppv2 = iParent.GetUIObjectOf(System.IntPtr.Zero,
                    (uint)PIDL.Length, PIDL, ref Guids.IID_IContextMenu, out ppv2);
                }
                catch
                {
                    return;
                }

                IContextMenu icm = (IContextMenu)Marshal.GetObjectForIUnknown(ppv2);
                IntPtr pmenu = API.CreatePopupMenu();
                // The returned menu is shown with TPM.RETURNCMD, so the picked id is returned
                // instead of being posted to the window. 0 means the menu was dismissed.
                icm.QueryContextMenu(pmenu, 0, 1, 0x7530, CMF.CANRENAME);

                //显示菜单
                uint id = API.TrackPopupMenuEx(pmenu,
                    TPM.RETURNCMD,
                    Control.MousePosition.X, Control.MousePosition.Y,
                    this.Handle, IntPtr.Zero);

                // Id 19 is handled by in-place label editing here and not by the shell. The new
                // name is then applied in Files_AfterEditLable.
                if (id == 19)
                {
                    //rename stuff.
                    if (items.Count > 0) EditName(items[0]);
                    return;
                }

                if (id >= 1)
                {
                    CMINVOKECOMMANDINFOEX invoke = new CMINVOKECOMMANDINFOEX();
                    invoke.cbSize = Marshal.SizeOf(typeof(CMINVOKECOMMANDINFOEX));
                    // The id is one above the verb offset because ids started at 1 in
                    // QueryContextMenu.
                    invoke.lpVerb = (IntPtr)(id - 1);
                    invoke.lpDirectory = string.Empty;
                    invoke.fMask = 0;
                    invoke.ptInvoke = new POINT(Control.MousePosition.X, Control.MousePosition.Y);
                    invoke.nShow = 1;

                    icm.InvokeCommand(ref invoke);
                }
            }
        }

        /// <summary>
        /// Left double-click runs every selected file through OperateFiles.ExecFile, one call per
        /// item.
        /// </summary>
        private void Files_DoubleClick(object sender, MouseEventArgs e)
        {
            //如果是鼠标左键则按默认操作
            if (e.Button != MouseButtons.Left) return;
            ListView.SelectedListViewItemCollection items = ((ListView)sender).SelectedItems;
            if (items.Count <= 0) return;
            for (int i = 0; i < items.Count; ++i)
            {
                OperateFiles.ExecFile(items[i].Tag.ToString());
            }
        }

        /// <summary>
        /// Renames the file through its parent shell folder and stores the new path returned by the
        /// shell in Tag.
        /// </summary>
        private void Files_AfterEditLable(object sender, LabelEditEventArgs e)
        {
            try
            {
                ListViewItem item = ((ListView)sender).Items[e.Item];

                IntPtr ppv;
                IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);

                IShellFolder iParent = API.GetShellFolder(isfDesktop, Path.GetDirectoryName(item.Tag.ToString()));
                IntPtr PIDL = GetPIDLFromPath(item.Tag.ToString(), iParent);
                // SetNameOf renames on disk. Its returned item is turned back into a path so later
                // clicks find the renamed file.
                item.Tag = API.GetPathByIShell(iParent, iParent.SetNameOf(this.Handle, PIDL, e.Label, SHGNO.FOREDITING));
            }
            catch
            {
                // Any failure cancels the edit, so the label goes back to the old name.
                e.CancelEdit = true;
            }
        }

        #endregion

        #region 可执行文件操作区

        /// <summary>
        /// Right-click on empty space with no selection shows the add-file/add-folder menu. The
        /// system list is left out by comparing its Name, so the designer name must stay
        /// "lv_Exec_Sys".
        /// </summary>
        private void Icons_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView.SelectedListViewItemCollection items = ((ListView)sender).SelectedItems;
                if (items.Count <= 0)
                {
                    ListView lv = ((ListView)sender);
                    if(lv.Name == "lv_Exec_Sys") return; 
                    this.cMenu_Icons_Space.Show(lv, e.Location);
                    return;
                }
            }
        }

        /// <summary>
        /// Right-click with a selection: the Tag PIDLs of all selected items go to the desktop
        /// folder's IContextMenu, and the picked id is handled as in Files_MouseClick.
        /// </summary>
        private void Icons_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView.SelectedListViewItemCollection items = ((ListView)sender).SelectedItems;
                if (items.Count > 0)
                {
                    IntPtr ppv;
                    IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);
                    IntPtr ptr = IntPtr.Zero;
                    IntPtr[] pidls = new IntPtr[items.Count];
                    for (int i = 0; i < items.Count; ++i)
                    {
                        // Tag holds the absolute PIDL set in Func_LoadExecs, so the desktop folder
                        // serves as the parent for every item.
                        ptr = (IntPtr)items[i].Tag;
                        pidls[i] = ptr;
                    }
                    IntPtr idl = IntPtr.Zero;
                    idl = isfDesktop.GetUIObjectOf(System.IntPtr.Zero, (uint)pidls.Length, pidls, ref Guids.IID_IContextMenu, out idl);
                    IContextMenu icm = (IContextMenu)Marshal.GetObjectForIUnknown(idl);
                    IntPtr pmenu = API.CreatePopupMenu();
                    icm.QueryContextMenu(pmenu, 0, 1, 0x7530, CMF.EXPLORE | CMF.CANRENAME);

                    uint iSelected = API.TrackPopupMenuEx(pmenu,
                        TPM.RETURNCMD,
                        Control.MousePosition.X, Control.MousePosition.Y,
                        this.Handle, IntPtr.Zero);

                    // Id 19 is again routed to label editing, whose result Icons_AfterEditLable
                    // applies.
                    if (iSelected == 19)
                    {
                        //rename stuff.
                        EditName(((ListView)sender).SelectedItems[0]);
                        return;
                    }
                    if (iSelected >= 1)
                    {
                        CMINVOKECOMMANDINFOEX invoke = new CMINVOKECOMMANDINFOEX();
                        invoke.cbSize = Marshal.SizeOf(typeof(CMINVOKECOMMANDINFOEX));
                        invoke.lpVerb = (IntPtr)(iSelected - 1);
                        invoke.lpDirectory = string.Empty;
                        invoke.fMask = 0;
                        invoke.ptInvoke = new POINT(Control.MousePosition.X, Control.MousePosition.Y);
                        invoke.nShow = 1;

                        icm.InvokeCommand(ref invoke);
                    }
                }
            }
        }

        /// <summary>
        /// Left double-click runs the shell menu's default command for the first selected item
        /// only, as Explorer would.
        /// </summary>
        private void Icons_DoubleClick(object sender, MouseEventArgs e)
        {
            //如果是鼠标左键则按默认操作
            if (e.Button != MouseButtons.Left) return;
            if (((ListView)sender).SelectedItems.Count <= 0) return;

            IntPtr ptr = (IntPtr)((ListView)sender).SelectedItems[0].Tag;
            IntPtr ppv;
            IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);
            IntPtr[] ptrs = new IntPtr[1];
            ptrs[0] = ptr;
            IntPtr idl = IntPtr.Zero;
            idl = isfDesktop.GetUIObjectOf(System.IntPtr.Zero, (uint)ptrs.Length, ptrs, ref Guids.IID_IContextMenu, out idl);
            IContextMenu icm = (IContextMenu)Marshal.GetObjectForIUnknown(idl);
            IntPtr pmenu = API.CreatePopupMenu();
            icm.QueryContextMenu(pmenu, 0, 1, 0x7530, CMF.EXPLORE | CMF.CANRENAME);

            // The default item's id is shifted down by one, matching idCmdFirst 1, to give the
            // verb offset.
            int defaultmenuitem = API.GetMenuDefaultItem(pmenu, false, 0);
            CMINVOKECOMMANDINFOEX invoke = new CMINVOKECOMMANDINFOEX();
            invoke.cbSize = Marshal.SizeOf(typeof(CMINVOKECOMMANDINFOEX));
            invoke.lpVerb = (IntPtr)(defaultmenuitem - 1);
            invoke.lpDirectory = string.Empty;
            invoke.fMask = 0;
            invoke.ptInvoke = new POINT(Control.MousePosition.X, Control.MousePosition.Y);
            invoke.nShow = 1;

            icm.InvokeCommand(ref invoke);
        }

        /// <summary>
        /// Renames the desktop item through the desktop folder and puts SetNameOf's result in the
        /// item's Tag.
        /// </summary>
        private void Icons_AfterEditLable(object sender, LabelEditEventArgs e)
        {
            try
            {
                IntPtr ppv;
                IShellFolder isfDesktop = API.GetDesktopFolder(out ppv);

                ListViewItem item = ((ListView)sender).Items[e.Item];
                IntPtr ptr = (IntPtr)item.Tag;
                item.Tag = isfDesktop.SetNameOf(this.Handle, ptr, e.Label, SHGNO.FOREDITING);
            }
            catch
            {
                // Any exception, for example a refused name, cancels the edit and keeps the old
                // label.
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Only file drops are accepted, shown as a link. With None the DragDrop handler does not
        /// run for other data.
        /// </summary>
        private void Icons_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Creates desktop shortcuts for dropped files and folders after confirmation, then reloads
        /// the executable lists.
        /// </summary>
        private void Icons_DragDrop(object sender, DragEventArgs e)
        {
            string[] Dragarray = (string[])e.Data.GetData(DataFormats.FileDrop);
            //获取拖放过来的文件路径 
            if (Dragarray.Length <= 0) return;

            // Choosing No drops the whole batch and creates no shortcuts.
            if (MessageBox.Show("您是否想在[执行图标]创建你所拖动的文件的快捷方式？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Each dropped path that exists is passed to the shortcut creator of its kind, directory
            // or file. Paths that no longer exist are skipped.
            for (int i = 0; i < Dragarray.Length; ++i)
            {
                if (Directory.Exists(Dragarray[i]))
                {
                    CreateShotrcut.CreateShotrcut_Dir(Dragarray[i]);
                }
                else if (File.Exists(Dragarray[i]))
                {
                    CreateShotrcut.CreateShotrcut_File(Dragarray[i]);
                }
            }
            // The lists are rebuilt directly, so the new shortcuts appear right after the drop.
            Func_LoadExecs();
        }

        private void 增加文件执行图标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling either dialog creates nothing. Neither handler reloads the lists itself.
            if (this.openFileDialog_Icons.ShowDialog() == DialogResult.OK)
            {
                CreateShotrcut.CreateShotrcut_File(this.openFileDialog_Icons.FileName);
            }
        }

        private void 增加目录执行图标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.DirBrowserDialog_Icons.ShowDialog() == DialogResult.OK)
            {
                CreateShotrcut.CreateShotrcut_Dir(this.DirBrowserDialog_Icons.SelectedPath);
            }
        }

        #endregion

        #region 插件启动菜单

        private void btn_Menus_plugin_Click(object sender, EventArgs e)
        {
            // Same toggle as the main menu: the open flag decides between Hide and Show, and Show
            // places the menu above the button.
            if (MenuStatus_plugin)
                this.cMenu_plugin.Hide();
            else
                this.cMenu_plugin.Show(this.btn_Menus_plugin, 0, -this.cMenu_plugin.Height);
        }

        private void cMenu_plugin_Opened(object sender, EventArgs e)
        {
            MenuStatus_plugin = true;
        }

        private void cMenu_plugin_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            MenuStatus_plugin = false;
        }

        /// <summary>
        /// 生成插件子菜单
        /// </summary>
        private void cMenu_plugin_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilds the plugin submenu on every opening so it matches the plugins present right
            // now. Any error leaves the submenu as far as it was built.
            try
            {
                this.启动插件ToolStripMenuItem.DropDownItems.Clear();
                string[] plugins = ctl_Plugin.common.GetPluginArray();
                if (plugins.Length <= 0)
                {
                    // With no plugins a disabled placeholder item stands in, so the submenu never
                    // opens empty.
                    ToolStripMenuItem emptyItem = new ToolStripMenuItem("列表为空");
                    emptyItem.Enabled = false;
                    this.启动插件ToolStripMenuItem.DropDownItems.Add(emptyItem);
                }
                else
                {
                    for (int i = 0; i < plugins.Length; i++)
                    {
                        ToolStripMenuItem pluginItem = new ToolStripMenuItem();
                        try
                        {
                            // The menu text is the assembly's product name. If that cannot be
                            // read, the file name without extension is used.
                            pluginItem.Text = GetInfo.GetAssemblyInfo(plugins[i]).ProductName;
                        }
                        catch
                        {
                            pluginItem.Text = Path.GetFileNameWithoutExtension(plugins[i]);
                        }
                        // The plugin's path is kept in Tag for PluginItem_click.
                        pluginItem.Tag = plugins[i];
                        pluginItem.Click += new EventHandler(PluginItem_click);
                        this.启动插件ToolStripMenuItem.DropDownItems.Add(pluginItem);
                    }
                }
            }
            catch { }
        }

        private void 管理插件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog with the string "插件" as its argument.
            frmConfig frmCfg = new frmConfig("插件");
            frmCfg.ShowDialog();
        }

        private void PluginItem_click(object sender, EventArgs e)
        {
            //将插件的路径放在了子菜单Tag成员之中，所以得到这个路径
            string _PluginPath = ((ToolStripMenuItem)sender).Tag.ToString();
            // A plugin removed since the menu was built is skipped, so the click does nothing.
            if (File.Exists(_PluginPath))
                Process.Start(_PluginPath);
        }

        #endregion

        /// <summary>
        /// 编辑名称
        /// </summary>
        /// <param name="lvi"></param>
        private void EditName(ListViewItem lvi)
        {
            //调用其自身编辑
            lvi.BeginEdit();
        }
    }
}
