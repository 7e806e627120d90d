/*
 * Shows the welcome heading and description in the current language, and enables the installer's
 * Next button through Program each time the page is shown.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    public partial class WelcomePage : UserControl
    {
        public WelcomePage()
        {
            InitializeComponent();
            InitializeStrings();
        }

        void InitializeStrings()
        {
            lIntestazione.Text = Multilanguage.Language.lWelcomeIntestazione;
            lDescrizione.Text = Multilanguage.Language.lWelcomeDescription;
        }

        private void WelcomePage_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hiding as well, so only becoming visible enables Next.
            if(Visible)
            {
                Program.EnableNextButton(true);
            }
        }
    }
}
