namespace Installer
{
    /// <summary>
    /// The packages of the program. ToString gives the name that the registration and download
    /// servers know, which is what the callers compare: "full" or "demo".
    /// </summary>
    public sealed class SoftwareType
    {
        public static readonly SoftwareType DialogoAAC = new SoftwareType("full");

        public static readonly SoftwareType DialogoAACDemo = new SoftwareType("demo");

        private readonly string name;

        private SoftwareType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
