namespace Installer
{
    partial class LicensePage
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
            this.lInfoLicenza = new System.Windows.Forms.Label();
            this.lInfoFinale = new System.Windows.Forms.Label();
            this.tbLicenza = new System.Windows.Forms.RichTextBox();
            this.lLicenza = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lInfoLicenza
            // 
            this.lInfoLicenza.Font = new System.Drawing.Font("Swansea", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoLicenza.Location = new System.Drawing.Point(22, 11);
            this.lInfoLicenza.Name = "lInfoLicenza";
            this.lInfoLicenza.Size = new System.Drawing.Size(476, 57);
            this.lInfoLicenza.TabIndex = 3;
            this.lInfoLicenza.Text = "Prima di proseguire con l\'installazione, è necessario\r\naccettare la seguente licen" +
                "za.\r\n";
            // 
            // lInfoFinale
            // 
            this.lInfoFinale.Font = new System.Drawing.Font("Swansea", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoFinale.Location = new System.Drawing.Point(22, 338);
            this.lInfoFinale.Name = "lInfoFinale";
            this.lInfoFinale.Size = new System.Drawing.Size(550, 55);
            this.lInfoFinale.TabIndex = 16;
            this.lInfoFinale.Text = "Se si accettano i termini della licenza d\'uso selezionare Accetto per continuare. " +
                "\r\nÈ necesario accettare i termini della licenza d\'uso per installare Dialogo AAC" +
                ".";
            this.lInfoFinale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbLicenza
            // 
            this.tbLicenza.Font = new System.Drawing.Font("Swansea", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLicenza.Location = new System.Drawing.Point(22, 110);
            this.tbLicenza.Name = "tbLicenza";
            this.tbLicenza.ReadOnly = true;
            this.tbLicenza.Size = new System.Drawing.Size(550, 225);
            this.tbLicenza.TabIndex = 14;
            this.tbLicenza.Text = "";
            // 
            // lLicenza
            // 
            this.lLicenza.Font = new System.Drawing.Font("Swansea", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLicenza.Location = new System.Drawing.Point(22, 81);
            this.lLicenza.Name = "lLicenza";
            this.lLicenza.Size = new System.Drawing.Size(550, 26);
            this.lLicenza.TabIndex = 15;
            this.lLicenza.Text = "Contratto di licenza di Dialogo AAC";
            this.lLicenza.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LicensePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lInfoLicenza);
            this.Controls.Add(this.lInfoFinale);
            this.Controls.Add(this.tbLicenza);
            this.Controls.Add(this.lLicenza);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "LicensePage";
            this.Size = new System.Drawing.Size(600, 420);
            this.VisibleChanged += new System.EventHandler(this.LicensePage_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lInfoLicenza;
        private System.Windows.Forms.Label lInfoFinale;
        private System.Windows.Forms.RichTextBox tbLicenza;
        private System.Windows.Forms.Label lLicenza;
    }
}
