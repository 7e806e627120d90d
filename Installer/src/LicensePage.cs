/*
 * Shows a read-only RTF license with localized labels, and turns on the installer's Next button
 * when built and each time the page is shown.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    public partial class LicensePage : UserControl
    {
        public LicensePage()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the label and text box fields this
            // call fills.
            InitializeStrings();

            Program.EnableNextButton(true);
        }
        private void InitializeStrings()
        {
            this.tbLicenza.Rtf = LanguageManager.GetEula();

            //Caricamento testi
            lLicenza.Text = Multilanguage.Language.LicenceTitleEULA;
            lInfoFinale.Text = Multilanguage.Language.LicenseAcceptanceTerms;
            lInfoLicenza.Text = Multilanguage.Language.LicenseDescription;


        }

        private void LicensePage_VisibleChanged(object sender, EventArgs e)
        {
            // The constructor's call runs only once, so showing the page again re-enables Next
            // here.
            if (Visible)
            {
                Program.EnableNextButton(true);
            }
        }
    }
}
