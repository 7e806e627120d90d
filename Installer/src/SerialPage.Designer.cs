using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    partial class SerialPage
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
            this.lSerialPageTitle = new Label();
            this.lInfoSerialCode = new Label();
            this.lSerialCode = new Label();
            this.tbSerial1 = new TextBox();
            this.tbSerial2 = new TextBox();
            this.tbSerial3 = new TextBox();
            this.tbSerial4 = new TextBox();
            this.lInfoPromo = new Label();
            this.tbPromo = new TextBox();
            this.lBuilderCode = new Label();
            this.tbBuilderCode = new TextBox();
            this.cb30Days = new CheckBox();
            this.SuspendLayout();
            // 
            // lSerialPageTitle
            // 
            this.lSerialPageTitle.Font = new Font("Swansea", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lSerialPageTitle.Location = new Point(7, 20);
            this.lSerialPageTitle.Name = "lSerialPageTitle";
            this.lSerialPageTitle.Size = new Size(590, 40);
            this.lSerialPageTitle.TabIndex = 0;
            this.lSerialPageTitle.Text = "Inserisci il codice seriale";
            this.lSerialPageTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // lInfoSerialCode
            // 
            this.lInfoSerialCode.Font = new Font("Swansea", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lInfoSerialCode.Location = new Point(22, 70);
            this.lInfoSerialCode.Name = "lInfoSerialCode";
            this.lInfoSerialCode.Size = new Size(556, 45);
            this.lInfoSerialCode.TabIndex = 0;
            // 
            // lSerialCode
            // 
            this.lSerialCode.AutoSize = true;
            this.lSerialCode.Font = new Font("Swansea", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lSerialCode.Location = new Point(45, 125);
            this.lSerialCode.Name = "lSerialCode";
            this.lSerialCode.TabIndex = 0;
            this.lSerialCode.Text = "Codice seriale";
            // 
            // tbSerial1
            // 
            this.tbSerial1.CharacterCasing = CharacterCasing.Upper;
            this.tbSerial1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial1.Location = new Point(45, 150);
            this.tbSerial1.MaxLength = 4;
            this.tbSerial1.Name = "tbSerial1";
            this.tbSerial1.Size = new Size(72, 29);
            this.tbSerial1.TabIndex = 1;
            this.tbSerial1.TextChanged += new System.EventHandler(this.tbSerial_TextChanged);
            // 
            // tbSerial2
            // 
            this.tbSerial2.CharacterCasing = CharacterCasing.Upper;
            this.tbSerial2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial2.Location = new Point(159, 150);
            this.tbSerial2.MaxLength = 4;
            this.tbSerial2.Name = "tbSerial2";
            this.tbSerial2.Size = new Size(72, 29);
            this.tbSerial2.TabIndex = 2;
            this.tbSerial2.TextChanged += new System.EventHandler(this.tbSerial_TextChanged);
            // 
            // tbSerial3
            // 
            this.tbSerial3.CharacterCasing = CharacterCasing.Upper;
            this.tbSerial3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial3.Location = new Point(273, 150);
            this.tbSerial3.MaxLength = 4;
            this.tbSerial3.Name = "tbSerial3";
            this.tbSerial3.Size = new Size(72, 29);
            this.tbSerial3.TabIndex = 3;
            this.tbSerial3.TextChanged += new System.EventHandler(this.tbSerial_TextChanged);
            // 
            // tbSerial4
            // 
            this.tbSerial4.CharacterCasing = CharacterCasing.Upper;
            this.tbSerial4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbSerial4.Location = new Point(387, 150);
            this.tbSerial4.MaxLength = 4;
            this.tbSerial4.Name = "tbSerial4";
            this.tbSerial4.Size = new Size(72, 29);
            this.tbSerial4.TabIndex = 4;
            this.tbSerial4.TextChanged += new System.EventHandler(this.tbSerial_TextChanged);
            // 
            // lInfoPromo
            // 
            this.lInfoPromo.Font = new Font("Swansea", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lInfoPromo.Location = new Point(22, 195);
            this.lInfoPromo.Name = "lInfoPromo";
            this.lInfoPromo.Size = new Size(556, 60);
            this.lInfoPromo.TabIndex = 0;
            // 
            // tbPromo
            // 
            this.tbPromo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbPromo.Location = new Point(45, 260);
            this.tbPromo.Name = "tbPromo";
            this.tbPromo.Size = new Size(186, 29);
            this.tbPromo.TabIndex = 5;
            // 
            // lBuilderCode
            // 
            this.lBuilderCode.AutoSize = true;
            this.lBuilderCode.Font = new Font("Swansea", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lBuilderCode.Location = new Point(273, 265);
            this.lBuilderCode.Name = "lBuilderCode";
            this.lBuilderCode.TabIndex = 0;
            this.lBuilderCode.Text = "Builder";
            // 
            // tbBuilderCode
            // 
            this.tbBuilderCode.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbBuilderCode.Location = new Point(387, 260);
            this.tbBuilderCode.Name = "tbBuilderCode";
            this.tbBuilderCode.Size = new Size(168, 29);
            this.tbBuilderCode.TabIndex = 6;
            // 
            // cb30Days
            // 
            this.cb30Days.AutoSize = true;
            this.cb30Days.Font = new Font("Swansea", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb30Days.Location = new Point(45, 320);
            this.cb30Days.Name = "cb30Days";
            this.cb30Days.TabIndex = 7;
            this.cb30Days.Text = "Avvia la versione di prova";
            this.cb30Days.UseVisualStyleBackColor = false;
            this.cb30Days.CheckedChanged += new System.EventHandler(this.cb30Days_CheckedChanged);
            // 
            // SerialPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lSerialPageTitle);
            this.Controls.Add(this.lInfoSerialCode);
            this.Controls.Add(this.lSerialCode);
            this.Controls.Add(this.tbSerial1);
            this.Controls.Add(this.tbSerial2);
            this.Controls.Add(this.tbSerial3);
            this.Controls.Add(this.tbSerial4);
            this.Controls.Add(this.lInfoPromo);
            this.Controls.Add(this.tbPromo);
            this.Controls.Add(this.lBuilderCode);
            this.Controls.Add(this.tbBuilderCode);
            this.Controls.Add(this.cb30Days);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.Name = "SerialPage";
            this.Size = new Size(600, 420);
            this.VisibleChanged += new System.EventHandler(this.SerialPage_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lSerialPageTitle;
        private Label lInfoSerialCode;
        private Label lSerialCode;
        private TextBox tbSerial1;
        private TextBox tbSerial2;
        private TextBox tbSerial3;
        private TextBox tbSerial4;
        private Label lInfoPromo;
        private TextBox tbPromo;
        private Label lBuilderCode;
        private TextBox tbBuilderCode;
        private CheckBox cb30Days;
    }
}
