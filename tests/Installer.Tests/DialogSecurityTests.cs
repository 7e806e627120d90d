using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DialogSecurity;
using Xunit;

namespace Installer.Tests
{
    public class DialogSecurityTests : MachineTest
    {
        /// <summary>
        /// A new folder for each test instance under the temp folder, so the PACS and program files
        /// of one test never meet those of another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dialog.security.tests", Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            if (Directory.Exists(folder))
            {
                // Removed before base.Dispose, which then clears the registry keys and record
                // files.
                Directory.Delete(folder, true);
            }
            base.Dispose();
        }

        [Fact]
        public void CodesAreFourGroupsOfFourThatRepeatForTheSameInput()
        {
            // Four groups of four uppercase hex digits joined by hyphens, such as
            // 0A1B-2C3D-4E5F-6071.
            const string Code = "^[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}$";
            string identification = IdentificationCode.getIdentificationCode("Mario", "ROSSI", "MARIO@EXAMPLE.COM", "ROMA");
            string authentication = AuthenticationCode.getAuthenticationCode(identification, "AB12-CD34-EF56-GH78");

            Assert.Matches(Code, identification);
            // The same four values give the same code, and one changed letter in the name gives
            // another, so the code depends only on its inputs and holds no random or time part.
            Assert.Equal(identification, IdentificationCode.getIdentificationCode("Mario", "ROSSI", "MARIO@EXAMPLE.COM", "ROMA"));
            Assert.NotEqual(identification, IdentificationCode.getIdentificationCode("Maria", "ROSSI", "MARIO@EXAMPLE.COM", "ROMA"));
            Assert.Matches(Code, authentication);
            Assert.Equal(authentication, AuthenticationCode.getAuthenticationCode(identification, "AB12-CD34-EF56-GH78"));
            // The authentication code depends on the serial too, so the trial serial gives a
            // different code for the same identification.
            Assert.NotEqual(authentication, AuthenticationCode.getAuthenticationCode(identification, "trial30days"));
            // A fixed 64-character uppercase hex value for a fixed text.
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", HashFunctions.generateHash("abc"));

            // AES with the caller's key and IV, read back from its text form.
            byte[] key = new byte[32], iv = new byte[16];
            key[0] = 1;
            // The encrypted result comes back as Base64 text, which is why it is decoded before
            // DecryptStringFromBytes.
            string encrypted = AesFuntions.EncryptStringToBytes("Mario Rossi", key, iv);
            Assert.Equal("Mario Rossi", AesFuntions.DecryptStringFromBytes(Convert.FromBase64String(encrypted), key, iv));
        }

        [Fact]
        public void LicenceCheckPassesOnTheRecordAndNamesWhatWasTampered()
        {
            Record("AB12-CD34-EF56-GH78");
            // The record keeps the authentication code RSA-encrypted; it is decrypted here with
            // the same label the record uses, to compare it with what the checks return.
            string authentication = RsaFunctions.RSADecrypt(Register.getAuthenticationCode(), "Authentication Code");

            Assert.True(CheckInformation.checkInformations());
            Assert.True(CheckInformation.checkInstallation(authentication));
            // checkInstallation compares the given code with the recorded one, so an unrelated
            // code fails.
            Assert.False(CheckInformation.checkInstallation("0000-0000-0000-0000"));
            Assert.Equal(authentication, CheckInformation.checkInformationsForUpdate());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Dialogo AAC.exe"), "");
            // checkSoftwareInstalled looks for the name plus .exe in the folder; an empty file is
            // enough, and a name with no such file fails.
            Assert.True(CheckInformation.checkSoftwareInstalled(folder, "Dialogo AAC"));
            Assert.False(CheckInformation.checkSoftwareInstalled(folder, "Another"));

            // Changing only the city breaks the match between the stored identification code and
            // the user data; it is put back before the next change.
            Register.modifyInfoValue("City", "MILANO", true);
            Assert.Equal("Identhification Code not valid", Assert.Throws<Exception>(() => CheckInformation.checkInformations()).Message);
            Register.modifyInfoValue("City", "ROMA", true);

            // Writing the serial with the last argument false stores it in a form the check
            // reports as corrupted; writing it again with true restores the form it accepts.
            Register.setKeyValue(Register.serialRegister, "Serial", "AB12-CD34-EF56-GH78", false);
            Assert.Equal("Register Serial corrupted.", Assert.Throws<Exception>(() => CheckInformation.checkInformations()).Message);
            Register.setKeyValue(Register.serialRegister, "Serial", "AB12-CD34-EF56-GH78", true);

            // The serial file holds the hash of the serial, so the hash of another serial is
            // reported as not valid.
            FileInformation.createFileInfo(FileInformation.serialCodeFile, HashFunctions.generateHash("ZZ99-ZZ99-ZZ99-ZZ99"));
            Assert.Equal("Serial not valid", Assert.Throws<Exception>(() => CheckInformation.checkInformations()).Message);
            FileInformation.deleteFileInfo(FileInformation.serialCodeFile);
            // With the serial file gone, the update check names the missing file.
            Assert.Equal("File Serial not found.", Assert.Throws<Exception>(() => CheckInformation.checkInformationsForUpdate()).Message);
        }

