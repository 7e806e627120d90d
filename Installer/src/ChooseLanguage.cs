using System;
using System.Globalization;
using System.Windows.Forms;
using DialogSecurity;

namespace Installer
{
    /// <summary>
    /// Asks for the language and the region before the installer opens. It must not touch
    /// LanguageManager, which copies Program.language once, when it is first used.
    /// </summary>
    public partial class ChooseLanguage : Form
    {
        // The languages that LanguageManager, TextBoxInstaller and the download paths handle.
        private static readonly string[] languages = { "it", "en", "fr", "de", "es", "zh" };

        public ChooseLanguage()
        {
            InitializeComponent();

            foreach (string language in languages)
            {
                cbLanguage.Items.Add(new CultureInfo(language));
            }
            cbLanguage.SelectedIndex = Array.IndexOf(languages, Program.language);

            cbRegion.DataSource = Configuration.GetRegions();
            cbRegion.SelectedItem = Program.region;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            Program.language = ((CultureInfo)cbLanguage.SelectedItem).Name;
            Program.region = (string)cbRegion.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }
    }
}
