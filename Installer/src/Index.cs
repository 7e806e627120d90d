/*
 * Runs a borderless step-by-step installer window. A left column of step labels shows progress,
 * and the content panel shows one page control at a time. Next and Back clicks branch on which
 * page is visible, and the demo software type skips the serial step. Each page is created on its
 * first visit and kept in the panel, so going back only hides and reshows pages. Entering
 * registration writes the user data and derived codes, and onlineInstall leaves a reply in
 * serverResponse that checkServerResponse reads before showing the completion page.
 */
using DialogSecurity;
using Installer.Multilanguage;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Installer
{
	public class Index : Form
	{
		private WelcomePage welcomePage;

		private LicensePage licensePage;

		private SerialPage serialPage;

		private UserInfoPage userInfoPage;

		private RegistrationPage registrationPage;

		private InstallationPage installationPage;

		/// <summary>
		/// Reset and recomputed each time the registration step is entered, from identificationCode
		/// and the serial value chosen there.
		/// </summary>
		private string authenticationCode;

		/// <summary>
		/// Derived from name, surname, email and city in writeUserInformationInRegister;
		/// onlineInstall trims and sends it, so that method must have run first.
		/// </summary>
		private string identificationCode;

		/// <summary>
		/// Empty until onlineInstall runs; afterwards it holds "AUTHENTICATED" for a recognized
		/// reply, otherwise whatever parseResponse returns.
		/// </summary>
		private string serverResponse = "";

		/// <summary>
		/// The type fixed here decides the page flow: DialogoAACDemo skips the serial page and
		/// sends blank serial and promo fields.
		/// </summary>
		private SoftwareInfo softwareInfo = new SoftwareInfo(SoftwareType.DialogoAAC);

		private IContainer components;

		private Button bCancel;

		private Button bNext;

		private Button bBack;

		/// <summary>
		/// Hosts every page control plus the minimize and close buttons; the localized logo is
		/// drawn as its background.
		/// </summary>
		private Panel pContenuti;

		private Button bIcon;

		/// <summary>
		/// Holds only Labels; EnableLabel iterates its children as Label, so any other control type
		/// added here would make that loop throw.
		/// </summary>
		private Panel pStep;

		private Label lEnd;

		private Label lInstallation;

		private Label lRegistration;

		private Label lUserInfo;

		private Label lLicense;

		private Label lWelcome;

		private Label lSerial;

		public Index()
		{
			// Must run before InitializeStrings, which reads the localized texts.
			LanguageManager.Initialize();
			Control.CheckForIllegalCrossThreadCalls = false;
			this.InitializeComponent();
			this.InitializeStrings();
			this.bCancel.Image = Program.Close(this.bCancel.Width, this.bCancel.Height, 0.9, 0.9, Brushes.White);
			this.pContenuti.BackgroundImage = LanguageManager.GetLogoDialogo();
			this.pContenuti.BackgroundImageLayout = ImageLayout.Zoom;
			// An existing installation goes straight to the completion page, after CheckIfTrial
			// has set the trial flag that checkServerResponse and writeUserInformationInRegister
			// read; the welcome page is not created on this path.
			if (Register.RegistryKeyAlreadyInstalled())
			{
				this.CheckIfTrial();
				this.showInstallationCompletedPage();
				return;
			}
			this.welcomePage = new WelcomePage();
			this.pContenuti.Controls.Add(this.welcomePage);
			this.EnableLabel(this.lWelcome);
			// Only Next is visible on the first step, so it is centered alone.
			this.Center_bNext();
		}

		private void InitializeStrings()
		{
			this.lEnd.Text = Installer.Multilanguage.Language.lEnd;
			this.bNext.Text = Installer.Multilanguage.Language.bNext;
			this.bBack.Text = Installer.Multilanguage.Language.bBack;
			this.lSerial.Text = Installer.Multilanguage.Language.lSerial;
			this.lLicense.Text = Installer.Multilanguage.Language.lLicense;
			this.lWelcome.Text = Installer.Multilanguage.Language.lWelcome;
			this.lUserInfo.Text = Installer.Multilanguage.Language.lUserInfo;
			this.lInstallation.Text = Installer.Multilanguage.Language.lInstallation;
			this.lRegistration.Text = Installer.Multilanguage.Language.lRegistration;
		}

		public void enableNextButton(bool value)
		{
			this.bNext.Enabled = value;
		}

		public void EnableFinishButton(bool value)
		{
			// The minimize and close buttons always share one visibility value.
			this.bCancel.Visible = (this.bIcon.Visible = value);
		}

		public string getAuthenticationCode()
		{
			return this.authenticationCode;
		}

		public string getIdentificationCode()
		{
			return this.identificationCode;
		}

		/// <summary>
		/// Reads from the serial page, which is created only in the non-demo flow.
		/// </summary>
		public string getSerialCode()
		{
			return this.serialPage.getSerialNumber();
		}

		public string getBuilderCode()
		{
			return this.serialPage.getBuilderCode();
		}

		public string getSoftwareVersion()
		{
			return this.softwareInfo.Version;
		}

		public string getSoftwareType()
		{
			return this.softwareInfo.ToString();
		}

		public void FinishInstallation()
		{
			this.deleteFlagRegister();
			this.EnableLabel(this.lEnd);
		}

		public bool ExecuteAfterInstallation()
		{
			return this.installationPage.isExecuteDialogoChecked();
		}

		private void Center_bNext()
		{
			// Worked example with the designer sizes: (780 - 114) / 2 + 175 / 2 = 333 + 87 = 420,
			// so Next sits at X 420, shifted right by half the step panel; Y is kept.
			this.bNext.Location = new Point((base.Width - this.bNext.Width) / 2 + this.pStep.Width / 2, this.bNext.Location.Y);
		}

		private void Center_bBack_bNext()
		{
			// Assumes both buttons are as wide as Next: (780 - 228) / 2 + 87 = 363 for Back, then
			// Next at 363 + 114 = 477, directly beside it.
			this.bBack.Location = new Point((base.Width - this.bNext.Width * 2) / 2 + this.pStep.Width / 2, this.bNext.Location.Y);
			this.bNext.Location = new Point(this.bBack.Location.X + this.bBack.Width, this.bBack.Location.Y);
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			Program.CancelInstallationFromUserRequest();
		}

		public string GetServerResponse()
		{
			return this.serverResponse;
		}

		private void deleteFlagRegister()
		{
			Register.deleteValue("Flag");
		}

		private void DeleteDownloadFolder()
		{
			if (Directory.Exists(InstallSoftware.dirTmpDownloads))
			{
				Directory.Delete(InstallSoftware.dirTmpDownloads, true);
			}
		}

		private void bNext_Click(object sender, EventArgs e)
		{
			if (this.softwareInfo.SoftwareType == SoftwareType.DialogoAACDemo)
			{
				this.bNextDemo_click();
				return;
			}
			this.bNext_allVersions();
		}

		private void bNext_allVersions()
		{
			// Pages are tested in wizard order and the first visible one decides the step:
			// welcome, license, serial, user info, registration, then install.
			if (this.welcomePage.Visible)
			{
				this.showLicensePage();
				return;
			}
			if (this.licensePage.Visible)
			{
				this.showSerialPage();
				return;
			}
			if (this.serialPage.Visible)
			{
				this.showUserInfoPage();
				return;
			}
			if (this.userInfoPage.Visible)
			{
				this.showRegistrationPage();
				return;
			}
			if (this.registrationPage.Visible)
			{
				this.installSoftware();
			}
		}

		private void bNextDemo_click()
		{
			if (this.welcomePage.Visible)
			{
				this.showLicensePage();
				return;
			}
			if (this.licensePage.Visible)
			{
				this.showUserInfoPage();
				// The license step labels Next with the agree text; this restores it, as
				// showSerialPage does in the full flow.
				this.bNext.Text = Installer.Multilanguage.Language.bNext;
				return;
			}
			if (this.userInfoPage.Visible)
			{
				this.showRegistrationPage();
				return;
			}
			if (this.registrationPage.Visible)
			{
				this.installSoftware();
			}
		}

		private void bBack_Click(object sender, EventArgs e)
		{
			if (this.licensePage.Visible)
			{
				this.hideLicensePage();
				return;
			}
			// The null test is needed because the demo flow never creates the serial page.
			if (this.serialPage != null && this.serialPage.Visible)
			{
				this.hideSerialPage();
				return;
			}
			if (this.userInfoPage.Visible)
			{
				this.hideUserInfoPage();
				return;
			}
			if (this.registrationPage.Visible)
			{
				this.hideRegistrationPage();
			}
		}

		private void EnableLabel(Label label)
		{
			// Highlights the chosen step in white and greys the rest; the color test skips labels
			// already grey.
			foreach (Label stepLabel in this.pStep.Controls)
			{
				if (stepLabel.Name == label.Name)
				{
					stepLabel.ForeColor = Color.White;
				}
				else if (stepLabel.ForeColor != Color.Gray)
				{
					stepLabel.ForeColor = Color.Gray;
				}
			}
		}

		private void showUserInfoPage()
		{
			string serialNumber = this.serialPage.getSerialNumber();
			// Serial length rule: empty or exactly 19 characters proceeds; e.g. 18 characters
			// shows the error; 20 matches neither test and nothing changes.
			if (!string.IsNullOrEmpty(serialNumber) && serialNumber.Length < 19)
			{
				MessageBox.Show(Installer.Multilanguage.Language.ErrorWrongCode);
				return;
			}
			if (string.IsNullOrEmpty(serialNumber) || serialNumber.Length == 19)
			{
				if (this.userInfoPage == null)
				{
					this.userInfoPage = new UserInfoPage();
					this.pContenuti.Controls.Add(this.userInfoPage);
				}
				this.EnableLabel(this.lUserInfo);
				// Next stays disabled on this page until enableNextButton(true) is called.
				this.bNext.Enabled = false;
				this.userInfoPage.Show();
				// In the demo flow the previous page was the license page, so that one is hidden
				// instead of the serial page.
				if (this.softwareInfo.SoftwareType == SoftwareType.DialogoAACDemo)
				{
					this.licensePage.Hide();
					return;
				}
				this.serialPage.Hide();
			}
		}

		private void showLicensePage()
		{
			if (this.licensePage == null)
			{
				this.licensePage = new LicensePage();
				this.pContenuti.Controls.Add(this.licensePage);
			}
			this.EnableLabel(this.lLicense);
			this.bBack.Visible = true;
			// While the license is shown, Next reads as the agree text; hideLicensePage and
			// showSerialPage put the normal text back.
			this.bNext.Text = Installer.Multilanguage.Language.lAgree;
			this.Center_bBack_bNext();
			this.licensePage.Show();
			this.welcomePage.Hide();
		}

		private void showSerialPage()
		{
			if (this.serialPage == null)
			{
				this.serialPage = new SerialPage();
				this.pContenuti.Controls.Add(this.serialPage);
			}
			this.EnableLabel(this.lSerial);
			this.bNext.Text = Installer.Multilanguage.Language.bNext;
			this.bNext.Enabled = false;
			this.serialPage.Show();
			this.licensePage.Hide();
		}

		private void showRegistrationPage()
		{
			// Runs on every forward entry, so the codes and stored data reflect the latest user
			// input before the registration page is shown.
			this.writeUserInformationInRegister();
			if (this.registrationPage == null)
			{
				this.registrationPage = new RegistrationPage();
				this.pContenuti.Controls.Add(this.registrationPage);
			}
			this.EnableLabel(this.lRegistration);
			this.registrationPage.Show();
			this.userInfoPage.Hide();
		}

		private void showInstallationCompletedPage()
		{
			if (this.installationPage == null)
			{
				this.installationPage = new InstallationPage();
				this.pContenuti.Controls.Add(this.installationPage);
			}
			this.EnableLabel(this.lInstallation);
			this.installationPage.Show();
			if (this.registrationPage != null)
			{
				this.registrationPage.Hide();
			}
			// The completion step has no navigation, so both wizard buttons are hidden.
			this.bBack.Visible = (this.bNext.Visible = false);
		}

		private void hideUserInfoPage()
		{
			this.userInfoPage.Hide();
			if (this.softwareInfo.SoftwareType == SoftwareType.DialogoAACDemo)
			{
				this.showLicensePage();
				this.EnableLabel(this.lLicense);
			}
			else
			{
				this.showSerialPage();
				this.EnableLabel(this.lSerial);
			}
			// Re-centers Back and Next as a pair after returning to the previous step.
			this.Center_bBack_bNext();
		}

		private void hideLicensePage()
		{
			this.bBack.Visible = false;
			this.bNext.Text = Installer.Multilanguage.Language.bNext;
			this.licensePage.Hide();
			this.welcomePage.Show();
			// Back to the single-button layout used on the welcome page.
			this.Center_bNext();
			this.EnableLabel(this.lWelcome);
		}

		private void hideSerialPage()
		{
			this.serialPage.Hide();
			this.licensePage.Show();
			this.EnableLabel(this.lLicense);
			this.bNext.Text = Installer.Multilanguage.Language.lAgree;
		}

		private void hideRegistrationPage()
		{
			// The registration page has inner steps; Back leaves it only when its info panel is
			// showing, otherwise it steps back inside the page.
			if (this.registrationPage.is_pInfoRegistrationVisible())
			{
				this.registrationPage.Hide();
				// Going through showUserInfoPage re-checks the serial length and disables Next
				// again.
				this.showUserInfoPage();
				this.EnableLabel(this.lUserInfo);
			}
			else
			{
				this.registrationPage.goPageBack();
			}
		}

		private void writeUserInformationInRegister()
		{
			string serialNumber = "";
			string promo = "";
			this.authenticationCode = "";
			string name = this.userInfoPage.getName();
			string surname = this.userInfoPage.getSurname();
			string email = this.userInfoPage.getEmail();
			string city = this.userInfoPage.getCity();
			string nationCode = this.userInfoPage.getNation();
			string phone = this.userInfoPage.getPhone();
			string road = this.userInfoPage.getRoad();
			string number = this.userInfoPage.getNumber();
			string postalCode = this.userInfoPage.getPostalCode();
			string language = Program.language;
			string region = Program.region;
			// Only these four fields feed the identification code; phone and address do not change
			// it.
			this.identificationCode = IdentificationCode.getIdentificationCode(name, surname, email, city);
			if (this.softwareInfo.SoftwareType != SoftwareType.DialogoAACDemo)
			{
				serialNumber = this.serialPage.getSerialNumber();
				promo = this.serialPage.getPromo();
				// A trial install replaces the typed serial with the marker that CheckIfTrial
				// later looks for.
				if (Program.isTrial30Days)
				{
					serialNumber = "trial30days";
				}
			}
			// In the demo flow the serial stays empty, so this code depends only on the
			// identification code.
			this.authenticationCode = AuthenticationCode.getAuthenticationCode(this.identificationCode, serialNumber);
			InstallSoftware.InstallInformations(serialNumber, this.identificationCode, this.authenticationCode, name, surname, email, city, nationCode, phone, road, number, postalCode, promo, this.softwareInfo.Major, this.softwareInfo.Minor, this.softwareInfo.Revision, language, region);
		}

		public void installSoftware()
		{
			// Nothing happens here unless the registration page reports that online registration
			// is required.
			if (this.registrationPage.isOnlineRegistrationRequired())
			{
				this.onlineInstall();
			}
		}

		public void checkServerResponse()
		{
			// Trial installs reach the completion page whatever the server replied.
			if (Program.isTrial30Days)
			{
				this.showInstallationCompletedPage();
				return;
			}
			if (this.serverResponse == "AUTHENTICATED")
			{
				this.showInstallationCompletedPage();
			}
		}

		private void phoneInstall()
		{
			if (CheckInformation.checkInstallation(this.registrationPage.getAuthenticationCode()))
			{
				this.showInstallationCompletedPage();
				return;
			}
			MessageBox.Show(Installer.Multilanguage.Language.ErrorWrongCode, "Errore", MessageBoxButtons.OK);
		}

		private void onlineInstall()
		{
			// Cleared first so a reply from an earlier attempt is never reused.
			this.serverResponse = "";
			// Each key is added exactly once, which Dictionary.Add requires because it throws on a
			// duplicate key.
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("NAME", this.userInfoPage.getName().Trim());
			dictionary.Add("SURNAME", this.userInfoPage.getSurname().Trim());
			dictionary.Add("EMAIL", this.userInfoPage.getEmail().Trim());
			dictionary.Add("NATION", this.userInfoPage.getNation().Trim());
			dictionary.Add("PHONE", this.userInfoPage.getPhone().Trim());
			dictionary.Add("ROAD", this.userInfoPage.getRoad().Trim());
			dictionary.Add("NUMBER", this.userInfoPage.getNumber());
			dictionary.Add("POSTALCODE", this.userInfoPage.getPostalCode().Trim());
			if (this.softwareInfo.SoftwareType == SoftwareType.DialogoAACDemo)
			{
				dictionary.Add("PROMO", "");
				dictionary.Add("IDENTIFICATIONCODE", this.identificationCode.Trim());
				dictionary.Add("SERIALCODE", "");
			}
			else
			{
				dictionary.Add("PROMO", this.serialPage.getPromo().Trim());
				dictionary.Add("IDENTIFICATIONCODE", this.identificationCode.Trim());
				dictionary.Add("SERIALCODE", this.getSerialCode().Trim());
			}
			dictionary.Add("CITY", this.userInfoPage.getCity().Trim());
			dictionary.Add("VERSION", this.softwareInfo.Version.Trim());
			dictionary.Add("SWTYPE", this.softwareInfo.ToString().Trim());
			this.serverResponse = ServerConnection.sendServerRequest(dictionary, ServerConnection.ServerRequestType.REGISTRATION);
			// A demo registration succeeds when the reply is exactly 19 characters long; the full
			// version succeeds when checkInstallation accepts the reply; any other reply is passed
			// through parseResponse.
			if (this.softwareInfo.SoftwareType == SoftwareType.DialogoAACDemo && this.serverResponse.Length == 19)
			{
				this.serverResponse = "AUTHENTICATED";
				return;
			}
			if (this.softwareInfo.SoftwareType != SoftwareType.DialogoAACDemo && this.serverResponse != null && CheckInformation.checkInstallation(this.serverResponse))
			{
				this.serverResponse = "AUTHENTICATED";
				return;
			}
			this.serverResponse = ServerConnection.parseResponse(this.serverResponse, ServerConnection.ServerRequestType.REGISTRATION);
		}

		private void CheckIfTrial()
		{
			// Returns early when the key cannot be opened, leaving the trial flag unchanged.
			if (Registry.LocalMachine.OpenSubKey(Register.serialRegister, RegistryKeyPermissionCheck.ReadWriteSubTree) == null)
			{
				return;
			}
			string decryptedSerial = RsaFunctions.RSADecrypt(Register.getSerialCode(), "Serial");
			// Compares against the same literal marker that writeUserInformationInRegister uses
			// for trial installs.
			if (decryptedSerial == "trial30days")
			{
				Program.isTrial30Days = true;
			}
		}

		private void bIcon_Click(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The step panel fills the left 175 pixels and the content panel starts at X 177; Back
		/// starts hidden until the license step.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Index));
			this.bNext = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.pContenuti = new System.Windows.Forms.Panel();
			this.bIcon = new System.Windows.Forms.Button();
			this.pStep = new System.Windows.Forms.Panel();
			this.lSerial = new System.Windows.Forms.Label();
			this.lEnd = new System.Windows.Forms.Label();
			this.lInstallation = new System.Windows.Forms.Label();
			this.lRegistration = new System.Windows.Forms.Label();
			this.lUserInfo = new System.Windows.Forms.Label();
			this.lLicense = new System.Windows.Forms.Label();
			this.lWelcome = new System.Windows.Forms.Label();
			this.pContenuti.SuspendLayout();
			this.pStep.SuspendLayout();
			base.SuspendLayout();
			this.bNext.BackColor = System.Drawing.Color.Transparent;
			this.bNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bNext.FlatAppearance.BorderSize = 0;
			this.bNext.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.bNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.bNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bNext.Font = new System.Drawing.Font("Swansea", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.bNext.Location = new System.Drawing.Point(481, 435);
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(114, 50);
			this.bNext.TabIndex = 5;
			this.bNext.Text = "Avanti";
			this.bNext.UseVisualStyleBackColor = false;
			this.bNext.Click += new System.EventHandler(bNext_Click);
			this.bBack.BackColor = System.Drawing.Color.Transparent;
			this.bBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bBack.FlatAppearance.BorderSize = 0;
			this.bBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.bBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.bBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bBack.Font = new System.Drawing.Font("Swansea", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.bBack.Location = new System.Drawing.Point(361, 435);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(114, 50);
			this.bBack.TabIndex = 7;
			this.bBack.Text = "Indietro";
			this.bBack.UseVisualStyleBackColor = false;
			this.bBack.Visible = false;
			this.bBack.Click += new System.EventHandler(bBack_Click);
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bCancel.FlatAppearance.BorderSize = 0;
			this.bCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.bCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bCancel.Font = new System.Drawing.Font("Papyrus", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.bCancel.Location = new System.Drawing.Point(540, 5);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(50, 50);
			this.bCancel.TabIndex = 6;
			this.bCancel.UseVisualStyleBackColor = false;
			this.bCancel.Click += new System.EventHandler(bCancel_Click);
			this.pContenuti.BackColor = System.Drawing.Color.Transparent;
			this.pContenuti.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pContenuti.Controls.Add(this.bIcon);
			this.pContenuti.Controls.Add(this.bCancel);
			this.pContenuti.Location = new System.Drawing.Point(177, 10);
			this.pContenuti.Name = "pContenuti";
			this.pContenuti.Size = new System.Drawing.Size(600, 420);
			this.pContenuti.TabIndex = 1;
			this.bIcon.BackColor = System.Drawing.Color.Transparent;
			this.bIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bIcon.FlatAppearance.BorderSize = 0;
			this.bIcon.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.bIcon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.bIcon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.bIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bIcon.Font = new System.Drawing.Font("Swansea", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.bIcon.Location = new System.Drawing.Point(480, 5);
			this.bIcon.Name = "bIcon";
			this.bIcon.Size = new System.Drawing.Size(50, 50);
			this.bIcon.TabIndex = 7;
			this.bIcon.Text = "_";
			this.bIcon.UseVisualStyleBackColor = false;
			this.bIcon.Click += new System.EventHandler(bIcon_Click);
			this.pStep.BackColor = System.Drawing.Color.FromArgb(62, 112, 228);
			this.pStep.Controls.Add(this.lSerial);
			this.pStep.Controls.Add(this.lEnd);
			this.pStep.Controls.Add(this.lInstallation);
			this.pStep.Controls.Add(this.lRegistration);
			this.pStep.Controls.Add(this.lUserInfo);
			this.pStep.Controls.Add(this.lLicense);
			this.pStep.Controls.Add(this.lWelcome);
			this.pStep.Location = new System.Drawing.Point(0, 0);
			this.pStep.Name = "pStep";
			this.pStep.Size = new System.Drawing.Size(175, 500);
			this.pStep.TabIndex = 9;
			this.lSerial.AutoSize = true;
			this.lSerial.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lSerial.ForeColor = System.Drawing.Color.White;
			this.lSerial.Location = new System.Drawing.Point(29, 177);
			this.lSerial.Name = "lSerial";
			this.lSerial.Size = new System.Drawing.Size(115, 19);
			this.lSerial.TabIndex = 6;
			this.lSerial.Text = "Codice Seriale";
			this.lEnd.AutoSize = true;
			this.lEnd.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lEnd.ForeColor = System.Drawing.Color.White;
			this.lEnd.Location = new System.Drawing.Point(29, 409);
			this.lEnd.Name = "lEnd";
			this.lEnd.Size = new System.Drawing.Size(41, 19);
			this.lEnd.TabIndex = 5;
			this.lEnd.Text = "Fine";
			this.lInstallation.AutoSize = true;
			this.lInstallation.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lInstallation.ForeColor = System.Drawing.Color.White;
			this.lInstallation.Location = new System.Drawing.Point(29, 351);
			this.lInstallation.Name = "lInstallation";
			this.lInstallation.Size = new System.Drawing.Size(99, 19);
			this.lInstallation.TabIndex = 4;
			this.lInstallation.Text = "Installazione";
			this.lRegistration.AutoSize = true;
			this.lRegistration.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lRegistration.ForeColor = System.Drawing.Color.White;
			this.lRegistration.Location = new System.Drawing.Point(29, 293);
			this.lRegistration.Name = "lRegistration";
			this.lRegistration.Size = new System.Drawing.Size(108, 19);
			this.lRegistration.TabIndex = 3;
			this.lRegistration.Text = "Registrazione";
			this.lUserInfo.AutoSize = true;
			this.lUserInfo.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lUserInfo.ForeColor = System.Drawing.Color.White;
			this.lUserInfo.Location = new System.Drawing.Point(29, 235);
			this.lUserInfo.Name = "lUserInfo";
			this.lUserInfo.Size = new System.Drawing.Size(116, 19);
			this.lUserInfo.TabIndex = 2;
			this.lUserInfo.Text = "Dati dell'utente";
			this.lLicense.AutoSize = true;
			this.lLicense.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lLicense.ForeColor = System.Drawing.Color.White;
			this.lLicense.Location = new System.Drawing.Point(29, 119);
			this.lLicense.Name = "lLicense";
			this.lLicense.Size = new System.Drawing.Size(65, 19);
			this.lLicense.TabIndex = 1;
			this.lLicense.Text = "Licenza";
			this.lWelcome.AutoSize = true;
			this.lWelcome.Font = new System.Drawing.Font("Swansea", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lWelcome.Location = new System.Drawing.Point(29, 61);
			this.lWelcome.Name = "lWelcome";
			this.lWelcome.Size = new System.Drawing.Size(115, 19);
			this.lWelcome.TabIndex = 0;
			this.lWelcome.Text = "Pagina iniziale";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(54, 87, 167);
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(780, 500);
			base.ControlBox = false;
			base.Controls.Add(this.pStep);
			base.Controls.Add(this.pContenuti);
			base.Controls.Add(this.bNext);
			base.Controls.Add(this.bBack);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Swansea", 8.249999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ForeColor = System.Drawing.Color.White;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MinimumSize = new System.Drawing.Size(780, 500);
			base.Name = "Index";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Dialogo AAC Installer";
			this.pContenuti.ResumeLayout(false);
			this.pStep.ResumeLayout(false);
			this.pStep.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
