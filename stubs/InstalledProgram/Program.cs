// Stand-in for the program that the installer installs (Dialogo AAC.exe, inside the exeFull64
// and exeFull archives of the download server stand-in): it only shows that it started.
using System.Windows.Forms;

static class Program
{
    static void Main()
    {
        MessageBox.Show("Dialogo AAC started.", "Dialogo AAC");
    }
}
