/*
 * Logs in with credentials built from the registration code and the software type, then downloads
 * one resource into memory and passes progress and completion on to subscribers. The constructor
 * starts the chain: InitializeWebClient wires the handlers and calls Login, whose completion
 * callback starts the download from the stored URI. The finished bytes are stored in the static
 * ByteResult before DownloadCompleted fires.
 */
using DialogSecurity;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Windows.Forms;

namespace Installer
{
    public class DownloadResourcesManager
    {
        private AuthWebClient client;
        /// <summary>
        /// Static, so the last completed download stays reachable after the manager itself is gone.
        /// </summary>
        public static byte[] ByteResult;
        private string downloadUri;

        public event System.Net.DownloadDataCompletedEventHandler DownloadCompleted;

        public event System.Net.DownloadProgressChangedEventHandler DownloadProgressChanged;

        private string signalRAuth = "http://auth.example/";

        public DownloadResourcesManager(string urlDownload)
        {
            downloadUri = urlDownload;
            InitializeWebClient();
        }

        public void StartDownload(string url)
        {
            try
            {
                client.DownloadDataAsync(new Uri(url));
            }
            catch (Exception e)
            {
                MessageBox.Show(Installer.Multilanguage.Language.AlertErrorDownload + " " + e.Message);
            }
        }

        private void InitializeWebClient()
        {

            string User = RsaFunctions.RSADecrypt(Register.getAuthenticationCode(), "Authentication Code");
            string Password = Program.GetSoftwareType();

            client = new AuthWebClient(User, Password, signalRAuth, true);

            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadDataCompleted += Client_DownloadDataCompleted;

            // Runs whether or not login succeeded, on the thread that handled the login response;
            // after a failure the download goes out without a fresh cookie.
            client.AuthCompleteAction = (connectionResult) =>
            {

                StartDownload(downloadUri);
            };
            client.Login();
        }

        private void Client_DownloadDataCompleted(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            try
            {
                // Reading Result throws when the download failed or was cancelled, which leads to
                // the catch that shows an alert and closes the installation.
                ByteResult = e.Result;
                if (DownloadCompleted != null)
                {
                    DownloadCompleted(sender, e);
                }
                // The client is disposed only after subscribers have handled the event.
                client.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Installer.Multilanguage.Language.alertInvalidLic + " " + ex.Message);
                Program.CloseInstallation();
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (DownloadProgressChanged != null)
            {
                DownloadProgressChanged(sender, e);
            }
        }
    }
}
