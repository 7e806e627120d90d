/*
 * Registers the installed software either online or by phone. For a "full" software type the
 * constructor shows a panel where the user picks Internet or phone; any other type starts online
 * registration at once. The online path pings a server, then runs the install and server query on
 * a worker thread while a timer polls that thread and hands the stored response to checkResponse.
 * The phone path fills read-only serial and identification boxes, and the wizard's Next button is
 * enabled only while all four authentication boxes hold four characters each.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using DialogSecurity;
using Installer.Multilanguage;

namespace Installer
{
    public partial class RegistrationPage : UserControl
    {
        /// <summary>
        /// Set to true when the online path starts and to false only by the phone click; other code
        /// reads it through isOnlineRegistrationRequired.
        /// </summary>
        private bool onlineRegistrationChoosed;
        private Thread threadServerResponse;
        /// <summary>
        /// Written by the worker thread in Start. It is read only after timerServerResponse_Tick
        /// sees that the thread has stopped.
        /// </summary>
        private string serverResponse;

        public RegistrationPage()
        {
            InitializeComponent();
            InitializeStrings();
            Program.EnableNextButton(false);
            // For "full" the choice panel is shown. The authentication boxes are still empty here,
            // so checkAuthNumber leaves Next disabled.
            if (Program.GetSoftwareType() == "full")
            {
                pPhoneRegistration.Visible = pInternetRegistration.Visible = false;
                pInfoRegistration.Visible = true;
                checkAuthNumber();
            }
            else
            {
                pInternetRegistration.Show();
                onlineRegistrationChoosed = true;
                // Null arguments are fine here because the handler ignores sender and e.
                bOnlineRegister_Click(null, null); // automatic registration
            }
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void InitializeStrings()
        {
            lHelp.Text = Language.lHelp;
            lPhone.Text = Language.lPhone;
            lVersion.Text = Language.lVersion;
            lInternet.Text = Language.lInternet;
            lInfoSerial.Text = Language.lInfoSerial;
            lSelectType.Text = Language.lSelectType;
            lPhoneNumber.Text = Language.lPhoneNumber;
            lRegistrationTitle.Text = Language.lRegistrationTitle;
            lAuthenticationCode.Text = Language.lAuthenticationCode;
            lInfoInternetRegister.Text = Language.lInfoInternetRegister;
            lInfoIdentificationCode.Text = Language.lInfoIdentificationCode;
        }

        /// <summary>
        /// Joins the four boxes with dashes and upper-cases the result. For example, "ab12",
        /// "cd34", "ef56" and "gh78" become "AB12-CD34-EF56-GH78", and empty boxes give "---".
        /// </summary>
        public String getAuthenticationCode()
        {
            String tmp = tbAuthentication1.Text + "-" + tbAuthentication2.Text + "-" + tbAuthentication3.Text + "-" + tbAuthentication4.Text;
            return tmp.ToUpper();
        }

        public bool isOnlineRegistrationRequired()
        {
            return onlineRegistrationChoosed;
        }

        public bool is_pInfoRegistrationVisible()
        {
            return pInfoRegistration.Visible;
        }

        /// <summary>
        /// Does something only when a sub-panel is open. For non-"full" types it also hides the
        /// phone icon and label, so only the Internet arrow is left on the choice panel.
        /// </summary>
        public void goPageBack()
        {
            if (pPhoneRegistration.Visible || pInternetRegistration.Visible)
            {
                pPhoneRegistration.Hide();
                pInternetRegistration.Hide();
                if (Program.GetSoftwareType() != "full")
                {
                    pbPhone.Hide();
                    lPhone.Hide();
                }
                pInfoRegistration.Show();
            }
        }

        private void bPhoneRegister_Click(object sender, EventArgs e)
        {
            // The phone path runs only when the language is "it"; for any other language the click
            // does nothing.
            if(Program.language != "it")
                return;
            onlineRegistrationChoosed = false;
            String version = Program.GetSoftwareVersion();
            String type = Program.GetSoftwareType();
            lVersionNumber.Text = version;
            lSoftwareType.Text = type;
            pInfoRegistration.Hide();
            this.compileAuthenticationInfo();
            pInternetRegistration.Hide();
            pPhoneRegistration.Show();
        }

        /// <summary>
        /// Fills the boxes only when both codes are 19 characters long, which is four 4-character
        /// groups plus three dashes (4 × 4 + 3 = 19). If a code does not split into exactly four
        /// parts, its boxes keep their earlier text.
        /// </summary>
        private void compileAuthenticationInfo()
        {
            String serialCode = Program.GetSerialCode();
            String identificationCode = Program.GetIdentificationCode();
            if (serialCode.Length == 19 && identificationCode.Length == 19)
            {
                String[] tmp = serialCode.Split('-');
                if (tmp != null && tmp.Length == 4)
                {
                    tbSerial1.Text = tmp[0];
                    tbSerial2.Text = tmp[1];
                    tbSerial3.Text = tmp[2];
                    tbSerial4.Text = tmp[3];
                }
                tmp = identificationCode.Split('-');
                if (tmp != null && tmp.Length == 4)
                {
                    tbIdentificationCode1.Text = tmp[0];
                    tbIdentificationCode2.Text = tmp[1];
                    tbIdentificationCode3.Text = tmp[2];
                    tbIdentificationCode4.Text = tmp[3];
                }
            }
        }

        private void lHelp_MouseEnter(object sender, EventArgs e)
        {
            // Places the balloon tooltip under the horizontal centre of the help label, in this
            // control's coordinates.
            helpInfo.Show(Language.helpCharacter,
                this, new Point(lHelp.Location.X + lHelp.Width / 2, lHelp.Location.Y + lHelp.Height));
        }

        private void lHelp_MouseLeave(object sender, EventArgs e)
        {
            helpInfo.Hide(this);
        }

        /// <summary>
        /// Each time the page becomes visible, it resets to the choice panel. checkResponse also
        /// calls this with nulls to get the same reset.
        /// </summary>
        private void Registration_Page_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                pPhoneRegistration.Hide();
                pInternetRegistration.Hide();
                pInfoRegistration.Show();
            }
        }

        private void bOnlineRegister_Click(object sender, EventArgs e)
        {
            // Sends an asynchronous ping with a 5000 ms timeout; the outcome is handled in
            // Ping_PingCompleted.
            Ping pingSender = new Ping();
            pingSender.SendAsync("www.registration-server.example", 5000);
            pingSender.PingCompleted += Ping_PingCompleted;
        }

        /// <summary>
        /// Runs on threadServerResponse. The install finishes before the response is read.
        /// </summary>
        private void Start()
        {
            Program.Install();
            serverResponse = Program.GetServerResponse();
        }

        private void Ping_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // On success, the progress panel is brought to the front and the worker and timer are
            // started (the timer ticks every 1000 ms). A null reply or any other status shows a
            // message and returns to the choice panel.
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                progressBar.Value = 100;
                onlineRegistrationChoosed = true;
                pInfoRegistration.Hide();
                pPhoneRegistration.Hide();
                pInternetRegistration.Show();
                pInternetRegistration.BringToFront();
                threadServerResponse = new Thread(Start);
                threadServerResponse.Start();
                timerServerResponse.Start();
            }
            else
            {
                MessageBox.Show(Language.programMsgNoInternet);
                goPageBack(); 
            }
        }

        private void checkResponse()
        {
            // A 30-day trial continues whatever the server answered. Otherwise an empty response
            // does nothing, "AUTHENTICATED" continues, and any other text is parsed into a message
            // before going back.
            if (Program.isTrial30Days)
            {
                Registration_Page_VisibleChanged(null, null);
                Program.CheckServerResponse();
            }
            else if(serverResponse != "") {
                if (serverResponse == "AUTHENTICATED")
                {
                    Registration_Page_VisibleChanged(null, null);
                    Program.CheckServerResponse();
                }
                else
                {
                    MessageBox.Show(ServerConnection.parseResponse(serverResponse, ServerConnection.ServerRequestType.UPDATE));
                    goPageBack();
                }
            }
        }

        private bool authentificationNumberIsComplete()
        {
            // Each box must hold exactly 4 characters; the designer also caps each box at
            // MaxLength 4.
            return tbAuthentication1.Text.Length == 4 && tbAuthentication2.Text.Length == 4
                && tbAuthentication3.Text.Length == 4 && tbAuthentication4.Text.Length == 4;
        }

        private void checkAuthNumber()
        {
            if (authentificationNumberIsComplete())
                Program.EnableNextButton(true);
            else
                Program.EnableNextButton(false);
        }

        private void tbAuthentication1_TextChanged(object sender, EventArgs e)
        {
            // Moves focus on only when the caret is at the end. Editing inside a full box
            // therefore does not jump to the next one.
            if (tbAuthentication1.Text.Length == 4 && tbAuthentication1.SelectionStart == 4)
            {
                tbAuthentication2.Focus();
            }
            checkAuthNumber();
        }

        private void tbAuthentication2_TextChanged(object sender, EventArgs e)
        {
            if (tbAuthentication2.Text.Length == 4 && tbAuthentication2.SelectionStart == 4)
            {
                tbAuthentication3.Focus();
            }
            checkAuthNumber();
        }

        private void tbAuthentication3_TextChanged(object sender, EventArgs e)
        {
            if (tbAuthentication3.Text.Length == 4 && tbAuthentication3.SelectionStart == 4)
            {
                tbAuthentication4.Focus();
            }
            checkAuthNumber();
        }


        private void tbAuthentication4_TextChanged(object sender, EventArgs e)
        {
            // The last box has no box after it, so it only rechecks completeness.
            checkAuthNumber();
        }

        private void timerServerResponse_Tick(object sender, EventArgs e)
        {
            // The timer ticks on the UI thread. It polls until the worker is Stopped, then stops
            // itself so that checkResponse runs once.
            if (threadServerResponse.ThreadState == ThreadState.Stopped)
            {
                timerServerResponse.Stop();
                checkResponse();
            }
        }

        private void pInfoRegistration_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the choice panel always disables Next, whatever the authentication boxes
            // contain.
            if(this.pInfoRegistration.Visible == true)
                Program.EnableNextButton(false);
        }

        private void tbAuthentication_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry means new typing replaces the whole 4-character group.
            if (sender is TextBox)
                (sender as TextBox).SelectAll();
        }


    }
}
