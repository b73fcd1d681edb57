/*
 * Creates desktop .lnk shortcuts to files or folders through the Windows Script Host shell, and
 * reads a shortcut's target back. Each shortcut is named after its target and opens in a normal
 * window.
 */
using System;
using System.IO;
using IWshRuntimeLibrary;

namespace 清爽桌面.ctl_Common
{
    class CreateShotrcut
    {
        public static void CreateShotrcut_File(string path)
        {
            string File_Name = Path.GetFileNameWithoutExtension(path);
            string Directory_Name = Path.GetDirectoryName(path);
            var shell = new WshShell();
            // The shortcut name is the base name without extension, so targets sharing a base name
            // map to one .lnk.
            IWshShortcut shortcut =
                (IWshShortcut)shell.CreateShortcut(WinShell.API.GetSpecialFolderPath(IntPtr.Zero, WinShell.ShellSpecialFolders.DESKTOPDIRECTORY) + "\\" + File_Name + ".lnk");
            shortcut.TargetPath = path;
            // Setting the target's folder as working directory makes relative paths resolve there.
            shortcut.WorkingDirectory = Directory_Name;
            shortcut.WindowStyle = 1;
            shortcut.Save();
        }
        public static void CreateShotrcut_Dir(string path)
        {
            string File_Name = Path.GetFileNameWithoutExtension(path);
            string Desc_File_Name;
            // A drive root has no name, so "C:\" becomes "C盘".
            if (string.IsNullOrEmpty(File_Name))
                Desc_File_Name = path.Replace(":\\", "盘");
            else
                Desc_File_Name = File_Name;
            var shell = new WshShell();
            IWshShortcut shortcut =
                (IWshShortcut)shell.CreateShortcut(WinShell.API.GetSpecialFolderPath(IntPtr.Zero, WinShell.ShellSpecialFolders.DESKTOPDIRECTORY) + "\\" + Desc_File_Name + ".lnk");
            shortcut.TargetPath = path;
            shortcut.WindowStyle = 1;
            shortcut.Save();
        }
        public static string GetPaht_FromShortcut(string path)
        {
            try
            {
                var shell = new WshShell(); //Create a new WshShell Interface
                // Opening the existing .lnk lets its target be read.
                IWshShortcut link = (IWshShortcut)shell.CreateShortcut(path); //Link the interface to our shortcut
                return link.TargetPath;
            }
            catch
            {
                // Any failure returns "+=" instead of throwing.
                return "+=";
            }
        }
    }
}
