namespace Installer
{
    public partial class UserInfoPage
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.lInfoIntestazione = new System.Windows.Forms.Label();
            this.lPostalCode = new System.Windows.Forms.Label();
            this.lNumber = new System.Windows.Forms.Label();
            this.lRoad = new System.Windows.Forms.Label();
            this.lPhone = new System.Windows.Forms.Label();
            this.lNation = new System.Windows.Forms.Label();
            this.lCity = new System.Windows.Forms.Label();
            this.lEmail = new System.Windows.Forms.Label();
            this.lSurname = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new Installer.TextBoxInstaller();
            this.tbNation = new Installer.TextBoxInstaller();
            this.tbPostalCode = new Installer.TextBoxInstaller();
            this.tbNumber = new Installer.TextBoxInstaller();
            this.tbRoad = new Installer.TextBoxInstaller();
            this.tbPhone = new Installer.TextBoxInstaller();
            this.tbCity = new Installer.TextBoxInstaller();
            this.tbSurname = new Installer.TextBoxInstaller();
            this.tbEmail = new Installer.TextBoxInstaller();
            this.SuspendLayout();
            // 
            // lInfoIntestazione
            // 
            this.lInfoIntestazione.AutoSize = true;
            this.lInfoIntestazione.Font = new System.Drawing.Font("Swansea", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoIntestazione.Location = new System.Drawing.Point(23, 32);
            this.lInfoIntestazione.Name = "lInfoIntestazione";
            this.lInfoIntestazione.Size = new System.Drawing.Size(381, 44);
            this.lInfoIntestazione.TabIndex = 27;
            this.lInfoIntestazione.Text = "Compilare con i propri dati i campi seguenti.\r\nTutti i campi sono obbligatori.\r\n";
            // 
            // lPostalCode
            // 
            this.lPostalCode.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPostalCode.Location = new System.Drawing.Point(308, 255);
            this.lPostalCode.Name = "lPostalCode";
            this.lPostalCode.Size = new System.Drawing.Size(75, 35);
            this.lPostalCode.TabIndex = 41;
            this.lPostalCode.Text = "C.A.P.";
            this.lPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lNumber
            // 
            this.lNumber.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNumber.Location = new System.Drawing.Point(0, 255);
            this.lNumber.Name = "lNumber";
            this.lNumber.Size = new System.Drawing.Size(92, 35);
            this.lNumber.TabIndex = 40;
            this.lNumber.Text = "Numero\r\nCivico:";
            this.lNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lRoad
            // 
            this.lRoad.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRoad.Location = new System.Drawing.Point(308, 210);
            this.lRoad.Name = "lRoad";
            this.lRoad.Size = new System.Drawing.Size(75, 35);
            this.lRoad.TabIndex = 39;
            this.lRoad.Text = "Via:";
            this.lRoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lPhone
            // 
            this.lPhone.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhone.Location = new System.Drawing.Point(0, 210);
            this.lPhone.Name = "lPhone";
            this.lPhone.Size = new System.Drawing.Size(92, 35);
            this.lPhone.TabIndex = 38;
            this.lPhone.Text = "Telefono:";
            this.lPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lNation
            // 
            this.lNation.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNation.Location = new System.Drawing.Point(3, 300);
            this.lNation.Name = "lNation";
            this.lNation.Size = new System.Drawing.Size(89, 35);
            this.lNation.TabIndex = 37;
            this.lNation.Text = "Nazione:";
            this.lNation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lCity
            // 
            this.lCity.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCity.Location = new System.Drawing.Point(308, 165);
            this.lCity.Name = "lCity";
            this.lCity.Size = new System.Drawing.Size(75, 35);
            this.lCity.TabIndex = 36;
            this.lCity.Text = "Città:";
            this.lCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lEmail
            // 
            this.lEmail.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEmail.Location = new System.Drawing.Point(0, 165);
            this.lEmail.Name = "lEmail";
            this.lEmail.Size = new System.Drawing.Size(92, 35);
            this.lEmail.TabIndex = 35;
            this.lEmail.Text = "E-mail:";
            this.lEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSurname
            // 
            this.lSurname.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSurname.Location = new System.Drawing.Point(308, 120);
            this.lSurname.Name = "lSurname";
            this.lSurname.Size = new System.Drawing.Size(75, 35);
            this.lSurname.TabIndex = 34;
            this.lSurname.Text = "Cognome:";
            this.lSurname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lName
            // 
            this.lName.Font = new System.Drawing.Font("Swansea", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lName.Location = new System.Drawing.Point(0, 120);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(92, 35);
            this.lName.TabIndex = 33;
            this.lName.Text = "Nome:";
            this.lName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.Transparent;
            this.tbName.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Location = new System.Drawing.Point(95, 120);
            this.tbName.Margin = new System.Windows.Forms.Padding(0);
            this.tbName.MinLenght = 2;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(210, 35);
            this.tbName.TabIndex = 42;
            this.tbName.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Type = Installer.TextBoxType.Text;
            this.tbName.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbNation
            // 
            this.tbNation.BackColor = System.Drawing.Color.Transparent;
            this.tbNation.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNation.Location = new System.Drawing.Point(95, 300);
            this.tbNation.Margin = new System.Windows.Forms.Padding(0);
            this.tbNation.MinLenght = 2;
            this.tbNation.Name = "tbNation";
            this.tbNation.Size = new System.Drawing.Size(210, 35);
            this.tbNation.TabIndex = 50;
            this.tbNation.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNation.Type = Installer.TextBoxType.Text;
            this.tbNation.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbPostalCode
            // 
            this.tbPostalCode.BackColor = System.Drawing.Color.Transparent;
            this.tbPostalCode.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPostalCode.Location = new System.Drawing.Point(386, 255);
            this.tbPostalCode.Margin = new System.Windows.Forms.Padding(0);
            this.tbPostalCode.MinLenght = 3;
            this.tbPostalCode.Name = "tbPostalCode";
            this.tbPostalCode.Size = new System.Drawing.Size(210, 35);
            this.tbPostalCode.TabIndex = 49;
            this.tbPostalCode.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPostalCode.Type = Installer.TextBoxType.Number;
            this.tbPostalCode.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbNumber
            // 
            this.tbNumber.BackColor = System.Drawing.Color.Transparent;
            this.tbNumber.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumber.Location = new System.Drawing.Point(95, 255);
            this.tbNumber.Margin = new System.Windows.Forms.Padding(0);
            this.tbNumber.MinLenght = 1;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(210, 35);
            this.tbNumber.TabIndex = 48;
            this.tbNumber.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumber.Type = Installer.TextBoxType.Text;
            this.tbNumber.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbRoad
            // 
            this.tbRoad.BackColor = System.Drawing.Color.Transparent;
            this.tbRoad.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRoad.Location = new System.Drawing.Point(386, 210);
            this.tbRoad.Margin = new System.Windows.Forms.Padding(0);
            this.tbRoad.MinLenght = 2;
            this.tbRoad.Name = "tbRoad";
            this.tbRoad.Size = new System.Drawing.Size(210, 35);
            this.tbRoad.TabIndex = 47;
            this.tbRoad.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRoad.Type = Installer.TextBoxType.Text;
            this.tbRoad.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbPhone
            // 
            this.tbPhone.BackColor = System.Drawing.Color.Transparent;
            this.tbPhone.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPhone.Location = new System.Drawing.Point(95, 210);
            this.tbPhone.Margin = new System.Windows.Forms.Padding(0);
            this.tbPhone.MinLenght = 5;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(210, 35);
            this.tbPhone.TabIndex = 46;
            this.tbPhone.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPhone.Type = Installer.TextBoxType.Number;
            this.tbPhone.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbCity
            // 
            this.tbCity.BackColor = System.Drawing.Color.Transparent;
            this.tbCity.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCity.Location = new System.Drawing.Point(386, 165);
            this.tbCity.Margin = new System.Windows.Forms.Padding(0);
            this.tbCity.MinLenght = 3;
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(210, 35);
            this.tbCity.TabIndex = 45;
            this.tbCity.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCity.Type = Installer.TextBoxType.Text;
            this.tbCity.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbSurname
            // 
            this.tbSurname.BackColor = System.Drawing.Color.Transparent;
            this.tbSurname.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSurname.Location = new System.Drawing.Point(386, 120);
            this.tbSurname.Margin = new System.Windows.Forms.Padding(0);
            this.tbSurname.MinLenght = 2;
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(210, 35);
            this.tbSurname.TabIndex = 43;
            this.tbSurname.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSurname.Type = Installer.TextBoxType.Text;
            this.tbSurname.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // tbEmail
            // 
            this.tbEmail.BackColor = System.Drawing.Color.Transparent;
            this.tbEmail.Font = new System.Drawing.Font("Swansea", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEmail.Location = new System.Drawing.Point(95, 165);
            this.tbEmail.Margin = new System.Windows.Forms.Padding(0);
            this.tbEmail.MinLenght = 5;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(210, 35);
            this.tbEmail.TabIndex = 44;
            this.tbEmail.TextBoxFont = new System.Drawing.Font("Swansea", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEmail.Type = Installer.TextBoxType.Email;
            this.tbEmail.TextChanged += new System.EventHandler(textbox_TextChanged);
            // 
            // UserInfoPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbNation);
            this.Controls.Add(this.tbPostalCode);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbRoad);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.tbSurname);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lPostalCode);
            this.Controls.Add(this.lNumber);
            this.Controls.Add(this.lRoad);
            this.Controls.Add(this.lPhone);
            this.Controls.Add(this.lNation);
            this.Controls.Add(this.lCity);
            this.Controls.Add(this.lEmail);
            this.Controls.Add(this.lSurname);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.lInfoIntestazione);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserInfoPage";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBoxInstaller tbName;
        private TextBoxInstaller tbNation;
        private TextBoxInstaller tbPostalCode;
        private TextBoxInstaller tbNumber;
        private TextBoxInstaller tbRoad;
        private TextBoxInstaller tbPhone;
        private TextBoxInstaller tbCity;
        private TextBoxInstaller tbSurname;
        private TextBoxInstaller tbEmail;
        private System.Windows.Forms.Label lPostalCode;
        private System.Windows.Forms.Label lNumber;
        private System.Windows.Forms.Label lRoad;
        private System.Windows.Forms.Label lPhone;
        private System.Windows.Forms.Label lNation;
        private System.Windows.Forms.Label lCity;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.Label lSurname;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lInfoIntestazione;
    }
}
