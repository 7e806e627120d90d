namespace Installer
{
    partial class RegistrationPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpInfo = new System.Windows.Forms.ToolTip(this.components);
            this.lRegistrationTitle = new System.Windows.Forms.Label();
            this.pInternetRegistration = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lInfoInternetRegister = new System.Windows.Forms.Label();
            this.pInfoRegistration = new System.Windows.Forms.Panel();
            this.lInternet = new System.Windows.Forms.Label();
            this.lPhone = new System.Windows.Forms.Label();
            this.pbInternet = new System.Windows.Forms.PictureBox();
            this.pbPhone = new System.Windows.Forms.PictureBox();
            this.lSelectType = new System.Windows.Forms.Label();
            this.pPhoneRegistration = new System.Windows.Forms.Panel();
            this.lSoftwareType = new System.Windows.Forms.Label();
            this.lVersionNumber = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbAuthentication2 = new System.Windows.Forms.TextBox();
            this.tbAuthentication3 = new System.Windows.Forms.TextBox();
            this.tbAuthentication4 = new System.Windows.Forms.TextBox();
            this.tbAuthentication1 = new System.Windows.Forms.TextBox();
            this.lAuthenticationCode = new System.Windows.Forms.Label();
            this.lHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbIdentificationCode2 = new System.Windows.Forms.TextBox();
            this.tbIdentificationCode3 = new System.Windows.Forms.TextBox();
            this.tbIdentificationCode4 = new System.Windows.Forms.TextBox();
            this.tbIdentificationCode1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbSerial2 = new System.Windows.Forms.TextBox();
            this.tbSerial3 = new System.Windows.Forms.TextBox();
            this.tbSerial4 = new System.Windows.Forms.TextBox();
            this.tbSerial1 = new System.Windows.Forms.TextBox();
            this.lInfoIdentificationCode = new System.Windows.Forms.Label();
            this.lInfoSerial = new System.Windows.Forms.Label();
            this.lPhoneNumber = new System.Windows.Forms.Label();
            this.timerServerResponse = new System.Windows.Forms.Timer(this.components);
            this.pInternetRegistration.SuspendLayout();
            this.pInfoRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInternet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
            this.pPhoneRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpInfo
            // 
            this.helpInfo.IsBalloon = true;
            // 
            // lRegistrationTitle
            // 
            this.lRegistrationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRegistrationTitle.Location = new System.Drawing.Point(5, 91);
            this.lRegistrationTitle.Name = "lRegistrationTitle";
            this.lRegistrationTitle.Size = new System.Drawing.Size(597, 117);
            this.lRegistrationTitle.TabIndex = 4;
            this.lRegistrationTitle.Text = "Per poter completare l\'installazione, \r\npremi sulla freccia per registrare la lic" +
    "enza.\r\n";
            // 
            // pInternetRegistration
            // 
            this.pInternetRegistration.Controls.Add(this.progressBar);
            this.pInternetRegistration.Controls.Add(this.lInfoInternetRegister);
            this.pInternetRegistration.Location = new System.Drawing.Point(0, 118);
            this.pInternetRegistration.Name = "pInternetRegistration";
            this.pInternetRegistration.Size = new System.Drawing.Size(600, 302);
            this.pInternetRegistration.TabIndex = 15;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(175, 165);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(250, 30);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // lInfoInternetRegister
            // 
            this.lInfoInternetRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoInternetRegister.Location = new System.Drawing.Point(5, 90);
            this.lInfoInternetRegister.Name = "lInfoInternetRegister";
            this.lInfoInternetRegister.Size = new System.Drawing.Size(590, 40);
            this.lInfoInternetRegister.TabIndex = 0;
            this.lInfoInternetRegister.Text = "Attendere mentre il software registra automaticamente la licenza...";
            this.lInfoInternetRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pInfoRegistration
            // 
            this.pInfoRegistration.BackColor = System.Drawing.Color.Transparent;
            this.pInfoRegistration.Controls.Add(this.lInternet);
            this.pInfoRegistration.Controls.Add(this.lPhone);
            this.pInfoRegistration.Controls.Add(this.pbInternet);
            this.pInfoRegistration.Controls.Add(this.pbPhone);
            this.pInfoRegistration.Location = new System.Drawing.Point(0, 118);
            this.pInfoRegistration.Name = "pInfoRegistration";
            this.pInfoRegistration.Size = new System.Drawing.Size(600, 302);
            this.pInfoRegistration.TabIndex = 13;
            this.pInfoRegistration.VisibleChanged += new System.EventHandler(this.pInfoRegistration_VisibleChanged);
            // 
            // lInternet
            // 
            this.lInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInternet.Location = new System.Drawing.Point(219, 217);
            this.lInternet.Name = "lInternet";
            this.lInternet.Size = new System.Drawing.Size(120, 45);
            this.lInternet.TabIndex = 20;
            this.lInternet.Text = "Internet";
            this.lInternet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lInternet.Visible = false;
            // 
            // lPhone
            // 
            this.lPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhone.Location = new System.Drawing.Point(447, 222);
            this.lPhone.Name = "lPhone";
            this.lPhone.Size = new System.Drawing.Size(120, 45);
            this.lPhone.TabIndex = 19;
            this.lPhone.Text = "Telefono";
            this.lPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPhone.Visible = false;
            // 
            // pbInternet
            // 
            this.pbInternet.BackgroundImage = global::Installer.Properties.Resources.Freccia_installerwhite;
            this.pbInternet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbInternet.Location = new System.Drawing.Point(219, 92);
            this.pbInternet.Name = "pbInternet";
            this.pbInternet.Size = new System.Drawing.Size(120, 120);
            this.pbInternet.TabIndex = 18;
            this.pbInternet.TabStop = false;
            this.pbInternet.Click += new System.EventHandler(this.bOnlineRegister_Click);
            // 
            // pbPhone
            // 
            this.pbPhone.BackgroundImage = global::Installer.Properties.Resources.phone;
            this.pbPhone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPhone.Location = new System.Drawing.Point(447, 103);
            this.pbPhone.Name = "pbPhone";
            this.pbPhone.Size = new System.Drawing.Size(120, 120);
            this.pbPhone.TabIndex = 17;
            this.pbPhone.TabStop = false;
            this.pbPhone.Visible = false;
            this.pbPhone.Click += new System.EventHandler(this.bPhoneRegister_Click);
            // 
            // lSelectType
            // 
            this.lSelectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSelectType.Location = new System.Drawing.Point(10, 0);
            this.lSelectType.Name = "lSelectType";
            this.lSelectType.Size = new System.Drawing.Size(590, 59);
            this.lSelectType.TabIndex = 13;
            this.lSelectType.Text = "Selezionare la modalità di registrazione: via internet o via telefono.";
            this.lSelectType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lSelectType.Visible = false;
            // 
            // pPhoneRegistration
            // 
            this.pPhoneRegistration.BackColor = System.Drawing.Color.Transparent;
            this.pPhoneRegistration.Controls.Add(this.lSoftwareType);
            this.pPhoneRegistration.Controls.Add(this.lVersionNumber);
            this.pPhoneRegistration.Controls.Add(this.lVersion);
            this.pPhoneRegistration.Controls.Add(this.label4);
            this.pPhoneRegistration.Controls.Add(this.label5);
            this.pPhoneRegistration.Controls.Add(this.label9);
            this.pPhoneRegistration.Controls.Add(this.tbAuthentication2);
            this.pPhoneRegistration.Controls.Add(this.tbAuthentication3);
            this.pPhoneRegistration.Controls.Add(this.tbAuthentication4);
            this.pPhoneRegistration.Controls.Add(this.tbAuthentication1);
            this.pPhoneRegistration.Controls.Add(this.lAuthenticationCode);
            this.pPhoneRegistration.Controls.Add(this.lHelp);
            this.pPhoneRegistration.Controls.Add(this.label1);
            this.pPhoneRegistration.Controls.Add(this.label2);
            this.pPhoneRegistration.Controls.Add(this.label3);
            this.pPhoneRegistration.Controls.Add(this.tbIdentificationCode2);
            this.pPhoneRegistration.Controls.Add(this.tbIdentificationCode3);
            this.pPhoneRegistration.Controls.Add(this.tbIdentificationCode4);
            this.pPhoneRegistration.Controls.Add(this.tbIdentificationCode1);
            this.pPhoneRegistration.Controls.Add(this.label6);
            this.pPhoneRegistration.Controls.Add(this.label7);
            this.pPhoneRegistration.Controls.Add(this.label8);
            this.pPhoneRegistration.Controls.Add(this.tbSerial2);
            this.pPhoneRegistration.Controls.Add(this.tbSerial3);
            this.pPhoneRegistration.Controls.Add(this.tbSerial4);
            this.pPhoneRegistration.Controls.Add(this.tbSerial1);
            this.pPhoneRegistration.Controls.Add(this.lInfoIdentificationCode);
            this.pPhoneRegistration.Controls.Add(this.lInfoSerial);
            this.pPhoneRegistration.Controls.Add(this.lPhoneNumber);
            this.pPhoneRegistration.Location = new System.Drawing.Point(0, 118);
            this.pPhoneRegistration.Name = "pPhoneRegistration";
            this.pPhoneRegistration.Size = new System.Drawing.Size(600, 302);
            this.pPhoneRegistration.TabIndex = 14;
            this.pPhoneRegistration.Visible = false;
            // 
            // lSoftwareType
            // 
            this.lSoftwareType.AutoSize = true;
            this.lSoftwareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSoftwareType.Location = new System.Drawing.Point(213, 74);
            this.lSoftwareType.Name = "lSoftwareType";
            this.lSoftwareType.Size = new System.Drawing.Size(45, 24);
            this.lSoftwareType.TabIndex = 32;
            this.lSoftwareType.Text = "type";
            // 
            // lVersionNumber
            // 
            this.lVersionNumber.AutoSize = true;
            this.lVersionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersionNumber.Location = new System.Drawing.Point(141, 74);
            this.lVersionNumber.Name = "lVersionNumber";
            this.lVersionNumber.Size = new System.Drawing.Size(50, 24);
            this.lVersionNumber.TabIndex = 31;
            this.lVersionNumber.Text = "0.0.0";
            // 
            // lVersion
            // 
            this.lVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVersion.Location = new System.Drawing.Point(5, 66);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(130, 40);
            this.lVersion.TabIndex = 30;
            this.lVersion.Text = "Versione:";
            this.lVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(454, 259);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 24);
            this.label4.TabIndex = 29;
            this.label4.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(340, 259);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 24);
            this.label5.TabIndex = 28;
            this.label5.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(226, 259);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 24);
            this.label9.TabIndex = 27;
            this.label9.Text = "-";
            // 
            // tbAuthentication2
            // 
            this.tbAuthentication2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAuthentication2.Location = new System.Drawing.Point(255, 255);
            this.tbAuthentication2.MaxLength = 4;
            this.tbAuthentication2.Name = "tbAuthentication2";
            this.tbAuthentication2.Size = new System.Drawing.Size(72, 29);
            this.tbAuthentication2.TabIndex = 24;
            this.tbAuthentication2.TextChanged += new System.EventHandler(this.tbAuthentication2_TextChanged);
            this.tbAuthentication2.Enter += new System.EventHandler(this.tbAuthentication_Enter);
            // 
            // tbAuthentication3
            // 
            this.tbAuthentication3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAuthentication3.Location = new System.Drawing.Point(369, 255);
            this.tbAuthentication3.MaxLength = 4;
            this.tbAuthentication3.Name = "tbAuthentication3";
            this.tbAuthentication3.Size = new System.Drawing.Size(72, 29);
            this.tbAuthentication3.TabIndex = 25;
            this.tbAuthentication3.TextChanged += new System.EventHandler(this.tbAuthentication3_TextChanged);
            this.tbAuthentication3.Enter += new System.EventHandler(this.tbAuthentication_Enter);
            // 
            // tbAuthentication4
            // 
            this.tbAuthentication4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAuthentication4.Location = new System.Drawing.Point(483, 255);
            this.tbAuthentication4.MaxLength = 4;
            this.tbAuthentication4.Name = "tbAuthentication4";
            this.tbAuthentication4.Size = new System.Drawing.Size(72, 29);
            this.tbAuthentication4.TabIndex = 26;
            this.tbAuthentication4.TextChanged += new System.EventHandler(this.tbAuthentication4_TextChanged);
            this.tbAuthentication4.Enter += new System.EventHandler(this.tbAuthentication_Enter);
            // 
            // tbAuthentication1
            // 
            this.tbAuthentication1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAuthentication1.Location = new System.Drawing.Point(141, 255);
            this.tbAuthentication1.MaxLength = 4;
            this.tbAuthentication1.Name = "tbAuthentication1";
            this.tbAuthentication1.Size = new System.Drawing.Size(72, 29);
            this.tbAuthentication1.TabIndex = 23;
            this.tbAuthentication1.TextChanged += new System.EventHandler(this.tbAuthentication1_TextChanged);
            this.tbAuthentication1.Enter += new System.EventHandler(this.tbAuthentication_Enter);
            // 
            // lAuthenticationCode
            // 
            this.lAuthenticationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAuthenticationCode.Location = new System.Drawing.Point(5, 254);
            this.lAuthenticationCode.Name = "lAuthenticationCode";
            this.lAuthenticationCode.Size = new System.Drawing.Size(130, 40);
            this.lAuthenticationCode.TabIndex = 22;
            this.lAuthenticationCode.Text = "Codice di autenticazione:";
            this.lAuthenticationCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lHelp
            // 
            this.lHelp.AutoSize = true;
            this.lHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lHelp.ForeColor = System.Drawing.Color.Black;
            this.lHelp.Location = new System.Drawing.Point(138, 222);
            this.lHelp.Name = "lHelp";
            this.lHelp.Size = new System.Drawing.Size(373, 17);
            this.lHelp.TabIndex = 21;
            this.lHelp.Text = "Caratteri non chiari? Passa il mouse su questo messaggio";
            this.lHelp.MouseEnter += new System.EventHandler(this.lHelp_MouseEnter);
            this.lHelp.MouseLeave += new System.EventHandler(this.lHelp_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(454, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 24);
            this.label1.TabIndex = 20;
            this.label1.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(340, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 24);
            this.label2.TabIndex = 19;
            this.label2.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(226, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 24);
            this.label3.TabIndex = 18;
            this.label3.Text = "-";
            // 
            // tbIdentificationCode2
            // 
            this.tbIdentificationCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIdentificationCode2.Location = new System.Drawing.Point(255, 183);
            this.tbIdentificationCode2.MaxLength = 4;
            this.tbIdentificationCode2.Name = "tbIdentificationCode2";
            this.tbIdentificationCode2.ReadOnly = true;
            this.tbIdentificationCode2.Size = new System.Drawing.Size(72, 29);
            this.tbIdentificationCode2.TabIndex = 15;
            // 
            // tbIdentificationCode3
            // 
            this.tbIdentificationCode3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIdentificationCode3.Location = new System.Drawing.Point(369, 183);
            this.tbIdentificationCode3.MaxLength = 4;
            this.tbIdentificationCode3.Name = "tbIdentificationCode3";
            this.tbIdentificationCode3.ReadOnly = true;
            this.tbIdentificationCode3.Size = new System.Drawing.Size(72, 29);
            this.tbIdentificationCode3.TabIndex = 16;
            // 
            // tbIdentificationCode4
            // 
            this.tbIdentificationCode4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIdentificationCode4.Location = new System.Drawing.Point(483, 183);
            this.tbIdentificationCode4.MaxLength = 4;
            this.tbIdentificationCode4.Name = "tbIdentificationCode4";
            this.tbIdentificationCode4.ReadOnly = true;
            this.tbIdentificationCode4.Size = new System.Drawing.Size(72, 29);
            this.tbIdentificationCode4.TabIndex = 17;
            // 
            // tbIdentificationCode1
            // 
            this.tbIdentificationCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIdentificationCode1.Location = new System.Drawing.Point(141, 183);
            this.tbIdentificationCode1.MaxLength = 4;
            this.tbIdentificationCode1.Name = "tbIdentificationCode1";
            this.tbIdentificationCode1.ReadOnly = true;
            this.tbIdentificationCode1.Size = new System.Drawing.Size(72, 29);
            this.tbIdentificationCode1.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(454, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 24);
            this.label6.TabIndex = 13;
            this.label6.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(340, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 24);
            this.label7.TabIndex = 12;
            this.label7.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(225, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 24);
            this.label8.TabIndex = 11;
            this.label8.Text = "-";
            // 
            // tbSerial2
            // 
            this.tbSerial2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial2.Location = new System.Drawing.Point(255, 123);
            this.tbSerial2.MaxLength = 4;
            this.tbSerial2.Name = "tbSerial2";
            this.tbSerial2.ReadOnly = true;
            this.tbSerial2.Size = new System.Drawing.Size(72, 29);
            this.tbSerial2.TabIndex = 8;
            // 
            // tbSerial3
            // 
            this.tbSerial3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial3.Location = new System.Drawing.Point(369, 123);
            this.tbSerial3.MaxLength = 4;
            this.tbSerial3.Name = "tbSerial3";
            this.tbSerial3.ReadOnly = true;
            this.tbSerial3.Size = new System.Drawing.Size(72, 29);
            this.tbSerial3.TabIndex = 9;
            // 
            // tbSerial4
            // 
            this.tbSerial4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial4.Location = new System.Drawing.Point(483, 123);
            this.tbSerial4.MaxLength = 4;
            this.tbSerial4.Name = "tbSerial4";
            this.tbSerial4.ReadOnly = true;
            this.tbSerial4.Size = new System.Drawing.Size(72, 29);
            this.tbSerial4.TabIndex = 10;
            // 
            // tbSerial1
            // 
            this.tbSerial1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial1.Location = new System.Drawing.Point(141, 123);
            this.tbSerial1.MaxLength = 4;
            this.tbSerial1.Name = "tbSerial1";
            this.tbSerial1.ReadOnly = true;
            this.tbSerial1.Size = new System.Drawing.Size(72, 29);
            this.tbSerial1.TabIndex = 7;
            // 
            // lInfoIdentificationCode
            // 
            this.lInfoIdentificationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoIdentificationCode.Location = new System.Drawing.Point(5, 183);
            this.lInfoIdentificationCode.Name = "lInfoIdentificationCode";
            this.lInfoIdentificationCode.Size = new System.Drawing.Size(130, 40);
            this.lInfoIdentificationCode.TabIndex = 2;
            this.lInfoIdentificationCode.Text = "Codice identificativo:";
            this.lInfoIdentificationCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lInfoSerial
            // 
            this.lInfoSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoSerial.Location = new System.Drawing.Point(5, 118);
            this.lInfoSerial.Name = "lInfoSerial";
            this.lInfoSerial.Size = new System.Drawing.Size(130, 40);
            this.lInfoSerial.TabIndex = 1;
            this.lInfoSerial.Text = "Seriale: ";
            this.lInfoSerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lPhoneNumber
            // 
            this.lPhoneNumber.AutoSize = true;
            this.lPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhoneNumber.Location = new System.Drawing.Point(5, 7);
            this.lPhoneNumber.Name = "lPhoneNumber";
            this.lPhoneNumber.Size = new System.Drawing.Size(480, 40);
            this.lPhoneNumber.TabIndex = 0;
            this.lPhoneNumber.Text = "Per registrare il software, telefonare al numero: +39  0555-0100100\r\nL\'operatore " +
    "richiederà i dati sotto riportati.";
            // 
            // timerServerResponse
            // 
            this.timerServerResponse.Interval = 1000;
            this.timerServerResponse.Tick += new System.EventHandler(this.timerServerResponse_Tick);
            // 
            // RegistrationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lRegistrationTitle);
            this.Controls.Add(this.pInfoRegistration);
            this.Controls.Add(this.pInternetRegistration);
            this.Controls.Add(this.pPhoneRegistration);
            this.Controls.Add(this.lSelectType);
            this.Name = "RegistrationPage";
            this.Size = new System.Drawing.Size(600, 420);
            this.VisibleChanged += new System.EventHandler(this.Registration_Page_VisibleChanged);
            this.pInternetRegistration.ResumeLayout(false);
            this.pInfoRegistration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbInternet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
            this.pPhoneRegistration.ResumeLayout(false);
            this.pPhoneRegistration.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip helpInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lSelectType;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lInfoIdentificationCode;
        private System.Windows.Forms.Label lInfoSerial;
        private System.Windows.Forms.Label lPhoneNumber;
        private System.Windows.Forms.Label lHelp;
        private System.Windows.Forms.Label lInfoInternetRegister;
        private System.Windows.Forms.Label lAuthenticationCode;
        private System.Windows.Forms.Label lInternet;
        private System.Windows.Forms.Label lPhone;
        private System.Windows.Forms.Label lSoftwareType;
        private System.Windows.Forms.Label lVersionNumber;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lRegistrationTitle;
        private System.Windows.Forms.Panel pInternetRegistration;
        private System.Windows.Forms.Panel pInfoRegistration;
        private System.Windows.Forms.Panel pPhoneRegistration;
        private System.Windows.Forms.TextBox tbSerial2;
        private System.Windows.Forms.TextBox tbSerial3;
        private System.Windows.Forms.TextBox tbSerial4;
        private System.Windows.Forms.TextBox tbSerial1;
        private System.Windows.Forms.TextBox tbIdentificationCode2;
        private System.Windows.Forms.TextBox tbIdentificationCode3;
        private System.Windows.Forms.TextBox tbIdentificationCode4;
        private System.Windows.Forms.TextBox tbIdentificationCode1;
        private System.Windows.Forms.TextBox tbAuthentication2;
        private System.Windows.Forms.TextBox tbAuthentication3;
        private System.Windows.Forms.TextBox tbAuthentication4;
        private System.Windows.Forms.TextBox tbAuthentication1;
        private System.Windows.Forms.PictureBox pbInternet;
        private System.Windows.Forms.PictureBox pbPhone;
        private System.Windows.Forms.Timer timerServerResponse;
    }
}
