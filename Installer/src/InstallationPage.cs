/*
 * Drives the installer's progress page. Once the update client logs in, a BackgroundWorker runs a
 * fixed sequence: Visual C++ runtime check, folder setup, and downloads of the program, DLLs,
 * structures, voices, PACS and optionally ARASAAC, with registry, start-menu, icon and uninstall
 * setup in between. Each download starts on the UI thread through the client. The worker polls the
 * shared locking flag until the client's completion callback has extracted the zip, written a
 * marker file and cleared the flag. Marker files let a restarted run skip resources whose marker
 * exists.
 */
using DialogSecurity;
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using UpdaterClientStandard;

namespace Installer
{
    public partial class InstallationPage : UserControl
    {
        /// <summary>
        /// Kinds of resource the worker fetches; DoWork stores the current kind in
        /// resourceInDownload before most downloads.
        /// </summary>
        private enum ActualResource
        {
            PACS,
            voices,
            structures,
            DLL,
            exe
        }

        private ActualResource resourceInDownload;
        /// <summary>
        /// Built in the constructor, so it exists before the page loads. Installation_Load logs in
        /// with it, and every Download method fetches its package through it.
        /// </summary>
        private UpdatehWebClient client;
        /// <summary>
        /// Handshake between the worker and the downloads. Each Download method sets it before
        /// starting anything, and the completion branch of the client callback clears it on the UI
        /// thread. DoWork polls it every 10 ms, and waits for as long as it stays set.
        /// </summary>
        private bool locking = false;

        public InstallationPage()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it writes into the labels that call
            // creates.
            InitializeStrings();

            // recupero Authentication code con la chiave privata del server
            string AuthenticationCode = RsaFunctions.RSADecrypt(DialogSecurity.Register.getAuthenticationCode(), "Authentication Code");
            // recupero il tipo di pacchetto Dialogo AAC: full, full64, demo
            string softwareType = Program.GetSoftwareType();

            string server = Configuration.GetServerFromRegion(Program.region);

            // Only the last constructor argument differs between a trial and a regular
            // installation; everything else is the same decrypted code, package type and regional
            // server.
            if (Program.isTrial30Days)
            {
                client = new UpdaterClientStandard.UpdatehWebClient(AuthenticationCode, softwareType, server, "trial30days");
            }
            else
            {
                client = new UpdaterClientStandard.UpdatehWebClient(AuthenticationCode, softwareType, server, "true");
            }


            // Both panels sit at the same place with the same 600 by 420 size. Bringing pProgress
            // forward covers pCompleted until the worker finishes and hides pProgress.
            pProgress.BringToFront();
        }

        /// <summary>
        /// Modifico la lingua delle label
        /// </summary>
        private void InitializeStrings()
        {
            // Replaces the Italian texts set on the controls with those of the selected language.
            lStep.Text = Installer.Multilanguage.Language.InstallationInitializing;
            lTitolo.Text = Installer.Multilanguage.Language.InstallationInfo;
            lInfoInternetRegister.Text = Installer.Multilanguage.Language.InstallationTitle;
            bClose.Text = Installer.Multilanguage.Language.End;
            lCompleted.Text = Installer.Multilanguage.Language.InstallationTitleFinish;
            cbExecuteDialogo.Text = Installer.Multilanguage.Language.InstallationRunDialogo;
            

            // The download label starts at 0% with the program-download caption. Each Download
            // method later rewrites it with its own caption and percentage.
            lDownloadProgress.Text = Installer.Multilanguage.Language.DownloadExe + ": 0%";
        }

        /// <summary>
        /// The callback is assigned before Login is called, so whenever the client reports its
        /// result, the handler is already in place.
        /// </summary>
        private void Installation_Load(object sender, EventArgs e)
        {
            // Nothing is installed until this reports true. A failed login ends the application
            // before the worker ever starts, so every download below runs with a logged-in client.
            client.AuthCompleteAction = result =>
            {
                // Started on the form's thread, so that its progress and its end come back there.
                if (result)
                    Invoke((Action)backWorker.RunWorkerAsync);
                else
                {
                    MessageBox.Show("errore di autenticazione");
                    Application.Exit();
                }
                
            };

            client.Login();
        }

        /// <summary>
        /// Exposes the completed panel's check box to callers outside the page. The box starts
        /// checked, so the result is true unless the user unticks it.
        /// </summary>
        public bool isExecuteDialogoChecked()
        {
            return cbExecuteDialogo.Checked;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            // The button lives on pCompleted, so it can only be reached after the progress panel
            // has been hidden.
            Program.CloseInstallation();
        }

