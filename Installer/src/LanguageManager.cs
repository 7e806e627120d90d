/*
 * Maps the chosen language code to culture settings and language-specific resources: the thread
 * culture, the licence text and the name of the structures archive. The EULA and structures
 * lookups fall back to English for codes they do not list, while the logo is the same for every
 * language.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using Installer.Properties;

namespace Installer
{
    public static class LanguageManager
    {
        /// <summary>
        /// Copied from Program.language when the class is first used; later changes to
        /// Program.language are not seen here, whereas Initialize reads Program.language directly.
        /// </summary>
        public static string Language = Program.language;

        public static void Initialize()
        {
            CultureInfo cultureInfo = new CultureInfo(Program.language);
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        public static Bitmap GetLogoDialogo()
        {
            switch(Language)
            {
                default:
                    return Resources.LogoIT;
            }
        }

        public static string GetEula()
        {
            switch(Language)
            {
                case "en":
                    return Resources.EulaEN;
                case "it":
                    return Resources.EulaIT;
                case "fr":
                    return Resources.EulaFR;
                case "de":
                    return Resources.EulaDE;
                case "es":
                    return Resources.EulaES;
            }

            return Resources.EulaEN;
        }

        public static string GetStructuresName()
        {
            switch(Language)
            {
                case "en":
                    return "StruttureEN";
                case "de":
                    return "StruttureDE";
                case "it":
                    return "StruttureIT";
                case "fr":
                    return "StruttureFR";
            }

            return "StruttureEN";
        }
    }
}
