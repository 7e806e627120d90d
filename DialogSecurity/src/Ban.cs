/*
 * Keeps the trial and lock state: the ban flag, last server contact and last start are written
 * through Register, read back through RsaFunctions.RSADecrypt and compared with today's date. The
 * current time comes from a REST time service, with the local clock used whenever the call fails.
 * The trial is counted from the creation time of the identification-code file, and the connection
 * window from the last stored connection.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Globalization;
namespace DialogSecurity
{
    public class Ban
    {
        public  static void AddBan()
        {
            Register.modifyInfoValue("Ban", "True", true);
        }

        public static void DeleteBan()
        {
            Register.modifyInfoValue("Ban", "False", true);
        }

        public static void SetNewInternetConnection()
        {
            string time = GetTimeFromServer().ToString();
            Register.modifyInfoValue("Last Connection", time, true);
        }

        public static void SetLastStart()
        {
            string time = GetTimeFromServer().ToString();
            Register.modifyInfoValue("Last Start", time, true);
        }

        public static bool isRegistryBanned()
        {
            // Only the exact decrypted text "True" counts as banned; "False" written by DeleteBan,
            // or any other value, reads as not banned.
            return RsaFunctions.RSADecrypt(Register.getBan(), "Ban") == "True";
        }

        public  static bool isTimeForConnectionExpired()
        {
            var ret = false;

            try
            {
                DateTime lastConnection = ConvertToDateTime(RsaFunctions.RSADecrypt(Register.getLastConnection(), "Last Connection"));
                DateTime now = ConvertToDateTime(DateTime.Now.ToString("dd/MM/yyyy"));
                // Both dates go through dd/MM/yyyy text and DateTime.Parse with the current
                // culture, which drops the time of day so only calendar days are compared.
                lastConnection = ConvertToDateTime(lastConnection.ToString("dd/MM/yyyy"));

                // With the last connection on day 0, nextConnection is day 90, and because the
                // comparison is strict the method returns true only from day 91.
                DateTime nextConnection = lastConnection.AddDays(90);

                ret = (nextConnection.CompareTo(now) < 0);
            }
            catch(Exception e)
            {
                // A missing or unparsable stored value lands here and reports not expired.
                string messageErr = e.Message;
                ret = false;
            }

            return ret;
        }

        public static bool isLastStartHigherThanToday()
        {
            var ret = false;

            try
            {
                DateTime lastStart = ConvertToDateTime(RsaFunctions.RSADecrypt(Register.getLastStart(), "Last Start"));
                DateTime now = ConvertToDateTime(DateTime.Now.ToString("dd/MM/yyyy"));
                lastStart = ConvertToDateTime(lastStart.ToString("dd/MM/yyyy"));

                // True only when the stored last start is on a later calendar day than today, as
                // happens when the system clock is set back after a start.
                ret = (lastStart.CompareTo(now) > 0);
            }
            catch
            {
                ret = false;//In case of dll removed the checking will return false when the other checkings can set the import status to banned.
            }

            return ret;
        }

        public static string GetRemainingDays()
        {
            CultureInfo previousCurrentCulture = CultureInfo.CurrentCulture;
            // The Italian culture makes DateTime.Parse read the dd/MM/yyyy text day-first; the
            // previous culture is restored on both return paths.
            CultureInfo.CurrentCulture = new CultureInfo("it");//Format dd/mm/yyyy

            string expireDate = "";
            string path = "C:\\Windows\\Microsoft.NET\\DialogoInformation.dll";
            
            if(!System.IO.File.Exists(path))
            {
                CultureInfo.CurrentCulture = previousCurrentCulture;
                return expireDate;
            }

            System.IO.FileInfo fileInfoFromPath = new System.IO.FileInfo(path);
            DateTime date = fileInfoFromPath.CreationTime;
            date = ConvertToDateTime(date.ToString("dd/MM/yyyy hh:mm:ss"));
            // Expiry is 60 days after file creation: a file created on day 1 of a 31-day month
            // expires on day 30 of the next month.
            date = date.AddDays(60);
            expireDate = date.ToString("dd/MM/yyyy");
            
            CultureInfo.CurrentCulture = previousCurrentCulture;

            return expireDate;
        }

        public static bool isTrialExpired()
        {
            bool ret = false;
            System.IO.FileInfo info = new System.IO.FileInfo("C:\\Windows\\Microsoft.NET\\DialogoInformation.dll");

            DateTime creationDate = ConvertToDateTime(info.CreationTime.ToString());
            DateTime expiringDate = creationDate.AddDays(60);

            // ret is only ever set to true, so the trial is expired as soon as any one source
            // (local clock, server time, or the last stored connection when offline) has reached
            // the expiry date.
            if (DateTime.Now >= expiringDate)
                ret = true;

            if (ServerConnection.IsInternetConnected())
            {
                if (ConvertToDateTime(GetTimeFromServer()) >= expiringDate)
                    ret = true;
            }
            else
            {
                if (ConvertToDateTime(RsaFunctions.RSADecrypt(Register.getLastConnection(), "Last Connection")) >= expiringDate)
                    ret = true;
            }

            return ret;
        }

        private static DateTime ConvertToDateTime(string Date)
        {
            DateTime ret = DateTime.Parse(Date);
            return ret;
        }

        public static string GetTimeFromServer()
        {
            try
            {
                string url = "http://timeserver.example/api/Dialogo/get_time/";
                var client = new RestClient("http://timeserver.example");
                DateTime ret = DateTime.Now;

                Uri uri;
                Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri);
                var request = new RestRequest(uri.LocalPath, Method.GET, DataFormat.Xml);
                var response = client.Execute(request);

                if (response.ResponseStatus != ResponseStatus.Completed)
                    return ret.ToString();

                dynamic responseJson = JsonConvert.DeserializeObject(response.Content);

                string datetime = (string)responseJson;
                DateTime localDate;
                DateTimeOffset now = DateTimeOffset.Now;
                // The parsed server value is shifted by the local UTC offset; the round trip
                // through a 12-hour invariant format that follows drops fractions of a second.
                localDate = DateTime.Parse(datetime) + now.Offset;

                DateTime trial = DateTime.ParseExact(localDate.ToString("dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture), "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(datetime))
                    return DateTime.Now.ToString("dd/MM/yyyy");
                else
                {
                    return trial.ToString();
                }
            }
            catch(Exception e)
            {
                string messageErr = e.Message;
                // Any exception returns the local time as dd/MM/yy hh:mm:ss, a different shape
                // from the other paths; isTrialExpired parses whatever comes back with
                // DateTime.Parse.
                return DateTime.Now.ToString("dd/MM/yy hh:mm:ss");
            }
        }
    }
}