        #region installazioni/eliminazioni
        /// <summary>
        /// Decides whether the 64-bit Visual C++ 2015 runtime must be set up, and runs on the
        /// worker thread. Only the presence of the registry key under HKLM counts; none of its
        /// values are read.
        /// </summary>
        private void InstallRedist()
        {
            var redistKeyPath = @"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\14.0\VC\Runtimes\x64\";
            // Pattern ricerca: vcredist_x64.exe, logica ricerca path: HKEY_LOCAL_MACHINE/SOFTWARE/WOW6432Node/Microsoft/VisualStudio/14.0/VC/Runtimes/x64
            RegistryKey redistKey64 = Registry.LocalMachine.OpenSubKey(redistKeyPath);

            bool redistInstalled = false;

            // OpenSubKey gives null when the key is missing. The opened key is closed at once,
            // because only its existence matters.
            if (redistKey64 != null)
            {
                redistInstalled = true;
                redistKey64.Close();
            }

            if(!redistInstalled)
            {
                // ToggleIconMode brackets the prompt and the runtime setup. If InstallRedist
                // throws, the second call is skipped and the exception ends the worker.
                Program.ToggleIconMode(true);
                MessageBox.Show(Installer.Multilanguage.Language.lRedist);
                InstallRedist("x64");
                Program.ToggleIconMode(false);
            }
        }

        /// <summary>
        /// Runs a bundled runtime installer and blocks until it exits. x86 starts the file from the
        /// current directory without checking the result. x64 runs it in passive mode without
        /// restarting and throws on failure. Any other version string does nothing.
        /// </summary>
        private void InstallRedist(string version)
        {
            switch (version)
            {
                case "x86":
                    var process = Process.Start(Path.Combine(Directory.GetCurrentDirectory(), "vc_redist.x86.exe"));
                    process.WaitForExit();

                    break;

                case "x64":
                    var process64 = Process.Start(new ProcessStartInfo()
                    {
                        FileName = "vc_redist.x64.exe",
                        UseShellExecute = false,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true,
                        Arguments = "/passive /norestart"
                    });

                    // Both pipes are read while it runs, so that a full one never stops it.
                    var poutRead = process64.StandardError.ReadToEndAsync();
                    var pmsg = process64.StandardOutput.ReadToEnd();
                    process64.WaitForExit();
                    // The error text is taken only after the process has exited; both texts are
                    // put into the exception message below.
                    var pout = poutRead.Result;

                    // 3010 is the Windows Installer code for success with a restart required, so
                    // it is accepted along with 0. No restart happens here because /norestart was
                    // passed.
                    if (process64.ExitCode != 0 && process64.ExitCode != 3010)
                    {
                        // The exception leaves DoWork, so RunWorkerCompleted receives it in
                        // e.Error, shows the failure message and exits.
                        throw new Exception("Error installing redist. Exit code: " + process64.ExitCode + " " +
                                            (!String.IsNullOrEmpty(pout) ? " " + pout : "") + " " +
                                            (!String.IsNullOrEmpty(pmsg) ? " " + pmsg : ""));
                    }
                    break;
            }
        }
        #endregion

        #region background functions

        /// <summary>
        /// Runs on the BackgroundWorker's thread and performs the whole installation in order. It
        /// reports fixed checkpoints (25, 26, 27, 35, 76, 77, 78 to 81, 100) that
        /// backWorker_ProgressChanged turns into step labels. Downloads are not awaited here: each
        /// Download method returns at once, and this thread waits on locking until the completion
        /// callback clears it.
        /// </summary>
        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The installation steps are chained with &&. After the first step returns false,
            // every later step in the chain is skipped, though the downloads between them still
            // run.
            bool success = true;

            Thread.Sleep(200);

            // 25 shows the directory-creation label, which stays up during the runtime check and
            // folder setup that follow.
            backWorker.ReportProgress(25);

            //installo redist microsoft visual c++ 2015
            InstallRedist();

            //installo cartelle
            success = success && InstallSoftware.InstallProgramFolder();

            // DOWNLOAD EXE
            if (!(File.Exists(pathFileExe)))
            {
                // exe.txt is the empty marker written after the program zip has been extracted. If
                // it is left from an earlier run, this download is skipped entirely.
                resourceInDownload = ActualResource.exe;
                this.DownloadExe();

                // Polls every 10 ms until the completion callback clears locking. The same wait
                // follows every download below, so only one download is ever in flight.
                while (locking)
                {
                    Thread.Sleep(10);
                }
            }
            // Reads the version of the installed executable, so it has to come after the program
            // download. If the file is missing, GetVersionInfo throws and the worker ends with an
            // error.
            fileVersionInfo = GetFileVersionInfo();

            success = success && UpdateRegister(fileVersionInfo);


            // DOWNLOAD DLL
            if (!File.Exists(pathFileDLL))
            {
                // Same marker scheme, using dll.txt.
                resourceInDownload = ActualResource.DLL;
                this.DownloadDLL();

                while (locking)
                {
                    Thread.Sleep(10);
                }
            }

            // INSTALL SHORTCUT
            backWorker.ReportProgress(26);

