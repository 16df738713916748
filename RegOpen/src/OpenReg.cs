/*
 * Turns a program's start at logon on or off, and reports whether it is on, using two places. One
 * is a value named after the program in the current user's Run registry key, holding its path. The
 * other is a .lnk shortcut of the same name in the all-users Startup folder. Registration tries
 * the registry first and falls back to the shortcut when writing the value fails; isReg and
 * CanCelReg look at both. Each public method opens the Run key itself and expects it to exist
 * already, because OpenSubKey does not create it.
 */
using System.IO;
using Microsoft.Win32;
using IWshRuntimeLibrary;

namespace RegOpen
{
    public class OpenReg
    {
        /// <summary>
        /// Full path, written as the Run value and as the shortcut target.
        /// </summary>
        private string AppPath;
        /// <summary>
        /// Name of the Run value, and of the shortcut file AppName.lnk.
        /// </summary>
        private string AppName;
        /// <summary>

        /// 构造函数

        /// </summary>

        /// <param name="ApplicationPath">应用程序路径（全路径）

        ///<param name="ApplicationName">在注册表中记录的键值（此值请写应用程序的主文件名,不包含扩展名）

        public OpenReg(string ApplicationPath, string ApplicationName)
        {
            AppPath = ApplicationPath;
            AppName = ApplicationName;
        }
        /// <summary>

        /// 是否已经注册当前提供的应用程序开机自动启动

        /// </summary>

        public bool isReg()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // A missing Run value is not the final answer: the Startup shortcut is checked next,
            // and any error there counts as not registered.
            if (rk.GetValue(AppName) == null)
            {
                rk.Close();
                try
                {
                    // Uses the ProgramData Startup folder, and switches to the older localized
                    // all-users Start Menu path only when the first is absent and the second
                    // exists. RegForApp and CanCelReg repeat the same choice, so all three agree
                    // on where the shortcut lives.
                    string startFolder = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup";
                    if (!Directory.Exists(startFolder) && Directory.Exists(@"C:\Documents and Settings\All Users\「开始」菜单\程序\启动"))
                    {
                        startFolder = @"C:\Documents and Settings\All Users\「开始」菜单\程序\启动";
                    }
                    string shortcut = startFolder + "\\" + AppName + ".lnk";
                    FileInfo fi = new FileInfo(shortcut);
                    if (fi.Exists)
                    {
                        return true;
                    }
                }
                catch { }
                return false;
            }
            else
            {
                rk.Close();
                return true;
            }
        }
        /// <summary>

        /// 注册应用程序开机自动启动

        /// </summary>

        public bool RegForApp()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            try
            {
                // Overwrites any existing value of the same name.
                rk.SetValue(AppName, AppPath);
                rk.Close();
                return true;
            }
            catch
            {
                // If the value cannot be written for any reason, a Startup shortcut is used
                // instead. An existing shortcut is kept as it is, without being retargeted, and
                // still counts as success.
                rk.Close();
                try
                {
                    WshShell shell = new WshShellClass();
                    string startFolder = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup";
                    if (!Directory.Exists(startFolder) && Directory.Exists(@"C:\Documents and Settings\All Users\「开始」菜单\程序\启动"))
                    {
                        startFolder = @"C:\Documents and Settings\All Users\「开始」菜单\程序\启动";
                    }
                    string shortcut = startFolder + "\\" + AppName + ".lnk";
                    FileInfo fi = new FileInfo(shortcut);
                    if (!fi.Exists)
                    {
                        IWshShortcut link = (IWshShortcut)shell.CreateShortcut(shortcut);
                        link.TargetPath = AppPath;
                        link.Save();
                    }
                    return true;
                } catch{}
                return false;
            }
        }

        /// <summary>

        /// 取消开机自动启动

        /// </summary>

        public bool CanCelReg()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            try
            {
                // DeleteValue throws when the value is absent. That error, like any other, is
                // ignored so that the shortcut is still removed.
                rk.DeleteValue(AppName);
                rk.Close();
            }
            catch
            {
                rk.Close();
            }
            try
            {
                string startFolder = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup";
                if (!Directory.Exists(startFolder) && Directory.Exists(@"C:\Documents and Settings\All Users\「开始」菜单\程序\启动"))
                {
                    startFolder = @"C:\Documents and Settings\All Users\「开始」菜单\程序\启动";
                }
                string shortcut = startFolder + "\\" + AppName + ".lnk";
                if (File.Exists(shortcut))
                {
                    File.Delete(shortcut);
                }
            }
            catch
            {
                // Returns false only when the shortcut step fails; a failed registry delete does
                // not change the result.
                return false;
            }
            return true;
        }
    }
}
