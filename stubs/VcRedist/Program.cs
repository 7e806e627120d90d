// Stand-in for the Visual C++ 2015 runtime installer (vc_redist.x64.exe) that
// InstallationPage.InstallRedist starts: it installs nothing, records the runtime's registry key
// that InstallRedist looks for, and exits 0.
using Microsoft.Win32;

static class Program
{
    static int Main()
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\14.0\VC\Runtimes\x64"))
        {
            key.SetValue("Installed", 1);
        }
        return 0;
    }
}
