namespace Installer
{
    partial class TextBoxInstaller
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pbCheck = new System.Windows.Forms.PictureBox();
            this.tbText = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // pbCheck
            // 
            this.pbCheck.BackgroundImage = global::Installer.Properties.Resources.error;
            this.pbCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbCheck.Location = new System.Drawing.Point(106, 2);
            this.pbCheck.Name = "pbCheck";
            this.pbCheck.Size = new System.Drawing.Size(26, 26);
            this.pbCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCheck.TabIndex = 1;
            this.pbCheck.TabStop = false;
            this.pbCheck.Visible = false;
            // 
            // tbText
            // 
            this.tbText.Font = new System.Drawing.Font("Swansea", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbText.Location = new System.Drawing.Point(3, 2);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(100, 26);
            this.tbText.TabIndex = 2;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            // 
            // TextBoxInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.pbCheck);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TextBoxInstaller";
            this.Size = new System.Drawing.Size(137, 30);
            this.SizeChanged += new System.EventHandler(this.TextBoxInstaller_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbCheck;
        private System.Windows.Forms.TextBox tbText;
    }
}
