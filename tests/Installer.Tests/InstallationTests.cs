using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogSecurity;
using Installer;
using Microsoft.Win32;
using Xunit;
using Language = Installer.Multilanguage.Language;

namespace Installer.Tests
{
    public class InstallationTests : MachineTest
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TrialRegistersThenInstallsEverythingToCompletion(bool acceptArasaac)
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.WalkToRegistration(null))
                using (ModalAnswerer answerer = new ModalAnswerer(form => form is LicencePageArasaac ? AnswerArasaac(form, acceptArasaac) : DialogResult.OK))
                {
                    Ui.Press(index, "pbInternet");

                    Assert.True(Ui.WaitFor(() => index.Controls.Find("lStep", true).Any(step => step.Text == Language.InstallationCompleted)
                                                 && Ui.Find<Label>(index, "lEnd").ForeColor == Color.White, 180));
                    Assert.Contains(Language.lRedist, answerer.Messages);
                    Assert.NotNull(Registry.LocalMachine.OpenSubKey(RedistKey));
                }

                string folder = InstallSoftware.InstallFolder;
                Assert.True(File.Exists(folder + "Dialogo AAC.exe"));
                Assert.True(File.Exists(folder + @"data\voices.dat"));
                Assert.True(File.Exists(folder + @"Strutture\board1.txt"));
                Assert.True(File.Exists(Path.Combine(Pictures, "PACS", "IT", "Colorate", "mela.png")));
                Assert.Contains("Dialogo AAC.exe", File.ReadAllText(folder + "Dialogo AAC.lnk"));
                Assert.True(File.Exists("Dialogo AAC.lnk"));
                Assert.Equal("DialogoAAC", Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\DialogoAAC").GetValue("DisplayName"));
                Assert.Equal("1", Register.getVersion());
                Assert.False(Register.RegistryKeyAlreadyInstalled());
                string pictograms = Path.Combine(Pictures, "Arasaac_IT");
                if (acceptArasaac)
                {
                    Assert.Equal(4, Directory.GetFiles(pictograms).Length);
                }
                else
                {
                    Assert.False(Directory.Exists(pictograms));
                }
            });
        }

        private static DialogResult AnswerArasaac(Form dialog, bool accept)
        {
            if (!accept)
            {
                return DialogResult.Cancel;
            }
            // Both licences opened and both boxes ticked, as the dialog asks.
            Ui.Find<LinkLabel>(dialog, "linkARASAAC").LinkVisited = true;
            Ui.Find<LinkLabel>(dialog, "linkCC").LinkVisited = true;
            Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
            Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;
            Ui.Click(dialog, "bAvanti");
            return dialog.DialogResult;
        }

        [Fact]
        public void ArasaacLicenceNeedsBothLinksOpenedBeforeTheBoxes()
        {
            Ui.Run(() =>
            {
                using (LicencePageArasaac dialog = new LicencePageArasaac())
                using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.OK))
                {
                    dialog.Show();
                    Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
                    Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;

                    Assert.Equal(new[] { Language.lblLicNotRead }, answerer.Messages);
                    Assert.False(Ui.Find<CheckBox>(dialog, "cbAccept").Checked);
                    Assert.False(Ui.Find<Button>(dialog, "bAvanti").Visible);

                    Ui.Find<LinkLabel>(dialog, "linkARASAAC").LinkVisited = true;
                    Ui.Find<LinkLabel>(dialog, "linkCC").LinkVisited = true;
                    Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
                    Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;
                    Assert.True(Ui.Find<Button>(dialog, "bAvanti").Visible);
                }
            });
        }
    }
}
