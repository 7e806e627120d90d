namespace Installer
{
    /// <summary>
    /// The package being installed and its version, which is the installer's own.
    /// </summary>
    public class SoftwareInfo
    {
        public SoftwareInfo(SoftwareType softwareType)
        {
            System.Version version = typeof(SoftwareInfo).Assembly.GetName().Version;

            SoftwareType = softwareType;
            Major = version.Major.ToString();
            Minor = version.Minor.ToString();
            // The third part, as InstallationPage.UpdateRegister stores the release.
            Revision = version.Build.ToString();
        }

        public SoftwareType SoftwareType { get; private set; }

        public string Major { get; private set; }

        public string Minor { get; private set; }

        public string Revision { get; private set; }

        public string Version
        {
            get { return Major + "." + Minor + "." + Revision; }
        }

        public override string ToString()
        {
            return SoftwareType.ToString();
        }
    }
}
