// What the main program does with the two libraries, for the calls that the installer does not
// make: the licence check on what the installer recorded, bans and trial, the PACS translation
// and a whole download. Each call prints its result, or the exception it throws.
// Usage, in the installer's folder, where it records: LibrariesExample <folder holding PACS> <language> <output folder>
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using DialogSecurity;
using UpdaterClientStandard;

static class Program
{
    static void Print(string call, Func<object> result)
    {
        try
        {
            Console.WriteLine(call + ": " + result());
        }
        catch (Exception e)
        {
            Console.WriteLine(call + " threw: " + e.Message);
        }
    }

    static void Main(string[] args)
    {
        string pacs = args[0], language = args[1], output = args[2];
        Directory.CreateDirectory(output);
        // Dates are read and written in the language's culture, as the installer sets it.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(language);

        Print("CheckInformation.checkInformations", () => CheckInformation.checkInformations());
        Print("CheckInformation.checkInformationsForUpdate", () => CheckInformation.checkInformationsForUpdate());
        Print("CheckInformation.checkSoftwareInstalled", () => CheckInformation.checkSoftwareInstalled(Register.getPath(), "Dialogo AAC"));

        Print("Ban.SetNewInternetConnection", () => { Ban.SetNewInternetConnection(); return "done"; });
        Print("Ban.SetLastStart", () => { Ban.SetLastStart(); return "done"; });
        Print("Ban.AddBan", () => { Ban.AddBan(); return "done"; });
        Print("Ban.isRegistryBanned", () => Ban.isRegistryBanned());
        Print("Ban.DeleteBan", () => { Ban.DeleteBan(); return "done"; });
        Print("Ban.isRegistryBanned", () => Ban.isRegistryBanned());
        Print("Ban.isTimeForConnectionExpired", () => Ban.isTimeForConnectionExpired());
        Print("Ban.isLastStartHigherThanToday", () => Ban.isLastStartHigherThanToday());
        Print("Ban.GetRemainingDays", () => Ban.GetRemainingDays());
        Print("Ban.isTrialExpired", () => Ban.isTrialExpired());
        Print("Ban.GetTimeFromServer", () => Ban.GetTimeFromServer());

        string translated = Path.Combine(output, "PACS_" + language.ToUpper());
        Print("PacsManager.TranslatePACS", () => PacsManager.TranslatePACS(pacs, translated, language, "Black and white", "Coloured") + ", into " + translated);

        // The download server signs in with the recorded authentication code.
        string user = "";
        Print("authentication code", () => user = RsaFunctions.RSADecrypt(Register.getAuthenticationCode(), "Authentication Code"));
        UpdatehWebClient client = new UpdatehWebClient(user, "full", Configuration.GetServerFromRegion("Europe"), "true");
        ManualResetEventSlim signedIn = new ManualResetEventSlim();
        client.AuthCompleteAction = result => signedIn.Set();
        client.Login();
        Print("UpdatehWebClient.Login", () => signedIn.Wait(30000) && client.IsAuthenticate);

        ManualResetEventSlim downloaded = new ManualResetEventSlim();
        DownloadRequest request = null;
        client.DownloadUpdate(language, "PACS", output, done => { request = done; downloaded.Set(); });
        Print("UpdatehWebClient.DownloadUpdate", () => downloaded.Wait(30000) && request.Error == null
                                                      ? Path.Combine(output, "PACS.zip") + ", " + new FileInfo(Path.Combine(output, "PACS.zip")).Length + " bytes"
                                                      : "failed: " + (request == null ? "no answer" : request.Error.Message));
    }
}
