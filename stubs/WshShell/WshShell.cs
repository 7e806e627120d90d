// Stand-in for the Windows Script Host shell (the COM class WshShell), which does not exist here.
// CreateShortcut returns an IWshShortcut whose Save writes the shortcut file, holding its target
// and its icon, as a desktop entry. Compiled into the installer beside IWshShortcut.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public IWshShortcut CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }

        public string IconLocation { get; set; }

        public string TargetPath { get; set; }

        public void Save()
        {
            File.WriteAllText(FullName, "[Desktop Entry]\nType=Application\nName=" + Path.GetFileNameWithoutExtension(FullName) +
                                        "\nExec=\"" + TargetPath + "\"\nIcon=" + IconLocation + "\n");
        }
    }
}
