using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using 清爽桌面.ctl_Common;

namespace 清爽桌面.Tests
{
    /// <summary>
    /// The desktop, settings and data files that every test starts from: a Desktop folder beside
    /// the test assembly, served as the shell's desktop by the stand-in (DESKTOP) and named in
    /// the registry value that the program reads.
    /// </summary>
    static class TestDesktop
    {
        public static readonly string Dir = Data.GetRealPath() + "Desktop";

        public static void Reset()
        {
            Environment.SetEnvironmentVariable("DESKTOP", Dir);
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "desktop", Dir);
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            Appsettings.InitConfig();
            Data.Init_Datafile();
        }

        public static string Make(string name)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, name);
            return path;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Answers every message box that opens during action, and returns their captions, one a line.
        /// </summary>
        public static string Answering(DialogResult answer, Action action)
        {
            string texts = "";
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().DeclaringType != typeof(MessageBox)) continue;
                    texts += f.Text + "\n";
                    f.DialogResult = answer;
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
