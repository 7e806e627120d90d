/*
 * Runs a licence dialog that lets the user continue only after opening both licence links and
 * ticking both boxes. Each link handler marks its link visited and passes its address to OpenLink.
 * Both checkboxes share one handler, which shows Next only when both links are visited and both
 * boxes are ticked. Ticking both without visiting both links shows a message and clears the boxes.
 * Next closes the dialog with OK, and Annulla closes it with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    public partial class LicencePageArasaac : Form
    {
        public bool result;

        public LicencePageArasaac()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the controls only exist from then
            // on; it replaces the designer's texts with those of the current language.
            InitializeStrings();
        }

        void InitializeStrings()
        {
            lInfoLicenza.Text = Multilanguage.Language.lblArasaacInfo;
            linkARASAAC.Text = Multilanguage.Language.lblLicArasaac;
            linkCC.Text = Multilanguage.Language.lblLicCC;
            cbOk.Text = Multilanguage.Language.lblVisLic;
            cbAccept.Text = Multilanguage.Language.lblAcceptLic;
            bAnnulla.Text = Multilanguage.Language.Back;
            bAvanti.Text = Multilanguage.Language.Next;
        }

        private void linkARASAAC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkARASAAC.LinkVisited = true;
            OpenLink("http://www.arasaac.org/condiciones_uso.php");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkCC.LinkVisited = true;
            OpenLink("https://creativecommons.org/licenses/by-nc-sa/3.0/");
        }

        /// <summary>
        /// On Unix the address goes to the machine's URL opener, since Mono's shell execute
        /// cannot open one.
        /// </summary>
        private static void OpenLink(string address)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", address);
            else
                System.Diagnostics.Process.Start(address);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The LinkVisited flags set by the link handlers are the only record that a licence
            // was opened.
            bool visit = linkARASAAC.LinkVisited && linkCC.LinkVisited;
            bool check = cbOk.Checked && cbAccept.Checked;
            if (check && visit)
                bAvanti.Visible = true;
            else if (check && !visit)
            {
                MessageBox.Show(Multilanguage.Language.lblLicNotRead);
                // Clearing the boxes raises this handler again for each box; with check now false,
                // it takes the last branch and hides Next.
                cbOk.Checked = cbAccept.Checked = false;
            }
            else
                bAvanti.Visible = false;
        }

        private void bAnnulla_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bAvanti_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
