/*
 * Drives three of the program's forms the way a user would and checks their effect on the stored
 * categories, on a backup folder and on the application's lifetime. Each test starts from the
 * fresh desktop and data files that TestDesktop.Reset builds, reaches private controls through
 * reflection, and wraps any click that opens a message box in TestDesktop.Answering, which answers
 * the box and returns its caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using 清爽桌面.ctl_Common;
using 清爽桌面.ctl_FileManage;

namespace 清爽桌面.Tests
{
    [TestFixture]
    public class FormTests
    {
        [SetUp]
        public void SetUp()
        {
            TestDesktop.Reset();
        }

        /// <summary>
        /// Returns the extension list stored for the first category with this name, or null when no
        /// category has it, which is how a deletion is detected.
        /// </summary>
        static string ExtOf(string name)
        {
            return DataCtl.GetAllFileSorts().Where(s => s.Name == name).Select(s => s.Ext).FirstOrDefault();
        }

        [Test]
        public void SortManagerEditsTheCategories()
        {
            using (frmFileSortManage form = new frmFileSortManage())
            {
                form.Show();
                TextBox name = TestDesktop.Field<TextBox>(form, "txt_Name");
                TextBox ext = TestDesktop.Field<TextBox>(form, "txt_Ext");
                ListView list = TestDesktop.Field<ListView>(form, "lv_Sorts");
                Func<string, Button> button = n => TestDesktop.Field<Button>(form, n);
                // Selects the list row whose text matches; First throws if no row has that text,
                // so every later step depends on the earlier add or rename having reached the
                // list.
                Action<string> choose = n => list.Items.Cast<ListViewItem>().First(i => i.Text == n).Selected = true;

                name.Text = "文本";
                ext.Text = "txt; log";
                button("btn_Add").PerformClick();
                // The extensions were typed with a space after the semicolon, and the stored value
                // has no spaces.
                Assert.AreEqual("txt;log", ExtOf("文本"));

                choose("文本");
                name.Text = "记录";
                button("btn_Modify").PerformClick();
                // Renaming the category keeps its extension list.
                Assert.AreEqual("txt;log", ExtOf("记录"));
                choose("记录");
                ext.Text = "log";
                button("btn_Modify").PerformClick();
                Assert.AreEqual("log", ExtOf("记录"));

                choose("记录");
                name.Text = " ";
                // A blank name is refused with one message box captioned 提示, and the stored
                // extension list stays as it was.
                Assert.AreEqual("提示\n", TestDesktop.Answering(DialogResult.OK, () => button("btn_Modify").PerformClick()));
                Assert.AreEqual("log", ExtOf("记录"));

                choose("记录");
                // Deletion needs a Yes to the confirmation; afterwards the category is gone from
                // both the data and the list view.
                TestDesktop.Answering(DialogResult.Yes, () => button("btn_Delete").PerformClick());
                Assert.IsNull(ExtOf("记录"));
                Assert.IsFalse(list.Items.Cast<ListViewItem>().Any(i => i.Text == "记录"));
            }
        }

        [Test]
        public void BackupCopiesTheChosenCategories()
        {
            // The text file belongs to neither checked choice (图片 and the unknown category), so no
            // backup below copies it.
            TestDesktop.Make("照片.jpg");
            TestDesktop.Make("笔记.txt");
            TestDesktop.Make("数据.xyz");
            string target = Data.GetRealPath() + "备份";
            // The target is removed first so the listings compare against this test's runs alone.
            if (Directory.Exists(target)) Directory.Delete(target, true);
            // Lists paths relative to the target with forward slashes, sorted, so the comparison
            // ignores separator and enumeration order.
            Func<SearchOption, string[]> listing = option => Directory.GetFiles(target, "*", option)
                .Select(f => f.Substring(target.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();

            Func<bool, bool, string> backup = (autoRename, withPath) =>
            {
                using (frmBackupFiles form = new frmBackupFiles())
                {
                    form.Show();
                    CheckedListBox sorts = TestDesktop.Field<CheckedListBox>(form, "clb_Sorts");
                    // FindIndex gives -1 when no item is named 图片, and SetItemChecked then throws.
                    sorts.SetItemChecked(sorts.Items.Cast<dataClass.Sorts>().ToList().FindIndex(s => s.Name == "图片"), true);
                    TestDesktop.Field<CheckBox>(form, "cb_Unknown").Checked = true;
                    TestDesktop.Field<RadioButton>(form, autoRename ? "rb_AutoRename" : "rb_Replace").Checked = true;
                    TestDesktop.Field<TextBox>(form, "txt_Path").Text = withPath ? target : "";
                    return TestDesktop.Answering(DialogResult.OK, () => TestDesktop.Field<Button>(form, "btn_Start").PerformClick());
                }
            };

            // With an empty path the form shows one box captioned 提示 and creates no folder.
            Assert.AreEqual("提示\n", backup(true, false));
            Assert.IsFalse(Directory.Exists(target));

            Assert.AreEqual("备份中断\n", backup(true, true));
            Assert.AreEqual(new[] { "图片/照片.jpg", "未知分类/数据.xyz" }, listing(SearchOption.AllDirectories));

            backup(true, true);
            // A second run in auto-rename mode keeps the first copies and adds a "_1" copy beside
            // each.
            Assert.AreEqual(new[] { "图片/照片.jpg", "图片/照片_1.jpg", "未知分类/数据.xyz", "未知分类/数据_1.xyz" }, listing(SearchOption.AllDirectories));

            backup(false, true);
            // Replace mode overwrites in place, so the count stays at four.
            Assert.AreEqual(4, listing(SearchOption.AllDirectories).Length);

            Directory.Delete(target, true);
            dataClass.Sorts[] pictures = DataCtl.GetAllFileSorts().Where(s => s.Name == "图片").ToArray();
            using (frmBackupFiles_Processing processing = new frmBackupFiles_Processing(pictures, frmBackupFiles.SAMENAME.AutoRename, target, true))
            {
                // Cancel is clicked before the dialog is shown; the box raised while it opens is
                // answered OK, and no target folder is created.
                TestDesktop.Call(processing, "btnCancel_Click", null, EventArgs.Empty);
                TestDesktop.Answering(DialogResult.OK, () => processing.ShowDialog());
            }
            Assert.IsFalse(Directory.Exists(target));
        }

        [Test]
        public void StartupContextRunsHiddenUntilTheMainFormCloses()
        {
            frmMain form = new frmMain();
            bool shown = true;
            Timer timer = new Timer();
            timer.Interval = 300;
            // The timer fires inside Application.Run: it records visibility first, then closes the
            // form and answers Yes to its confirmation, which ends the run loop.
            timer.Tick += delegate
            {
                timer.Stop();
                shown = form.Visible;
                TestDesktop.Answering(DialogResult.Yes, form.Close);
            };
            timer.Start();
            Application.Run(new myCtl.HideOnStartupApplicationContext(form));
            timer.Dispose();
            Assert.IsFalse(shown);
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
