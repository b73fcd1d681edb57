/*
 * NUnit tests drive the category data, the settings INI file, startup registration and the plugin
 * list. SetUp resets a test desktop before every test, so each test starts from the default data
 * and settings. Most tests call DataCtl, Data, Appsettings and the ctl_Plugin helpers directly and
 * check the results by reading back through the same API. The plugin test also opens frmConfig on
 * its plugin page and clicks its controls through TestDesktop's field and dialog-answering
 * helpers.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using 清爽桌面.ctl_Common;
using 清爽桌面.ctl_FileManage;
using 清爽桌面.dataClass;

namespace 清爽桌面.Tests
{
    [TestFixture]
    public class DataTests
    {
        [SetUp]
        public void SetUp()
        {
            TestDesktop.Reset();
        }

        /// <summary>
        /// Gives null when no category has that name, which the IsNull checks use to confirm that a
        /// rename or delete removed the old name.
        /// </summary>
        static string ExtOf(string name)
        {
            Sorts sort = DataCtl.GetAllFileSorts().FirstOrDefault(s => s.Name == name);
            return sort == null ? null : sort.Ext;
        }

        [Test]
        public void CategoriesAreAddedModifiedRenamedAndDeleted()
        {
            int before = DataCtl.GetAllFileSorts().Length;
            // DealExt turns this input into "TXT;log;md": the dot, the asterisk, the full-width
            // comma and the doubled semicolon act only as separators or are dropped, and letter
            // case is kept.
            Assert.IsTrue(DataCtl.Add("文本", DataCtl.DealExt(" .TXT，log;; *md ")));
            Assert.AreEqual("TXT;log;md", ExtOf("文本"));
            Assert.AreEqual(before + 1, DataCtl.GetAllFileSorts().Length);

            // Modify changes the name and the extension list together, so afterwards the old name
            // must be gone.
            Assert.IsTrue(DataCtl.Modify("文本", "日志", "log;out"));
            Assert.IsNull(ExtOf("文本"));
            Assert.AreEqual("log;out", ExtOf("日志"));

            Assert.IsTrue(DataCtl.ModifySortName("日志", "记录"));
            Assert.AreEqual("log;out", ExtOf("记录"));

            Assert.IsTrue(DataCtl.Delete("记录"));
            Assert.IsNull(ExtOf("记录"));
            Assert.AreEqual(before, DataCtl.GetAllFileSorts().Length);
        }

        [Test]
        public void TypedExtensionsAreCleanedToSemicolonLists()
        {
            Assert.AreEqual("JPG;png;gif", DataCtl.DealExt(" .JPG，png;; *gif "));
            // Characters that cannot appear in file names are dropped rather than splitting
            // entries, so "a\b/:" becomes "ab", while the comma and the full-width semicolon split
            // "cd" and "ef".
            Assert.AreEqual("ab;cd;ef", DataCtl.DealExt("a\\b/:, c?d\"<；>e|f"));
            Assert.AreEqual("", DataCtl.DealExt(" ., *;； "));
        }

        [Test]
        public void DataFileIsBackedUpRestoredAndInitialised()
        {
            // The backup is taken while only the defaults exist, so Restore must bring back
            // exactly that count after a category is added.
            string backup = Data.GetRealPath() + "backup.dat";
            int defaults = DataCtl.GetAllFileSorts().Length;
            Assert.Greater(defaults, 0);
            Assert.IsTrue(Data.Backup(backup));

            DataCtl.Add("文本", "txt");
            Assert.AreEqual(defaults + 1, DataCtl.GetAllFileSorts().Length);
            Assert.IsTrue(Data.Restore(backup));
            Assert.AreEqual(defaults, DataCtl.GetAllFileSorts().Length);

            DataCtl.Add("文本", "txt");
            // Init_Datafile brings back the default categories and discards the one just added.
            Assert.IsTrue(Data.Init_Datafile());
            Assert.AreEqual(defaults, DataCtl.GetAllFileSorts().Length);

            // Both return false rather than throwing when the target folder or the source file
            // does not exist.
            Assert.IsFalse(Data.Backup(Data.GetRealPath() + "no-such-folder/x.dat"));
            Assert.IsFalse(Data.Restore(Data.GetRealPath() + "no-such-file.dat"));
        }

        [Test]
        public void SettingsRoundTripThroughTheIniFile()
        {
            // These expected values are the defaults the reset desktop starts with; the later
            // reads show that section and key names match regardless of case and that a missing
            // key gives "".
            Assert.AreEqual("1", Appsettings.GetConfig("base", "Is_Opacity"));
            Assert.AreEqual("85", Appsettings.GetConfig("base", "Opacity"));
            Assert.IsTrue(Appsettings.SetConfig("Base", "Opacity", "60"));
            Assert.IsTrue(Appsettings.SetConfig("Base", "Is_Hotkey", "0"));
            Assert.AreEqual("60", Appsettings.GetConfig("base", "opacity"));
            Assert.AreEqual("0", Appsettings.GetConfig("Base", "Is_Hotkey"));
            Assert.AreEqual("9", Appsettings.GetConfig("Base", "Hotkey_key"));
            Assert.AreEqual("", Appsettings.GetConfig("Base", "Missing"));
        }

        [Test]
        public void StartupIsRegisteredAndRemoved()
        {
            // Removing first makes the test independent of any registration left over, and the
            // final removal returns false because nothing is left to delete.
            Appsettings.SetDelete_Startup();
            Assert.IsFalse(Appsettings.GetStartup());
            Assert.IsTrue(Appsettings.SetStartup());
            Assert.IsTrue(Appsettings.GetStartup());
            // The Run value must end with the quoted program path followed by the -startup
            // argument.
            StringAssert.EndsWith("\" -startup", ctl_SysRegManage.common.GetValue_String("HKCU", @"Software\Microsoft\Windows\CurrentVersion\Run", "BirskDesktop"));
            Assert.IsTrue(Appsettings.SetDelete_Startup());
            Assert.IsFalse(Appsettings.GetStartup());
            Assert.IsFalse(Appsettings.SetDelete_Startup());
        }

        [Test]
        public void PluginsAreListedWithTheirVersionInformation()
        {
            string dir = Data.GetRealPath() + "Plugins";
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // With no Plugins folder the list is empty rather than an error.
            Assert.AreEqual(0, ctl_Plugin.common.GetPluginArray().Length);

            Directory.CreateDirectory(dir);
            // readme.txt sits beside the compiled tool.exe, and the count of 1 below shows that it
            // is not listed as a plugin.
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "");
            CompilerParameters options = new CompilerParameters();
            options.GenerateExecutable = true;
            options.OutputAssembly = Path.Combine(dir, "tool.exe");
            CompilerResults result = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options,
                "[assembly: System.Reflection.AssemblyProduct(\"截图工具\")]" +
                "[assembly: System.Reflection.AssemblyCompany(\"示例公司\")]" +
                "[assembly: System.Reflection.AssemblyFileVersion(\"2.1.0.0\")]" +
                "[assembly: System.Reflection.AssemblyInformationalVersion(\"2.1\")]" +
                "class P { static void Main() { } }");
            Assert.IsFalse(result.Errors.HasErrors);

            string[] plugins = ctl_Plugin.common.GetPluginArray();
            Assert.AreEqual(1, plugins.Length);
            ctl_Plugin.AssemblyInfo info = ctl_Plugin.GetInfo.GetAssemblyInfo(plugins[0]);
            Assert.AreEqual("截图工具", info.ToString());
            Assert.AreEqual("示例公司", info.Company);
            Assert.AreEqual("2.1", info.Version);
            StringAssert.Contains("截图工具", ctl_Plugin.GetInfo.GetAssemblyInfo_OutHTML(info));

            using (frmConfig form = new frmConfig("插件"))
            {
                form.Show();
                ListBox list = TestDesktop.Field<ListBox>(form, "lb_plugin");
                Button uninstall = TestDesktop.Field<Button>(form, "plugin_DeleteIt");
                list.SelectedIndex = 0;
                // Replacing the plugin file with a folder of the same name makes the uninstall
                // fail, so the dialogs shown are the confirmation and then the failure message,
                // and the list keeps its item.
                File.Delete(plugins[0]);
                Directory.CreateDirectory(plugins[0]);
                Assert.AreEqual("请确认\n失败\n", TestDesktop.Answering(DialogResult.Yes, uninstall.PerformClick));
                Assert.AreEqual(1, list.Items.Count);

                // With a plain file back in place the second uninstall succeeds, removing the
                // plugin from the list box and from the folder.
                Directory.Delete(plugins[0]);
                File.WriteAllText(plugins[0], "");
                TestDesktop.Answering(DialogResult.Yes, uninstall.PerformClick);
                Assert.AreEqual(0, list.Items.Count);
                Assert.AreEqual(0, ctl_Plugin.common.GetPluginArray().Length);
            }
            Directory.Delete(dir, true);
        }
    }
}
