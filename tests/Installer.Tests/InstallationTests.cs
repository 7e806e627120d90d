using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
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

                    // Up to 180 seconds for download, unpacking and the runtime installer. The run
                    // counts as finished once a step label reads InstallationCompleted and the end
                    // label has turned white.
                    Assert.True(Ui.WaitFor(() => index.Controls.Find("lStep", true).Any(step => step.Text == Language.InstallationCompleted)
                                                 && Ui.Find<Label>(index, "lEnd").ForeColor == Color.White, 180));
                    Assert.Contains(Language.lRedist, answerer.Messages);
                    Assert.NotNull(Registry.LocalMachine.OpenSubKey(RedistKey));
                }

                string folder = InstallSoftware.InstallFolder;
                // InstallFolder ends with a separator, since file names are appended to it
                // directly.
                Assert.True(File.Exists(folder + "Dialogo AAC.exe"));
                Assert.True(File.Exists(folder + @"data\voices.dat"));
                Assert.True(File.Exists(folder + @"Strutture\board1.txt"));
                Assert.True(File.Exists(Path.Combine(Pictures, "PACS", "IT", "Colorate", "mela.png")));
                Assert.Contains("Dialogo AAC.exe", File.ReadAllText(folder + "Dialogo AAC.lnk"));
                Assert.True(File.Exists("Dialogo AAC.lnk"));
                Assert.Equal("DialogoAAC", Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\DialogoAAC").GetValue("DisplayName"));
                Assert.Equal("1", Register.getVersion());
                // After a finished installation the mark of an unfinished one is gone; the
                // failing-runtime test checks that it stays.
                Assert.False(Register.RegistryKeyAlreadyInstalled());
                string pictograms = Path.Combine(Pictures, "Arasaac_IT");
                if (acceptArasaac)
                {
                    // Accepting gives four pictogram files; declining leaves no folder at all.
                    Assert.Equal(4, Directory.GetFiles(pictograms).Length);
                }
                else
                {
                    Assert.False(Directory.Exists(pictograms));
                }
            });
        }

        [Fact]
        public void AFailedRuntimeInstallerEndsTheInstallationUnfinished()
        {
            Ui.Run(() =>
            {
                // With the runtime installer moved aside it cannot start; the finally moves it
                // back even when an assertion fails, so later tests find it.
                File.Move("vc_redist.x64.exe", "vc_redist.x64.exe.aside");
                try
                {
                    using (Index index = Ui.WalkToRegistration(null))
                    using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.OK))
                    {
                        Ui.Press(index, "pbInternet");

                        Assert.True(Ui.WaitFor(() => answerer.Messages.Contains(Language.programInstallationFailed), 60));
                        Assert.False(index.Controls.Find("lStep", true).Any(step => step.Text == Language.InstallationCompleted));
                        // The interrupted installation leaves its already-installed mark in the
                        // registry.
                        Assert.True(Register.RegistryKeyAlreadyInstalled());
                    }
                }
                finally
                {
                    File.Move("vc_redist.x64.exe.aside", "vc_redist.x64.exe");
                }
            });
        }

        [Fact]
        public async Task OlderSignInClientEndsItsSignInEitherWay()
        {
            string server = Configuration.GetServerFromRegion("Europe");
            foreach (string url in new[] { server, "http://localhost:1/" })
            {
                TaskCompletionSource<bool> signedIn = new TaskCompletionSource<bool>();
                AuthWebClient client = new AuthWebClient("AB12-CD34-EF56-GH78", "full", url, true);
                client.AuthCompleteAction = signedIn.SetResult;
                client.Login();
                Assert.Same(signedIn.Task, await Task.WhenAny(signedIn.Task, Task.Delay(30000)));
                Assert.Equal(url == server, signedIn.Task.Result);
            }

            // An answer that is not of the type asked for.
            TaskCompletionSource<Exception> answered = new TaskCompletionSource<Exception>();
            // The AuthCode endpoint answers a JSON string, which cannot become an int, so the
            // callback must receive a non-null error rather than never run.
            AuthWebClient.SendRequest<int>((number, error) => answered.SetResult(error), server + "api/Auth/AuthCode", new Uri(server), "POST", "application/json",
                                           new { Email = "AB12-CD34-EF56-GH78", Password = "full", Release = true });
            Assert.Same(answered.Task, await Task.WhenAny(answered.Task, Task.Delay(30000)));
            Assert.NotNull(answered.Task.Result);
        }

        private static DialogResult AnswerArasaac(Form dialog, bool accept)
        {
            if (!accept)
            {
                // Cancel closes the dialog as a refusal, and no pictograms are installed.
                return DialogResult.Cancel;
            }
            // Both licences opened and both boxes ticked, as the dialog asks.
            Ui.Find<LinkLabel>(dialog, "linkARASAAC").LinkVisited = true;
            Ui.Find<LinkLabel>(dialog, "linkCC").LinkVisited = true;
            Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
            Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;
            // bAvanti sets the dialog's result, which is handed back for ModalAnswerer to set
            // again on the form.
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
                    // Shown modeless, so the test can tick the boxes itself while ModalAnswerer
                    // answers the message box that follows.
                    dialog.Show();
                    Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
                    Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;

                    // Ticking the boxes before both links are visited shows a single not-read
                    // message, unticks cbAccept and keeps bAvanti hidden.
                    Assert.Equal(new[] { Language.lblLicNotRead }, answerer.Messages);
                    Assert.False(Ui.Find<CheckBox>(dialog, "cbAccept").Checked);
                    Assert.False(Ui.Find<Button>(dialog, "bAvanti").Visible);

                    Ui.Find<LinkLabel>(dialog, "linkARASAAC").LinkVisited = true;
                    Ui.Find<LinkLabel>(dialog, "linkCC").LinkVisited = true;
                    Ui.Find<CheckBox>(dialog, "cbOk").Checked = true;
                    Ui.Find<CheckBox>(dialog, "cbAccept").Checked = true;
                    // Once both links count as visited, ticking the boxes shows bAvanti.
                    Assert.True(Ui.Find<Button>(dialog, "bAvanti").Visible);
                }
            });
        }
    }
}
