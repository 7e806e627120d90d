/*
 * Runs the installer's Windows Forms wizard in-process and checks its dialogs, page order, button
 * states, and what it stores in Program, Register and the registration files. Each test does its
 * work inside a callback passed to Ui.Run and disposes the dialog or Index it creates before that
 * callback returns. ModalAnswerer instances answer the message boxes raised while they are alive,
 * with either a fixed DialogResult or one chosen per form. The tests read back the texts those
 * boxes showed through Messages. Several tests reach a page by repeating the wizard's own path:
 * Welcome, then License, then Serial, then user data, then registration.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DialogSecurity;
using Installer;
using Xunit;
using Language = Installer.Multilanguage.Language;

namespace Installer.Tests
{
    public class WizardTests : MachineTest
    {
        [Fact]
        public void LanguageDialogSetsTheLanguageAndRegionOnOkAndCancels()
        {
            Ui.Run(() =>
            {
                using (ChooseLanguage dialog = new ChooseLanguage())
                {
                    dialog.Show();
                    ComboBox languages = Ui.Find<ComboBox>(dialog, "cbLanguage");
                    // The language combo is searched by the culture's native name, yet
                    // Program.language is expected to hold the culture code "en" after OK.
                    languages.SelectedIndex = languages.FindStringExact(new CultureInfo("en").NativeName);
                    Ui.Find<ComboBox>(dialog, "cbRegion").SelectedItem = "China";
                    Ui.Click(dialog, "bOk");

                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal("en", Program.language);
                    Assert.Equal("China", Program.region);
                    // Cancel has its DialogResult preset on the button, so it closes the dialog
                    // without any handler setting the result.
                    Assert.Equal(DialogResult.Cancel, Ui.Find<Button>(dialog, "bCancel").DialogResult);
                }
            });
        }

        [Fact]
        public void WizardGoesForwardAndBackWithItsStepLabels()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.StartIndex())
                {
                    Assert.True(Ui.Find<WelcomePage>(index, "WelcomePage").Visible);
                    Ui.Click(index, "bNext");
                    Assert.True(Ui.Find<LicensePage>(index, "LicensePage").Visible);
                    // The label of the current step turns white, and a step already passed turns
                    // gray, as the check on the Serial page shows.
                    Assert.Equal(Color.White, Ui.Find<Label>(index, "lLicense").ForeColor);
                    // On the License page the Next button reads Language.lAgree instead of its
                    // usual text.
                    Assert.Equal(Language.lAgree, Ui.Find<Button>(index, "bNext").Text);
                    Ui.Click(index, "bNext");
                    Assert.True(Ui.Find<SerialPage>(index, "SerialPage").Visible);
                    Assert.Equal(Color.White, Ui.Find<Label>(index, "lSerial").ForeColor);
                    Assert.Equal(Color.Gray, Ui.Find<Label>(index, "lLicense").ForeColor);

                    Ui.Click(index, "bBack");
                    Assert.True(Ui.Find<LicensePage>(index, "LicensePage").Visible);
                    Ui.Click(index, "bBack");
                    Assert.True(Ui.Find<WelcomePage>(index, "WelcomePage").Visible);
                    // Back is hidden on the first page, so Welcome cannot be left backwards.
                    Assert.False(Ui.Find<Button>(index, "bBack").Visible);
                }
            });
        }

        [Fact]
        public void SerialPageRefusesAShortSerialAndTheTrialGoesOn()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.StartIndex())
                {
                    Ui.Click(index, "bNext");
                    Ui.Click(index, "bNext");
                    Button next = Ui.Find<Button>(index, "bNext");
                    // With no serial entered and no trial chosen, Next stays disabled.
                    Assert.False(next.Enabled);

                    // Four characters in the first serial box are enough to enable Next, but the
                    // code is still refused on Next: a single ErrorWrongCode message appears and
                    // the page stays on Serial.
                    Ui.Type(index, "tbSerial1", "AB12");
                    Assert.True(next.Enabled);
                    using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.OK))
                    {
                        Ui.Click(index, "bNext");
                        Assert.Equal(new[] { Language.ErrorWrongCode }, answerer.Messages);
                    }
                    Assert.True(Ui.Find<SerialPage>(index, "SerialPage").Visible);

                    // Clearing the serial disables Next again, so the trial checkbox is the only
                    // thing that re-enables it below.
                    Ui.Type(index, "tbSerial1", "");
                    Assert.False(next.Enabled);
                    Ui.Find<CheckBox>(index, "cb30Days").Checked = true;
                    Assert.True(Program.isTrial30Days);
                    Assert.True(next.Enabled);
                    Ui.Click(index, "bNext");
                    Assert.True(Ui.Find<UserInfoPage>(index, "UserInfoPage").Visible);
                    // In trial mode the wizard moves on with an empty serial code.
                    Assert.Equal("", index.getSerialCode());
                }
            });
        }

        [Fact]
        public void UserDataAllowsNextOnlyWhenAllNineFieldsAreValid()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.StartIndex())
                {
                    Ui.Click(index, "bNext");
                    Ui.Click(index, "bNext");
                    Ui.Find<CheckBox>(index, "cb30Days").Checked = true;
                    Ui.Click(index, "bNext");
                    Button next = Ui.Find<Button>(index, "bNext");
                    Assert.False(next.Enabled);

                    // Next depends on every field, so after the valid fill each step breaks one
                    // field and then restores it.
                    Ui.FillUserData(index);
                    Assert.True(next.Enabled);
                    // An address without a dot in the domain is refused, and so is the "Name
                    // <address>" form; only a bare address is accepted.
                    Ui.Type(index, "tbEmail", "mario@example");
                    Assert.False(next.Enabled);
                    Ui.Type(index, "tbEmail", "Mario <mario@example.com>");
                    Assert.False(next.Enabled);
                    Ui.Type(index, "tbEmail", "mario@example.com");
                    // A letter in the postal code is refused, and so is a one-letter name.
                    Ui.Type(index, "tbPostalCode", "00a00");
                    Assert.False(next.Enabled);
                    Ui.Type(index, "tbPostalCode", "00100");
                    Ui.Type(index, "tbName", "M");
                    Assert.False(next.Enabled);
                    Ui.Type(index, "tbName", "Mario");
                    Assert.True(next.Enabled);
                }
            });
        }

        [Fact]
        public void EnteringRegistrationRecordsTheUserEncryptedAndTheCheckPasses()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.WalkToRegistration("AB12-CD34-EF56-GH78"))
                {
                    Assert.True(Ui.Find<RegistrationPage>(index, "RegistrationPage").Visible);

                    // The stored name is not plain text; decrypting it with "Name" gives back the
                    // value typed. The serial is stored the same way under "Serial".
                    Assert.NotEqual("Mario", Register.getName());
                    Assert.Equal("Mario", RsaFunctions.RSADecrypt(Register.getName(), "Name"));
                    Assert.Equal("AB12-CD34-EF56-GH78", RsaFunctions.RSADecrypt(Register.getSerialCode(), "Serial"));
                    Assert.Equal(InstallSoftware.InstallFolder, Register.getPath());
                    Assert.True(Register.RegistryKeyAlreadyInstalled());
                    // The identification code file holds a hash of the code, not the code itself.
                    Assert.Equal(HashFunctions.generateHash(index.getIdentificationCode()), FileInformation.readFileInfo(FileInformation.identificationCodeFile, "Identification Code"));
                    Assert.True(CheckInformation.checkInformations());
                    Assert.True(CheckInformation.checkInstallation(index.getAuthenticationCode()));
                }
            });
        }

        [Fact]
        public void OnlineRegistrationOfASerialShowsTheRefusalAndReturnsToTheChoice()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.WalkToRegistration("AB12-CD34-EF56-GH78"))
                using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.OK))
                {
                    // The server refuses this serial online, and its text is the first message
                    // expected.
                    Ui.Press(index, "pbInternet");

                    Assert.True(Ui.WaitFor(() => answerer.Messages.Count > 0, 30));
                    Assert.Equal("The serial code is not valid.", answerer.Messages[0]);
                    // Ui.Pump(200) runs after the message so the wizard can return to the
                    // registration choice. Because the installationPage field is still null, no
                    // installation page was ever created.
                    Ui.Pump(200);
                    Assert.True(Ui.Find<Panel>(index, "pInfoRegistration").Visible);
                    Assert.Null(Ui.Field(index, "installationPage"));
                }
            });
        }

        [Fact]
        public void CloseButtonAsksAndOnYesRemovesTheFlag()
        {
            Ui.Run(() =>
            {
                using (Index index = Ui.StartIndex())
                {
                    // With the trial flag recorded, answering No to the close prompt keeps the
                    // installation marked. Answering Yes clears it.
                    Record("trial30days");
                    using (new ModalAnswerer(DialogResult.No))
                    {
                        Ui.Click(index, "bCancel");
                    }
                    Assert.True(Register.RegistryKeyAlreadyInstalled());

                    using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.Yes))
                    {
                        // Application.Exit follows; the pump after the click takes its quit message.
                        Ui.Click(index, "bCancel");
                        // The closing prompt is the only message box shown by Cancel.
                        Assert.Equal(new[] { Language.programMsgClosing }, answerer.Messages);
                    }
                    Assert.False(Register.RegistryKeyAlreadyInstalled());
                }
            });
        }

        [Fact]
        public void RestartWhileUnfinishedResumesAtTheInstallationInTrialMode()
        {
            Ui.Run(() =>
            {
                // The flag is recorded before Index starts, so startup finds an unfinished
                // installation. No welcomePage is created, and the wizard opens directly on
                // InstallationPage in trial mode.
                Record("trial30days");
                // LicencePageArasaac is cancelled and every other form gets OK, which lets the
                // resumed installation run without anyone clicking.
                using (ModalAnswerer answerer = new ModalAnswerer(form => form is LicencePageArasaac ? DialogResult.Cancel : DialogResult.OK))
                using (Index index = Ui.StartIndex())
                {
                    Assert.True(Program.isTrial30Days);
                    Assert.Null(Ui.Field(index, "welcomePage"));
                    Assert.True(Ui.Find<InstallationPage>(index, "InstallationPage").Visible);
                    // The resumed installation runs to its end.
                    Assert.True(Ui.WaitFor(() => !Register.RegistryKeyAlreadyInstalled(), 180));
                }
            });
        }
    }
}
