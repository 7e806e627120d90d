using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    partial class ChooseLanguage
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
            this.lLanguage = new Label();
            this.cbLanguage = new ComboBox();
            this.lRegion = new Label();
            this.cbRegion = new ComboBox();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.SuspendLayout();
            // 
            // lLanguage
            // 
            this.lLanguage.AutoSize = true;
            this.lLanguage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lLanguage.Location = new Point(20, 24);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.TabIndex = 0;
            this.lLanguage.Text = "Lingua / Language";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DisplayMember = "NativeName";
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbLanguage.Location = new Point(200, 20);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new Size(200, 28);
            this.cbLanguage.TabIndex = 1;
            // 
            // lRegion
            // 
            this.lRegion.AutoSize = true;
            this.lRegion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lRegion.Location = new Point(20, 74);
            this.lRegion.Name = "lRegion";
            this.lRegion.TabIndex = 2;
            this.lRegion.Text = "Regione / Region";
            // 
            // cbRegion
            // 
            this.cbRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRegion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbRegion.Location = new Point(200, 70);
            this.cbRegion.Name = "cbRegion";
            this.cbRegion.Size = new Size(200, 28);
            this.cbRegion.TabIndex = 3;
            // 
            // bOk
            // 
            this.bOk.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bOk.ForeColor = Color.Black;
            this.bOk.Location = new Point(120, 120);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(130, 35);
            this.bOk.TabIndex = 4;
            this.bOk.Text = "OK";
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColor = Color.Black;
            this.bCancel.Location = new Point(260, 120);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(140, 35);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Annulla / Cancel";
            // 
            // ChooseLanguage
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(87)))), ((int)(((byte)(167)))));
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(420, 175);
            this.Controls.Add(this.lLanguage);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lRegion);
            this.Controls.Add(this.cbRegion);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseLanguage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dialogo AAC Installer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lLanguage;
        private ComboBox cbLanguage;
        private Label lRegion;
        private ComboBox cbRegion;
        private Button bOk;
        private Button bCancel;
    }
}
