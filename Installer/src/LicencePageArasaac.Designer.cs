using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    partial class LicencePageArasaac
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicencePageArasaac));
            this.lInfoLicenza = new Label();
            this.linkARASAAC = new LinkLabel();
            this.linkCC = new LinkLabel();
            this.cbOk = new CheckBox();
            this.cbAccept = new CheckBox();
            this.bAvanti = new Button();
            this.bAnnulla = new Button();
            this.SuspendLayout();
            // 
            // lInfoLicenza
            // 
            this.lInfoLicenza.AutoSize = true;
            this.lInfoLicenza.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lInfoLicenza.Location = new Point(3, 16);
            this.lInfoLicenza.Name = "lInfoLicenza";
            this.lInfoLicenza.Size = new Size(409, 120);
            this.lInfoLicenza.TabIndex = 17;
            this.lInfoLicenza.Text = resources.GetString("lInfoLicenza.Text");
            this.lInfoLicenza.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // linkARASAAC
            // 
            this.linkARASAAC.AutoSize = true;
            this.linkARASAAC.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkARASAAC.Location = new Point(7, 119);
            this.linkARASAAC.Name = "linkARASAAC";
            this.linkARASAAC.Size = new Size(208, 17);
            this.linkARASAAC.TabIndex = 24;
            this.linkARASAAC.TabStop = true;
            this.linkARASAAC.Text = "Licenza immagini ARASAAC";
            this.linkARASAAC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkARASAAC_LinkClicked);
            // 
            // linkCC
            // 
            this.linkCC.AutoSize = true;
            this.linkCC.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkCC.Location = new Point(7, 160);
            this.linkCC.Name = "linkCC";
            this.linkCC.Size = new Size(293, 17);
            this.linkCC.TabIndex = 25;
            this.linkCC.TabStop = true;
            this.linkCC.Text = "Licenza Creative Commons (BY-NC-SA)";
            this.linkCC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // cbOk
            // 
            this.cbOk.AutoSize = true;
            this.cbOk.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbOk.Location = new Point(71, 209);
            this.cbOk.Name = "cbOk";
            this.cbOk.Size = new Size(389, 21);
            this.cbOk.TabIndex = 26;
            this.cbOk.Text = "Dichiaro di aver preso visione delle licenze sopra indicate";
            this.cbOk.UseVisualStyleBackColor = true;
            this.cbOk.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbAccept
            // 
            this.cbAccept.AutoSize = true;
            this.cbAccept.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbAccept.Location = new Point(71, 242);
            this.cbAccept.Name = "cbAccept";
            this.cbAccept.Size = new Size(336, 21);
            this.cbAccept.TabIndex = 27;
            this.cbAccept.Text = "Dichiaro di ACCETTARE le licenze sopra indicate";
            this.cbAccept.UseVisualStyleBackColor = true;
            this.cbAccept.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // bAvanti
            // 
            this.bAvanti.BackColor = Color.Transparent;
            this.bAvanti.Cursor = Cursors.Hand;
            this.bAvanti.DialogResult = DialogResult.Cancel;
            this.bAvanti.FlatAppearance.BorderSize = 0;
            this.bAvanti.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.bAvanti.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.bAvanti.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.bAvanti.FlatStyle = FlatStyle.Flat;
            this.bAvanti.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bAvanti.ForeColor = Color.White;
            this.bAvanti.Location = new Point(253, 298);
            this.bAvanti.Name = "bAvanti";
            this.bAvanti.Size = new Size(159, 50);
            this.bAvanti.TabIndex = 29;
            this.bAvanti.Text = "Avanti";
            this.bAvanti.UseVisualStyleBackColor = false;
            this.bAvanti.Visible = false;
            this.bAvanti.Click += new System.EventHandler(this.bAvanti_Click);
            // 
            // bAnnulla
            // 
            this.bAnnulla.BackColor = Color.Transparent;
            this.bAnnulla.Cursor = Cursors.Hand;
            this.bAnnulla.DialogResult = DialogResult.Cancel;
            this.bAnnulla.FlatAppearance.BorderSize = 0;
            this.bAnnulla.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.bAnnulla.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.bAnnulla.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.bAnnulla.FlatStyle = FlatStyle.Flat;
            this.bAnnulla.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bAnnulla.ForeColor = Color.White;
            this.bAnnulla.Location = new Point(107, 298);
            this.bAnnulla.Name = "bAnnulla";
            this.bAnnulla.Size = new Size(114, 50);
            this.bAnnulla.TabIndex = 30;
            this.bAnnulla.Text = "Annulla";
            this.bAnnulla.UseVisualStyleBackColor = false;
            this.bAnnulla.Click += new System.EventHandler(this.bAnnulla_Click);
            // 
            // LicencePageArasaac
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(87)))), ((int)(((byte)(167)))));
            this.CancelButton = this.bAnnulla;
            this.ClientSize = new Size(685, 356);
            this.Controls.Add(this.bAnnulla);
            this.Controls.Add(this.bAvanti);
            this.Controls.Add(this.cbAccept);
            this.Controls.Add(this.cbOk);
            this.Controls.Add(this.linkCC);
            this.Controls.Add(this.linkARASAAC);
            this.Controls.Add(this.lInfoLicenza);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LicencePageArasaac";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lInfoLicenza;
        private LinkLabel linkARASAAC;
        private LinkLabel linkCC;
        private CheckBox cbOk;
        private CheckBox cbAccept;
        private Button bAvanti;
        private Button bAnnulla;
    }
}
