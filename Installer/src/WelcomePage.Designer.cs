using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    partial class WelcomePage
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lDescrizione = new Label();
            this.lIntestazione = new Label();
            this.SuspendLayout();
            // 
            // lDescrizione
            // 
            this.lDescrizione.BackColor = Color.Transparent;
            this.lDescrizione.Font = new Font("Swansea", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lDescrizione.ForeColor = Color.White;
            this.lDescrizione.Location = new Point(50, 182);
            this.lDescrizione.Name = "lDescrizione";
            this.lDescrizione.Size = new Size(507, 225);
            this.lDescrizione.TabIndex = 2;
            this.lDescrizione.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lIntestazione
            // 
            this.lIntestazione.BackColor = Color.Transparent;
            this.lIntestazione.Font = new Font("Swansea", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lIntestazione.ForeColor = Color.White;
            this.lIntestazione.Location = new Point(7, 77);
            this.lIntestazione.Name = "lIntestazione";
            this.lIntestazione.Size = new Size(590, 83);
            this.lIntestazione.TabIndex = 1;
            this.lIntestazione.Text = "Benvenuti nella procedura di installazione di\r\nDialogo AAC";
            this.lIntestazione.TextAlign = ContentAlignment.TopCenter;
            // 
            // WelcomePage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.lDescrizione);
            this.Controls.Add(this.lIntestazione);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.Name = "WelcomePage";
            this.Size = new Size(600, 420);
            this.VisibleChanged += new System.EventHandler(this.WelcomePage_VisibleChanged);
            this.ResumeLayout(false);
        }

        private Label lDescrizione;
        private Label lIntestazione;
    }
}
