// Stand-in for IWshRuntimeLibrary, the interop assembly of Windows Script Host (no registry serves
// it): only what RegOpen.OpenReg calls. A shortcut is saved as a file holding its target path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private string FullName;
        public WshShortcut(string PathLink)
        {
            FullName = PathLink;
        }
        public string TargetPath { get; set; }
        public void Save()
        {
            File.WriteAllText(FullName, TargetPath);
        }
    }
}
