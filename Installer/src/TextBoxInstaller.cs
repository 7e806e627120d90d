/*
 * A user control pairs a text box with an icon that shows whether the current text passes a check
 * chosen by Type: email, plain text or digits. Each edit runs the matching check, which sets
 * isValid and swaps the icon between Ok and error images. The control then raises its own
 * TextChanged so that handlers can read IsValid for the new text. Resizing lays the text box and
 * icon out side by side.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

namespace Installer
{
    public partial class TextBoxInstaller : UserControl
    {
        /// <summary>
        /// Set only by the image helpers, so IsValid stays false until the first edit.
        /// </summary>
        private bool isValid = false;
        private TextBoxType type = TextBoxType.Text;
        private int minLenght = 3;

        [Browsable(true)] public event EventHandler TextChanged;

        public TextBoxInstaller()
        {
            InitializeComponent();
            // With Program.language equal to "zh", one character meets the minimum for every type.
            if (Program.language == "zh")
            {
                minLenght = 1;
            }
        }

        public bool IsValid { get { return isValid; } }

        public Font TextBoxFont { get { return tbText.Font; } set { tbText.Font = value;  } }

        [System.ComponentModel.Editor()] public String Text { get { return tbText.Text; } set { tbText.Text = value; } }

        [System.ComponentModel.Editor()] public TextBoxType Type { get { return type; } set { type = value; } }

        [System.ComponentModel.Editor()] public int MinLenght { get { return minLenght; } set { minLenght = value; } }

        private void ValidateEmail()
        {
            if (IsMailCorrect() && tbText.TextLength >= minLenght)
                ShowOkImage();
            else
                showErrorImage();
        }

        private void showErrorImage()
        {
            pbCheck.BackgroundImage = Properties.Resources.error;
            pbCheck.BackgroundImageLayout = ImageLayout.Stretch;
            pbCheck.Visible = true;
            isValid = false;
        }

        private void ShowOkImage()
        {
            pbCheck.BackgroundImage = Properties.Resources.Ok;
            pbCheck.BackgroundImageLayout = ImageLayout.Stretch;
            pbCheck.Visible = true;
            isValid = true;
        }

        private void ValidateNames()
        {
            if (tbText.TextLength < minLenght)
                showErrorImage();
            else
                ShowOkImage();
        }

        private void ValidateNumbers()
        {
            bool IsValid = true;
            foreach (char c in tbText.Text)
            {
                // Only '0' through '9' pass; empty text passes this loop, leaving the length test
                // to decide.
                if (c < 48 || c > 57)
                    IsValid = false;
            }

            if (IsValid && tbText.TextLength >= minLenght)
                ShowOkImage();
            else
                showErrorImage();
        }

        private bool IsMailCorrect()
        {
            bool isCorrect = false;
            try
            {
                MailAddress m = new MailAddress(tbText.Text);
                isCorrect = m.Address == tbText.Text;
            }
            catch
            {
                isCorrect = false;
            }
            // A dot is also required, so "a@b" fails even though it parses.
            return isCorrect && tbText.Text.Contains(".");
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            switch(type)
            {
                case TextBoxType.Email:
                    ValidateEmail();
                    break;
                case TextBoxType.Text:
                    ValidateNames();
                    break;
                case TextBoxType.Number:
                    ValidateNumbers();
                    break;
            }

            // The sender passed on is the inner text box, not this control.
            if (TextChanged != null)
                TextChanged(sender, e);
        }

        private void TextBoxInstaller_SizeChanged(object sender, EventArgs e)
        {
            // Example: width 137 and height 30 with a 26-high box give a box 100 wide at y 2, and
            // a 26×26 icon at x 105.
            tbText.Size = new Size((int)(this.Width * 0.73f), tbText.Height);
            tbText.Location = new Point(0, (this.Height - tbText.Height) / 2);
            pbCheck.Size = new Size(tbText.Height, tbText.Height);
            pbCheck.Location = new Point(tbText.Width + 5, (this.Height - pbCheck.Height) / 2);
        }
    }
}
