using System;
using System.Windows.Forms;

namespace Installer
{
    public partial class SerialPage : UserControl
    {
        public SerialPage()
        {
            InitializeComponent();
            InitializeStrings();
        }

        void InitializeStrings()
        {
            lSerialPageTitle.Text = Multilanguage.Language.lSerialPageTitle;
            lInfoSerialCode.Text = Multilanguage.Language.lInfoSerialCode;
            lSerialCode.Text = Multilanguage.Language.SerialCode;
            lInfoPromo.Text = Multilanguage.Language.lInfoPromo;
            cb30Days.Text = Multilanguage.Language.cb30Days;
        }

        /// <summary>
        /// The four groups joined by dashes, or "" when nothing is typed. A code shorter than 19
        /// characters is left as it is, for Index.showUserInfoPage to refuse.
        /// </summary>
        public string getSerialNumber()
        {
            string serial = tbSerial1.Text + "-" + tbSerial2.Text + "-" + tbSerial3.Text + "-" + tbSerial4.Text;

            return serial == "---" ? "" : serial.ToUpper();
        }

        public string getPromo()
        {
            return tbPromo.Text;
        }

        public string getBuilderCode()
        {
            return tbBuilderCode.Text;
        }

        /// <summary>
        /// Next is allowed once a serial is typed or the trial is chosen.
        /// </summary>
        private void checkNextButton()
        {
            Program.EnableNextButton(getSerialNumber() != "" || cb30Days.Checked);
        }

        private void tbSerial_TextChanged(object sender, EventArgs e)
        {
            TextBox group = (TextBox)sender;

            // A full group moves the caret on to the next one, as when typing.
            if (group.Text.Length == 4 && group.SelectionStart == 4 && group != tbSerial4)
            {
                SelectNextControl(group, true, true, false, false);
            }
            checkNextButton();
        }

        private void cb30Days_CheckedChanged(object sender, EventArgs e)
        {
            Program.isTrial30Days = cb30Days.Checked;
            checkNextButton();
        }

        private void SerialPage_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                checkNextButton();
            }
        }
    }
}
