/*
 * Exercises the main form's desktop icon panel, its reaction to shell change notices, in-place
 * renaming, shortcut helpers and the category tabs. Every test works on the reset test desktop
 * plus a folder outside it, builds the form, fills or pokes its lists through private members, and
 * then checks both the list views and the files on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using NUnit.Framework;
using 清爽桌面.ctl_Common;

namespace 清爽桌面.Tests
{
    [TestFixture]
    public class ShellTests
    {
        /// <summary>
        /// Folder outside the desktop, created again on each setup, used as a drop source and as a
        /// shortcut target.
        /// </summary>
        string outside;

        [SetUp]
        public void SetUp()
        {
            TestDesktop.Reset();
            outside = Data.GetRealPath() + "外部目录";
            Directory.CreateDirectory(outside);
        }

        /// <summary>
        /// Returns the item texts of the named private list view on the form.
        /// </summary>
        static string[] Names(frmMain form, string list)
        {
            return TestDesktop.Field<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Test]
        public void IconPanelSortsTheDesktopAndTakesDroppedFoldersAndFiles()
        {
            Directory.CreateDirectory(Path.Combine(TestDesktop.Dir, "文件夹"));
            TestDesktop.Make("程序.exe");
            TestDesktop.Make("README");
            TestDesktop.Make("说明.txt");
            string tool = Path.Combine(outside, "工具.exe");
            File.WriteAllText(tool, "");
            using (frmMain form = new frmMain())
            {
                // Drops the outside folder and an executable inside it as a file-drop with Link
                // effect on the folder list.
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { outside, tool }), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
                TestDesktop.Answering(DialogResult.Yes, () => TestDesktop.Call(form, "Icons_DragDrop", TestDesktop.Field<ListView>(form, "lv_Exec_Dirs"), drop));
                // The dropped folder becomes a shortcut on the desktop named after it and pointing
                // back at it.
                Assert.AreEqual(outside, CreateShotrcut.GetPaht_FromShortcut(Path.Combine(TestDesktop.Dir, "外部目录.lnk")));
                IWshShortcut link = (IWshShortcut)new WshShell().CreateShortcut(Path.Combine(TestDesktop.Dir, "工具.lnk"));
                // The executable's shortcut targets the file and uses its containing folder as the
                // working directory.
                Assert.AreEqual(new[] { tool, outside }, new[] { link.TargetPath, link.WorkingDirectory });
                // The system list holds these four fixed entries in this order.
                Assert.AreEqual(new[] { "Documents", "Computer", "Network", "Recycle Bin" }, Names(form, "lv_Exec_Sys"));
                CollectionAssert.AreEquivalent(new[] { "文件夹", "外部目录.lnk" }, Names(form, "lv_Exec_Dirs"));
                // Order is ignored here; the extensionless file sits with the executables and
                // shortcuts, while 说明.txt appears in neither list.
                CollectionAssert.AreEquivalent(new[] { "程序.exe", "README", "工具.lnk" }, Names(form, "lv_Exec_Other"));
            }
        }

        [Test]
        public void DesktopChangeNoticesReloadTheIconPanel()
        {
            using (frmMain form = new frmMain())
            {
                // The lists are loaded first so the notice below has contents to refresh.
                form.Func_LoadExecs();
                // Builds a WM_SHNOTIFY message for the form: the path is parsed into an item ID
                // list through the desktop folder, stored in a two-pointer block whose second slot
                // is zero, and that block is the wParam while the event code is the lParam.
                Func<string, int, object[]> notice = (path, evt) =>
                {
                    uint eaten, attributes = 0;
                    IntPtr pidl, ppv;
                    WinShell.API.GetDesktopFolder(out ppv).ParseDisplayName(IntPtr.Zero, IntPtr.Zero, path, out eaten, out pidl, ref attributes);
                    IntPtr items = Marshal.AllocHGlobal(2 * IntPtr.Size);
                    Marshal.WriteIntPtr(items, pidl);
                    Marshal.WriteIntPtr(items, IntPtr.Size, IntPtr.Zero);
                    return new object[] { Message.Create(form.Handle, windows.WM_SHNOTIFY, items, (IntPtr)evt) };
                };
                TestDesktop.Make("新程序.exe");
                TestDesktop.Call(form, "WndProc", notice(Path.Combine(TestDesktop.Dir, "新程序.exe"), 2));
                // A file created after loading appears once the notice with code 2 is handled.
                CollectionAssert.Contains(Names(form, "lv_Exec_Other"), "新程序.exe");
                // No assertion follows: a notice for "/" with code 4096 only has to be handled
                // without throwing.
                TestDesktop.Call(form, "WndProc", notice("/", 4096));
            }
        }

        [Test]
        public void LabelEditRenamesTheItemOnDisk()
        {
            TestDesktop.Make("程序.exe");
            TestDesktop.Make("已有.exe");
            using (frmMain form = new frmMain())
            {
                form.Func_LoadExecs();
                ListView list = TestDesktop.Field<ListView>(form, "lv_Exec_Other");
                int index = list.Items.Cast<ListViewItem>().First(i => i.Text == "程序.exe").Index;

                LabelEditEventArgs edit = new LabelEditEventArgs(index, "工具.exe");
                TestDesktop.Call(form, "Icons_AfterEditLable", list, edit);
                // An accepted rename leaves the edit standing and moves the file on disk to the
                // new name.
                Assert.IsFalse(edit.CancelEdit);
                Assert.IsTrue(File.Exists(Path.Combine(TestDesktop.Dir, "工具.exe")));
                Assert.IsFalse(File.Exists(Path.Combine(TestDesktop.Dir, "程序.exe")));

                edit = new LabelEditEventArgs(index, "已有.exe");
                TestDesktop.Call(form, "Icons_AfterEditLable", list, edit);
                // Renaming onto a name that already exists is cancelled, and the earlier rename
                // result stays on disk.
                Assert.IsTrue(edit.CancelEdit);
                Assert.IsTrue(File.Exists(Path.Combine(TestDesktop.Dir, "工具.exe")));
            }
        }

        [Test]
        public void ShortcutsPointBackAtTheirTargets()
        {
            string program = Path.Combine(outside, "程序.exe");
            File.WriteAllText(program, "");
            CreateShotrcut.CreateShotrcut_File(program);
            // The shortcut is placed on the desktop and named after the file without its
            // extension.
            Assert.AreEqual(program, CreateShotrcut.GetPaht_FromShortcut(Path.Combine(TestDesktop.Dir, "程序.lnk")));
            // A file that is not a valid shortcut yields "+=" instead of a path.
            Assert.AreEqual("+=", CreateShotrcut.GetPaht_FromShortcut(TestDesktop.Make("坏.lnk")));
        }

        [Test]
        public void CabinetTabsFollowTheCategories()
        {
            TestDesktop.Make("照片.jpg");
            TestDesktop.Make("笔记.txt");
            TestDesktop.Make("数据.xyz");
            TestDesktop.Make("程序.exe");
            using (frmMain form = new frmMain())
            {
                form.Func_LoadFiles();
                TabControl tabs = TestDesktop.Field<TabControl>(form, "tabFileManage");
                string[] titles = tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                // One tab per category in stored order, then the unknown category last.
                Assert.AreEqual(ctl_FileManage.DataCtl.GetAllFileSorts().Select(s => s.Name).Concat(new[] { "未知分类" }).ToArray(), titles);
                // Each tab's first control is taken to be its file list.
                Func<string, string[]> files = title => ((ListView)tabs.TabPages[Array.IndexOf(titles, title)].Controls[0])
                    .Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Assert.AreEqual(new[] { "照片.jpg" }, files("图片"));
                Assert.AreEqual(new[] { "笔记.txt" }, files("文档"));
                Assert.AreEqual(new[] { "数据.xyz" }, files("未知分类"));
            }
        }
    }
}