        [Fact]
        public void BanLastConnectionLastStartAndTrialAreReadBack()
        {
            // The dates are written and read as dd/MM/yyyy, in the program's Italian culture.
            CultureInfo.CurrentCulture = new CultureInfo("it");
            // Before any record exists there is no end date, and an empty string comes back.
            Assert.Equal("", Ban.GetRemainingDays());
            Record("trial30days");
            Ban.AddBan();
            Assert.True(Ban.isRegistryBanned());
            Ban.DeleteBan();
            Assert.False(Ban.isRegistryBanned());

            // Last Connection is written with DateTime.ToString in the Italian culture, the form
            // Ban reads back; 91 days ago counts as expired, and SetNewInternetConnection rewrites
            // it to now.
            Register.modifyInfoValue("Last Connection", DateTime.Now.AddDays(-91).ToString(), true);
            Assert.True(Ban.isTimeForConnectionExpired());
            Ban.SetNewInternetConnection();
            Assert.False(Ban.isTimeForConnectionExpired());

            // A last start two days in the future, as after the clock was set back, is flagged
            // until SetLastStart writes the present time.
            Register.modifyInfoValue("Last Start", DateTime.Now.AddDays(2).ToString(), true);
            Assert.True(Ban.isLastStartHigherThanToday());
            Ban.SetLastStart();
            Assert.False(Ban.isLastStartHigherThanToday());

            // With the trial record, the end date is today plus 60 days, written as dd/MM/yyyy
            // whatever the current culture.
            Assert.Equal(DateTime.Now.AddDays(60).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), Ban.GetRemainingDays());
            Assert.False(Ban.isTrialExpired());
        }

        [Fact]
        public void TimeComesFromTheTimeServer()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The invariant culture makes the "G" text match the pattern ParseExact expects; the
            // finally restores the thread's culture for the tests that follow.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // Without an answer the time would be this machine's, in another form.
                DateTime time = DateTime.ParseExact(Ban.GetTimeFromServer(), "G", CultureInfo.InvariantCulture);
                // A two-minute window allows for the request's delay and for small clock
                // differences.
                Assert.InRange(time, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PacsGoIntoLetterFoldersInItalianAndAreRenamedFromTheLanguagesList()
        {
            // The source layout: download/PACS with a Colorate folder and a Bianconere folder of
            // black-and-white images.
            string pacs = Path.Combine(folder, "download", "PACS");
            Directory.CreateDirectory(Path.Combine(pacs, "Colorate"));
            Directory.CreateDirectory(Path.Combine(pacs, "Bianconere"));
            File.WriteAllText(Path.Combine(pacs, "Colorate", "mela.png"), "");
            File.WriteAllText(Path.Combine(pacs, "Colorate", "casa.png"), "");
            File.WriteAllText(Path.Combine(pacs, "Bianconere", "mela BN.png"), "");

            string italian = Path.Combine(folder, "IT");
            // In Italian the file names are kept, the two folders take the names given as
            // arguments, and each file goes under the uppercase first letter of its name.
            Assert.True(PacsManager.TranslatePACS(Path.Combine(folder, "download"), italian, "it", "Bianco e nero", "Colorate"));
            Assert.True(File.Exists(Path.Combine(italian, "Colorate", "M", "mela.png")));
            Assert.True(File.Exists(Path.Combine(italian, "Bianco e nero", "M", "mela BN.png")));

            string english = Path.Combine(folder, "EN");
            // The second call reads the same download folder, so the first must leave the source
            // in place. In English each file is renamed from the languages list and filed under
            // the new name's first letter: mela becomes apple under A, casa becomes house under H,
            // and the BN suffix stays.
            Assert.True(PacsManager.TranslatePACS(Path.Combine(folder, "download"), english, "en", "Black and white", "Coloured"));
            Assert.True(File.Exists(Path.Combine(english, "Coloured", "A", "apple.png")));
            Assert.True(File.Exists(Path.Combine(english, "Coloured", "H", "house.png")));
            Assert.True(File.Exists(Path.Combine(english, "Black and white", "A", "apple BN.png")));
        }

        [Fact]
        public void RegistrationServerRefusesAndTheRefusalReadsAsAMessage()
        {
            Assert.True(ServerConnection.IsInternetConnected());
            string answer = ServerConnection.sendServerRequest(new Dictionary<string, string> { { "SERIALCODE", "AB12-CD34-EF56-GH78" } },
                                                               ServerConnection.ServerRequestType.REGISTRATION);

            Assert.Equal("The serial code is not valid.", ServerConnection.parseResponse(answer, ServerConnection.ServerRequestType.REGISTRATION));
            // For an update request, a text with no mapping comes back unchanged.
            Assert.Equal("Try again tomorrow", ServerConnection.parseResponse("Try again tomorrow", ServerConnection.ServerRequestType.UPDATE));
            // A null answer, as when no server replied, gives its own message.
            Assert.Equal("The registration server did not answer.", ServerConnection.parseResponse(null, ServerConnection.ServerRequestType.REGISTRATION));
        }
    }
}