            // Start-menu entries are created after the program and its DLLs are in place, and only
            // while success still holds.
            success = success && InstallSoftware.InstallStartMenu();


            // DOWNLOAD STRUTTURE
            backWorker.ReportProgress(27);

            // structures.txt marks an extracted Strutture package from this or an earlier run.
            if (!File.Exists(pathFileStructures))
            {
                resourceInDownload = ActualResource.structures;
                DownloadStructures();

                while (locking)
                {
                    Thread.Sleep(10);
                }
            }

            // 35 moves the label to the voice step.
            backWorker.ReportProgress(35);

            // DOWNLOAD VOCI
            if (!File.Exists(pathFileLang))
            {
                resourceInDownload = ActualResource.voices;
                // A 32-bit process gets the single Languages package. A 64-bit process gets the
                // three Acapela parts, data1 to data3.
                if (!Environment.Is64BitProcess)
                {
                    DownloadVoices();

                    while (locking)
                    {
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // The parts are fetched one after another, because locking can track only one
                    // download at a time.
                    if (!File.Exists(pathFileLang + "data1.txt"))
                    {
                        resourceInDownload = ActualResource.voices;
                        DownloadVoicesAcapela("data1");

                        while (locking)
                        {
                            Thread.Sleep(10);
                        }
                    }
                    if (!File.Exists(pathFileLang + "data2.txt"))
                    {
                        resourceInDownload = ActualResource.voices;
                        DownloadVoicesAcapela("data2");

                        while (locking)
                        {
                            Thread.Sleep(10);
                        }
                    }
                    if (!File.Exists(pathFileLang + "data3.txt"))
                    {
                        resourceInDownload = ActualResource.voices;
                        DownloadVoicesAcapela("data3");

                        while (locking)
                        {
                            Thread.Sleep(10);
                        }
                    }
                }

            }

            // 76 still falls in the PACS range of the label mapping, so the PACS caption shows
            // while PACS downloads.
            backWorker.ReportProgress(76);

            // DOWNLOAD PACS
            resourceInDownload = ActualResource.PACS;

            // pacs.txt marks a PACS package already extracted into the Pictures folder.
            if (!File.Exists(pathFilePACS))
            {
                DownloadPACS();

                while (locking)
                {
                    Thread.Sleep(10);
                }
            }

            // DOWNLOAD ARASAAC, once its licence is accepted
            backWorker.ReportProgress(77);

            // Starts as Cancel, so the ARASAAC parts are skipped unless the dialog explicitly
            // returns OK.
            DialogResult arasaacLicence = DialogResult.Cancel;
            // The licence dialog is a form and must run on the UI thread. Invoke blocks this
            // worker until the user closes it, and only then is the captured result read.
            Invoke((Action)(() => arasaacLicence = new LicencePageArasaac().ShowDialog()));

            if (arasaacLicence == DialogResult.OK)
            {
                // Parts 1 to 4 are fetched in order. Each is skipped when its marker exists:
                // pathFileARASAAC followed by the part name and .txt, the same string
                // DownloadARASAAC writes.
                for (int part = 1; part <= 4; part++)
                {
                    if (!File.Exists(pathFileARASAAC + "ARASAAC" + part + ".txt"))
                    {
                        DownloadARASAAC("ARASAAC" + part);

                        while (locking)
                        {
                            Thread.Sleep(10);
                        }
                    }
                    // After part n, 77 + n is reported, giving 78 to 81 for parts 1 to 4, all
                    // inside the ARASAAC label range.
                    backWorker.ReportProgress(77 + part);
                }

                // DownloadARASAAC only extracts into a temporary folder; the import from there
                // runs once, after the loop.
                ImportExtractedArasaac();
            }

            // Icon and uninstall entries come last, again only while success holds.
            success = success && InstallSoftware.InstallIcon();

            success = success && InstallSoftware.InstallUninstall();


            // A false result shows the failure message and exits from the worker thread instead of
            // reporting 100.
            if (success)
                backWorker.ReportProgress(100);
            else
            {
                System.Windows.Forms.MessageBox.Show(Installer.Multilanguage.Language.programInstallationFailed);
                Application.Exit();
            }
        }

        private void backWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every value DoWork reports lies between 25 and 100, inside the progress bar's
            // default 0 to 100 range.
            progressBar.Value = e.ProgressPercentage;
            lPercent.Text = e.ProgressPercentage.ToString() + "%";
            // Ranges: up to 25 is directories, 26 to 34 structures, 35 to 44 voices, 45 to 76
            // PACS, and 77 to 81 ARASAAC; anything else gets the literal 'Completamento'. For
            // example, 35 gives voices, 79 gives ARASAAC and 100 gives 'Completamento', which
            // RunWorkerCompleted then overwrites.
            if(e.ProgressPercentage <= 25)
                lStep.Text = Installer.Multilanguage.Language.InstallationCreatingDir;
            else if (e.ProgressPercentage >= 26 && e.ProgressPercentage < 35)
                lStep.Text = Installer.Multilanguage.Language.lStructureInstallation;
            else if (e.ProgressPercentage >= 35 && e.ProgressPercentage < 45)
                lStep.Text = Installer.Multilanguage.Language.lVoiceInstallation;
            else if (e.ProgressPercentage >= 45 && e.ProgressPercentage <= 76)
                lStep.Text = Installer.Multilanguage.Language.InstallationPACS;
            else if (e.ProgressPercentage > 76 && e.ProgressPercentage <= 81)
                lStep.Text = Installer.Multilanguage.Language.installationARASAAC;
            else
                lStep.Text = "Completamento";
        }

        private void ImportExtractedArasaac()
        {
            // Runs on the worker thread. locking is set while the import call is in progress and
            // cleared when it returns.
            locking = true;
            InstallSoftware.ImportExtractedFiles();
            locking = false;

            return;
        }

        // EXE
        private void DownloadExe()
        {
            // Starts the program download and returns at once, while DoWork waits on locking. The
            // flag is set before anything else, so the wait loop cannot pass before the callback
            // has cleared it.
            locking = true;
            // The label is a UI control, so this call from the worker thread goes through Invoke.
            Invoke((Action)(() => lDownloadProgress.Visible = true));
            // The folder is created here because the program zip is extracted straight into it.
            if (!Directory.Exists(InstallSoftware.InstallFolder))
            {
                Directory.CreateDirectory(InstallSoftware.InstallFolder);
            }

            // Task.Run lets this method return immediately. The task then marshals the async
            // lambda onto the UI thread, so the client call and the UI updates in its callback
            // start there.
            Task.Run(() =>
            {
                // Invoke returns once the async lambda reaches its first await; the rest of the
                // download continues through the callback.
                Invoke((Action)(async () =>
                {
                    // Downloads the package named by SoftwareTypeToDownload into dirTmpDownloads.
                    // The fourth argument tells the client whether an error marker from an earlier
                    // attempt exists. The callback receives progress as Index out of Count.
                    await client.DownloadUpdatePart(LanguageManager.Language, SoftwareTypeToDownload(), InstallSoftware.dirTmpDownloads, File.Exists(exeError), 
                        (info =>
                        {
                            // A client error triggers the retry-or-exit prompt on whichever thread
                            // runs the callback, before the UI-thread checks below.
                            if (info.Error != null)
                            {
                                this.TimeoutDownload();
                            }
                            Invoke((Action)(() =>
                            {
                                // A Count below 1 gives no total to measure progress against and
                                // is handled as a failed download.
                                if (info.Count < 1)
                                    this.TimeoutDownload();
                                // Completion is signalled by Index passing Count. With Count 10,
                                // Index 11 means done, while Index 10 still draws 100%.
                                if (info.Index >= info.Count + 1)
                                {
                                    // If the marker already exists, extraction is skipped, but
                                    // locking is still cleared below.
                                    if (!File.Exists(pathFileExe))
                                    {
                                        // The zip is expected under info.Path, named after the
                                        // resource with .zip appended.
                                        var zipLoc = Path.Combine(info.Path, info.Resource + ".zip");
                                        string location = InstallSoftware.InstallFolder;
                                        try
                                        {
                                            using (ZipFile zip = ZipFile.Read(zipLoc))
                                            {
                                                
                                                foreach (var entry in zip)
                                                {
                                                    // Entry names are read as UTF-8, so non-ASCII file
                                                    // names keep their characters. Existing files are
                                                    // overwritten silently, so a rerun can extract over
                                                    // an earlier partial attempt.
                                                    entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                    entry.AlternateEncodingUsage = ZipOption.Always;
                                                    entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                                }
                                            }
                                            // The empty marker is created only after every entry
                                            // has been extracted; its existence is what DoWork
                                            // checks on later runs.
                                            File.CreateText(pathFileExe).Dispose();


                                            // A successful extraction removes any error marker
                                            // left by an earlier failed attempt, so the next
                                            // download is not flagged as a retry.
                                            if (File.Exists(exeError))
                                            {
                                                File.Delete(exeError);
                                            }
                                        }
                                        catch
                                        {
                                            // Any extraction failure leaves an error marker for
                                            // the next attempt and shows the retry-or-exit prompt.
                                            File.CreateText(exeError).Dispose();
                                            this.TimeoutDownload();
                                        }
                                    }



                                    // Cleared whether the extraction succeeded or failed, which
                                    // releases DoWork's wait loop.
                                    locking = false;
                                    return;
                                }

                                if (info.Index < 0)
                                {
                                    // errore download
                                    File.CreateText(exeError).Dispose();
                                    this.TimeoutDownload();
                                }

                                // Percentage received: with Index 3 and Count 12, 3 / 12 × 100 =
                                // 25, shown as 25%. The cast to float avoids integer division,
                                // which would give 0 here.
                                float total = ((float)info.Index / info.Count * 100);

                                // This lambda already runs through Invoke on the UI thread, so
                                // InvokeRequired is false and the direct assignment is the branch
                                // taken.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke((Action)(() =>
                                    {
                                        lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadExe, (int)total);
                                    }));
                                }
                                else
                                {
                                    lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadExe, (int)total);
                                }
                            }));
                            // The callback always hands false back to the client.
                            return false;
                        }));


                }));
            });
        }

        // DLL
        private void DownloadDLL()
        {
            // Same flow as DownloadExe for the DLL package. DllTypeToDownload picks the resource,
            // the zip is extracted into the install folder, and dll.txt or error_dll.txt records
            // the outcome.
            locking = true;
            Invoke((Action)(() => lDownloadProgress.Visible = true));

            Task.Run(() =>
            {
                Invoke((Action)(async () =>
                {
                    // Whether error_dll.txt exists is passed to the client as the earlier-failure
                    // flag.
                    await client.DownloadUpdatePart(LanguageManager.Language, DllTypeToDownload(), 
                        InstallSoftware.dirTmpDownloads, File.Exists(DLLError), (info =>
                    {
                        if (info.Error != null)
                        {
                            this.TimeoutDownload();
                        }
                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                                this.TimeoutDownload();
                            // Done once Index exceeds Count, as in DownloadExe.
                            if (info.Index >= info.Count + 1)
                            {
                                if (!File.Exists(pathFileDLL))
                                {
                                    var zipLoc = Path.Combine(info.Path, info.Resource + ".zip");
                                    string location = InstallSoftware.InstallFolder;
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                            
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }
                                        File.CreateText(pathFileDLL).Dispose();


                                        if (File.Exists(DLLError))
                                        {
                                            File.Delete(DLLError);
                                        }
                                    }
                                    catch
                                    {
                                        File.CreateText(DLLError).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }



                                // Releases DoWork's wait whatever the extraction result.
                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(DLLError).Dispose();
                                this.TimeoutDownload();
                            }

                            // For example, Index 1 of Count 4 gives 25%, shown after the DLL
                            // caption.
                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadDLL, (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadDLL, (int)total);
                            }
                        }));
                        return false;
                    }));


                }));
            });

        }

        //Voci Acapela
        private void DownloadVoicesAcapela(string acapelaPart)
        {
            // Downloads one Acapela voice part (data1, data2 or data3) and extracts it into the
            // data subfolder of the install folder. Unlike the other downloads, it does not change
            // the download label's visibility.
            locking = true;
            // Error marker per part: the error_Acapela.txt path followed by the part name and
            // .txt.
            string acapelaErrorPart = langErrorAcapela + acapelaPart + ".txt";

            Task.Run(() =>
            {
                Invoke(new Action(async () =>
                {
                    await client.DownloadUpdatePart(LanguageManager.Language, acapelaPart, 
                        InstallSoftware.dirTmpDownloads, File.Exists(acapelaErrorPart), (info =>
                    {
                        if (info.Error != null)
                        {
                            this.TimeoutDownload();
                        }
                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                                this.TimeoutDownload();
                            if (info.Index >= info.Count + 1)
                            {
                                // Success marker per part, built the same way from the Acapela.txt
                                // path.
                                string acapelaPart_path = pathFileAcapela + acapelaPart + ".txt";
                                if (!File.Exists(acapelaPart_path))
                                {
                                    var zipLoc = Path.Combine(info.Path, info.Resource + ".zip");
                                    // Voice data goes into InstallFolder\data, which the entries'
                                    // own paths extend.
                                    string location = Path.Combine(InstallSoftware.InstallFolder, "data");
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                            
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }

                                        File.CreateText(acapelaPart_path).Dispose();


                                        if (File.Exists(acapelaErrorPart))
                                        {
                                            File.Delete(acapelaErrorPart);
                                        }
                                    }
                                    catch
                                    {
                                        File.CreateText(acapelaErrorPart).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }



                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(acapelaErrorPart).Dispose();
                                this.TimeoutDownload();
                            }

                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    // Shows the voices caption, the part name and the percentage.
                                    // For example, Index 2 of Count 4 for data2 gives the caption,
                                    // then data2 50%.
                                    lDownloadProgress.Text = string.Format("{0}: {1} {2}%", Installer.Multilanguage.Language.DownloadVoices, acapelaPart, (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0}: {1} {2}%", Installer.Multilanguage.Language.DownloadVoices, acapelaPart, (int)total);
                            }
                        }));
                        return false;
                    }));
                }));
            });
        }

        //Voci desktop
        private void DownloadVoices()
        {
            // Called only from the 32-bit branch of DoWork. It downloads the Languages package for
            // LanguageManager.Language, and lang.txt or error_lang.txt records the outcome.
            locking = true;
            Invoke((Action)(() => lDownloadProgress.Visible = true));

            Task.Run(() =>
            {
                Invoke((Action)(async () =>
                {
                    await client.DownloadUpdatePart(LanguageManager.Language, 
                        "Languages", InstallSoftware.dirTmpDownloads, File.Exists(langError), (info =>
                    {
                        if (info.Error != null)
                        {
                            this.TimeoutDownload();
                        }
                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                                this.TimeoutDownload();
                            if (info.Index >= info.Count + 1)
                            {
                                if (!File.Exists(pathFileLang))
                                {
                                    var zipLoc = Path.Combine(info.Path, info.Resource + ".zip");
                                    // Extracted into Languages\<language> under the install
                                    // folder, using the same language name that was sent to the
                                    // client.
                                    string location = Path.Combine(InstallSoftware.InstallFolder, "Languages", LanguageManager.Language);
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                            
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }

                                        File.CreateText(pathFileLang).Dispose();


                                        if (File.Exists(langError))
                                        {
                                            File.Delete(langError);
                                        }
                                    }
                                    catch
                                    {
                                        File.CreateText(langError).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }



                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(langError).Dispose();
                                this.TimeoutDownload();
                            }

                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadVoices, (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadVoices, (int)total);
                            }
                        }));
                        return false;
                    }));
                }));
            });
        }

        //Struture
        private void DownloadStructures()
        {
            // Downloads the Strutture package and extracts it into the Strutture subfolder.
            // structures.txt marks success, and error_structures.txt marks a failure.
            locking = true;

            Invoke((Action)(() => lDownloadProgress.Visible = true));

            Task.Run(() =>
            {
                Invoke(new Action(async () =>
                {
                    await client.DownloadUpdatePart(LanguageManager.Language, "Strutture", 
                        InstallSoftware.dirTmpDownloads, File.Exists(structError), (info =>
                    {
                        if (info.Error != null)
                        {
                            this.TimeoutDownload();
                        }

                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                                this.TimeoutDownload();
                            if (info.Index >= info.Count + 1)
                            {
                                if (!File.Exists(pathFileStructures))
                                {
                                    var zipLoc = Path.Combine(info.Path, info.Resource + ".zip");
                                    string location = Path.Combine(InstallSoftware.InstallFolder, "Strutture");
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                            
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }

                                        File.CreateText(pathFileStructures).Dispose();


                                        if (File.Exists(structError))
                                        {
                                            File.Delete(structError);
                                        }
                                    }
                                    catch
                                    {

                                        File.CreateText(structError).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }



                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(structError).Dispose();
                                this.TimeoutDownload();
                            }

                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadStructures, (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadStructures, (int)total);
                            }
                        }));
                        return false;
                    }));
                }));
            });

        }

        // PACS
        private void DownloadPACS()
        {
            // Downloads the PACS package into the user's Pictures folder instead of the install
            // folder. pacs.txt and error_pacs.txt record the outcome.
            locking = true;
            Invoke((Action)(() => lDownloadProgress.Visible = true));

            Task.Run(() =>
            {
                Invoke(new Action(async () =>
                {
                    await client.DownloadUpdatePart(LanguageManager.Language, "PACS", 
                        InstallSoftware.dirTmpDownloads, File.Exists(PACSError), (info =>

                    {
                        if (info.Error != null)
                        {
                            this.TimeoutDownload();

                        }

                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                            {
                                this.TimeoutDownload();
                            }

                            if (info.Index >= info.Count + 1)
                            {
                                if (!File.Exists(pathFilePACS))
                                {
                                    // The zip path is built from dirTmpDownloads directly rather
                                    // than from info.Path.
                                    var zipLoc = Path.Combine(InstallSoftware.dirTmpDownloads, info.Resource + ".zip");
                                    // For example, with Program.language 'it' the target is
                                    // Pictures\PACS\IT. The folder is created first so extraction
                                    // has somewhere to write.
                                    string location = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), "PACS", Program.language.ToUpper());
                                    if (!Directory.Exists(location))
                                    {
                                        Directory.CreateDirectory(location);
                                    }
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                         
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }
                                        File.CreateText(pathFilePACS).Dispose();


                                        if (File.Exists(PACSError))
                                        {
                                            File.Delete(PACSError);
                                        }
                                    }
                                    catch
                                    {
                                        File.CreateText(PACSError).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }

                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(PACSError).Dispose();
                                this.TimeoutDownload();
                            }

                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadPACS, (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0} {1}%", Installer.Multilanguage.Language.DownloadPACS, (int)total);
                            }
                        }));
                        return false;
                    }));

                }));
            });
        }

        // ARASAAC
        private void DownloadARASAAC(string arasaacPart)
        {
            // Downloads one ARASAAC part and extracts it into a temporary folder. The extracted
            // files are imported later by ImportExtractedArasaac.
            locking = true;
            Invoke((Action)(() => lDownloadProgress.Visible = true));
            // Error marker for the part: ARASAACError followed by the part name and .txt.
            string arasaacErrorPart = ARASAACError + arasaacPart + ".txt";

            Task.Run(() =>
            {
                Invoke(new Action(async () =>
                {
                    await client.DownloadUpdatePart(LanguageManager.Language, arasaacPart, 
                        InstallSoftware.dirTmpDownloads, File.Exists(arasaacErrorPart), (info =>
                    {

                        if (info.Error != null)
                        {
                            this.TimeoutDownload();
                        }

                        Invoke((Action)(() =>
                        {
                            if (info.Count < 1)
                            {
                                this.TimeoutDownload();
                            }

                            if (info.Index >= info.Count + 1)
                            {
                                // The same marker string DoWork tests before calling this method,
                                // so a finished part is not fetched again.
                                string arasaacPart_path = pathFileARASAAC + arasaacPart + ".txt";
                                if (!File.Exists(arasaacPart_path))
                                {
                                    var zipLoc = Path.Combine(InstallSoftware.dirTmpDownloads, info.Resource + ".zip");
                                    // Every part of one language extracts into the same
                                    // Arasaac_<LANGUAGE> folder under dirTmpExtract, overwriting
                                    // duplicates.
                                    string location = Path.Combine(InstallSoftware.dirTmpExtract, "Arasaac_" + Program.language.ToUpper());
                                    if (!Directory.Exists(location))
                                    {
                                        Directory.CreateDirectory(location);
                                    }
                                    try
                                    {
                                        using (ZipFile zip = ZipFile.Read(zipLoc))
                                        {
                                            
                                            foreach (var entry in zip)
                                            {
                                                entry.AlternateEncoding = System.Text.Encoding.UTF8;
                                                entry.AlternateEncodingUsage = ZipOption.Always;
                                                entry.Extract(location, ExtractExistingFileAction.OverwriteSilently);
                                            }
                                        }

                                        File.CreateText(arasaacPart_path).Dispose();


                                        if (File.Exists(arasaacErrorPart))
                                        {
                                            File.Delete(arasaacErrorPart);
                                        }
                                    }
                                    catch
                                    {
                                        File.CreateText(arasaacErrorPart).Dispose();
                                        this.TimeoutDownload();
                                    }
                                }

                                locking = false;
                                return;
                            }

                            if (info.Index < 0)
                            {
                                File.CreateText(arasaacErrorPart).Dispose();
                                this.TimeoutDownload();
                            }

                            float total = ((float)info.Index / info.Count * 100);

                            if (this.InvokeRequired)
                            {
                                this.Invoke((Action)(() =>
                                {
                                    // The caption comes from GetArasaacPartLabel, so each part
                                    // shows its own number.
                                    lDownloadProgress.Text = string.Format("{0} {1}%", this.GetArasaacPartLabel(arasaacPart), (int)total);
                                }));
                            }
                            else
                            {
                                lDownloadProgress.Text = string.Format("{0} {1}%", this.GetArasaacPartLabel(arasaacPart), (int)total);
                            }
                        }));
                        return false;
                    }));

                }));
            });
        }


        private string GetArasaacPartLabel(string arasaacPart)
        {
            // Maps ARASAAC1 to ARASAAC4 to the translated download caption plus ' part n'; any
            // other name gives an empty label.
            string lbl = "";
            switch (arasaacPart)
            {
                case "ARASAAC1":
                    lbl = Installer.Multilanguage.Language.downloadARASAAC + " part 1";
                    break;

                case "ARASAAC2":
                    lbl = Installer.Multilanguage.Language.downloadARASAAC + " part 2";
                    break;

                case "ARASAAC3":
                    lbl = Installer.Multilanguage.Language.downloadARASAAC + " part 3";
                    break;

                case "ARASAAC4":
                    lbl = Installer.Multilanguage.Language.downloadARASAAC + " part 4";
                    break;
            }
            return lbl;
        }


        //COMPLETAMENTO

        private string SoftwareTypeToDownload()
        {
            // Maps the package type to the executable resource name. full becomes exeFull64 in a
            // 64-bit process and exeFull otherwise, demo becomes exeDemo and builder becomes
            // exeBuilder. Any other type leaves the name empty.
            string typeToDownload = "";

            switch (Program.GetSoftwareType())
            {
                case "full":
                    if (Environment.Is64BitProcess)
                        typeToDownload = "exeFull64";
                    else
                        typeToDownload = "exeFull";
                    break;

                case "demo":
                    typeToDownload = "exeDemo";
                    break;

                case "builder":
                    typeToDownload = "exeBuilder";
                    break;
            }

            return typeToDownload;
        }

        private string DllTypeToDownload()
        {
            // Chooses by the bitness of the running installer process, not of the operating
            // system.
            if (Environment.Is64BitProcess)
                return "DLL64";
            else
                return "DLL";
        }

        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns or throws. An exception from DoWork, such
            // as a failed runtime setup or a missing executable, arrives here and ends the
            // application.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(Installer.Multilanguage.Language.programInstallationFailed);
                Application.Exit();
                return;
            }

            // Forces the finished look even if the last report from DoWork was not 100.
            progressBar.Value = 100;
            lPercent.Text = "100%";
            lStep.Text = Installer.Multilanguage.Language.InstallationCompleted;
            pProgress.Hide();
            pCompleted.Show();

            // Program is told only after the completed panel is showing.
            Program.FinishInstallation();
        }
        #endregion

        /// <summary>
        /// Shared across instances. GetFileVersionInfo writes it, and DoWork passes it on to
        /// UpdateRegister.
        /// </summary>
        private static FileVersionInfo fileVersionInfo;

        /// <summary>
        /// Marker pairs in dirTmpDownloads. The first of each pair is an empty file written after a
        /// successful extraction. The second is an empty file written after a failure, and its
        /// existence is passed to the client on the next attempt.
        /// </summary>
        private static string pathFileExe = Path.Combine(InstallSoftware.dirTmpDownloads, "exe.txt");
        private static string exeError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_exe.txt");
        private static string pathFileDLL = Path.Combine(InstallSoftware.dirTmpDownloads, "dll.txt");
        private static string DLLError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_dll.txt");
        private static string pathFileStructures = Path.Combine(InstallSoftware.dirTmpDownloads, "structures.txt");
        private static string structError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_structures.txt");
        private static string pathFileLang = Path.Combine(InstallSoftware.dirTmpDownloads, "lang.txt");
        private static string langError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_lang.txt");
        /// <summary>
        /// This pair and the ARASAAC pair serve as prefixes: a part name and .txt are appended, one
        /// file per part.
        /// </summary>
        private static string pathFileAcapela = Path.Combine(InstallSoftware.dirTmpDownloads, "Acapela.txt");
        private static string langErrorAcapela = Path.Combine(InstallSoftware.dirTmpDownloads, "error_Acapela.txt");
        private static string pathFilePACS = Path.Combine(InstallSoftware.dirTmpDownloads, "pacs.txt");
        private static string PACSError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_pacs.txt");
        private static string pathFileARASAAC = Path.Combine(InstallSoftware.dirTmpDownloads, "arasaac.txt");
        private static string ARASAACError = Path.Combine(InstallSoftware.dirTmpDownloads, "error_arasaac.txt");
        /// <summary>
        /// Used only to locate the executable for its version. It ends with a separator so a file
        /// name can be appended directly.
        /// </summary>
        private static string InstallFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Dialogo AAC\\";

        /// <summary>
        /// Getto le informazioni sul file .exe / ex. Dialogo AAC.exe
        /// </summary>
        /// <returns></returns>
        public static FileVersionInfo GetFileVersionInfo()
        {
            // Stores the result in the shared field as well as returning it. GetVersionInfo throws
            // FileNotFoundException when the executable is missing.
            fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(InstallFolder + "Dialogo AAC.exe");
            return fileVersionInfo;
        }
        /// <summary>
        /// Scrivo nel registro versione, sottoversione e release dell'exe installato
        /// </summary>
        /// <param name="fileVersionInfo"></param>
        /// <returns>true se la scrittura nel registro è riuscita</returns>
        public static bool UpdateRegister(FileVersionInfo fileVersionInfo)
        {
            try
            {
                DialogSecurity.Register.setKeyValue(DialogSecurity.Register.infoRegister, "Version", fileVersionInfo.FileMajorPart.ToString(), false);
                DialogSecurity.Register.setKeyValue(DialogSecurity.Register.infoRegister, "Subversion", fileVersionInfo.FileMinorPart.ToString(), false);
                DialogSecurity.Register.setKeyValue(DialogSecurity.Register.infoRegister, "Release", fileVersionInfo.FileBuildPart.ToString(), false);
                DialogSecurity.Register.setKeyValue(DialogSecurity.Register.infoRegister, "FirstStart", "True", false);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void TimeoutDownload()
        {
            // Yes restarts the whole installer, and the new run skips every resource whose marker
            // exists. No exits. The dialog has no owner, so it can be shown from the UI thread or
            // from the client's callback thread.
            if (MessageBox.Show(Installer.Multilanguage.Language.AlertTimeout, "Server error", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.RebootInstaller();
            }
            else
            {
                // Called from either thread, so the exit is marshalled onto the UI thread when
                // needed.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        System.Windows.Forms.Application.Exit();
                    }));
                }
                else
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
        }

        private void RebootInstaller()
        {
            // Application.Restart closes the application and starts a new instance with the same
            // command line.
            System.Windows.Forms.Application.Restart();
        }
    }//***final class

}//***final namespace
