/*
 * Carries out the file-system and registry steps of an installation: it records licence data,
 * creates the install and temporary folders, writes downloaded byte arrays to disk and unpacks
 * them, places icons and shortcuts, and adds an uninstall entry. Most public methods are
 * independent steps that return true on success and turn exceptions into false, so the caller
 * decides the order and how to react to a failure. Downloaded archives go through SaveFile and
 * then ExtractZip, and are deleted afterwards so only their contents remain. The static path
 * fields are computed once, from machine and current-user special folders, and every step shares
 * them.
 */
using DialogSecurity;
using Installer.Properties;
using IWshRuntimeLibrary;
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using File = System.IO.File;

namespace Installer
{
    public class InstallSoftware
    {
        /// <summary>
        /// Chooses, in InstallStructures, between moving a stashed structures folder back and
        /// unpacking the downloaded archive; it starts false.
        /// </summary>
        private static bool SavedStructures = false;

        /* Name of executable in destination folder */
        public static string ExecutableName = "Dialogo AAC";
        /// <summary>
        /// Ends with a separator, so file names are appended directly, e.g. InstallFolder +
        /// "exe.zip"; the executable name doubles as the folder name under Program Files.
        /// </summary>
        public static string InstallFolder = System.Environment.
                                             GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) +
                                             @"\" + ExecutableName + @"\";
        public static string StartMenuFolder = System.Environment.
                                              GetFolderPath(System.Environment.SpecialFolder.StartMenu);
        /// <summary>
        /// Holding place in the user's roaming application data for the structures folder:
        /// SaveStructures moves it here and InstallSavedStructures moves it back.
        /// </summary>
        public static string dirTmpStructures = System.Environment.
                                                GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                                                @"\tmpStructures";
        public static string dirTmpDownloads = System.Environment.
                                               GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                                               @"\tmpDialog";
        /// <summary>
        /// Sits inside dirTmpDownloads; ImportExtractedFiles copies from a language-named subfolder
        /// of it.
        /// </summary>
        public static string dirTmpExtract = dirTmpDownloads + @"\extract";

        /*
         * Save user personal data on local machine
         */
        public static void InstallInformations(string serial, string identificationCode,
                                               string authenticationCode, string name,
                                               string surname, string email, string city,
                                               string nation, string phone, string road,
                                               string number, string postalCode, string promo,
                                               string version, string subversion,
                                               string release, string language, string region)
        {
            // Registry values are written first; the authentication, serial and identification
            // codes are then stored in their own files only as hashes. The identification code is
            // not passed to the registry call and reaches only its hashed file.
            Register.createKeyRegister(authenticationCode, serial, name, surname, email, city, nation,
                                       phone, road, number, postalCode, promo, version, subversion,
                                       release, language, region);

            /* Installation folder path */
            Register.setKeyValue(Register.serialRegister, @"Path", InstallFolder, false);

            FileInformation.createFileInfo(FileInformation.authenticationCodeFile,
                                           HashFunctions.generateHash(authenticationCode));
            FileInformation.createFileInfo(FileInformation.serialCodeFile,
                                           HashFunctions.generateHash(serial));
            FileInformation.createFileInfo(FileInformation.identificationCodeFile,
                                           HashFunctions.generateHash(identificationCode));
        }

        /*
         * Create installation folders
         */
        public static bool InstallProgramFolder()
        {
            return CreateInstallFolder();
        }

        /* 
         * Create installation folder structure and all sub-folders 
         */
        private static bool CreateInstallFolder()
        {
            // Each folder is created only if missing, so running this step again changes nothing;
            // any exception, such as lacking rights on Program Files, is reported as false.
            try
            {
                if ( !Directory.Exists( InstallFolder ) )
                {
                    Directory.CreateDirectory( InstallFolder );
                }

                // Servono a salvare le strutture e i download dall'editor
                if( !Directory.Exists( dirTmpDownloads ) )
                {
                    Directory.CreateDirectory( dirTmpDownloads );
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /* 
        * Save the database file
        */
        public static bool SaveDB()
        {
            // The database goes to the machine-wide application data folder, shared by all users,
            // not under InstallFolder; an existing db.sqlite is overwritten because SaveFile opens
            // with FileMode.Create.
            string FilePath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ) + @"\db.sqlite";
            try
            {
                return SaveFile( FilePath, Resources.db );
            }
            catch
            {
                return false;
            }
        }

        public static bool InstallDownloadedexe(byte[] exezip)
        {
            try
            {
                // The archive is written into the install folder itself, unpacked there with
                // overwrite, then removed, so files already present are replaced by the downloaded
                // versions.
                string zipPath = InstallFolder + "exe.zip";

                // The folder must exist before the zip can be written into it, so it is created
                // here if needed.
                if ( !Directory.Exists( InstallFolder ) )
                {
                    Directory.CreateDirectory( InstallFolder );
                }


                SaveFile(zipPath, exezip);

                ExtractZip(zipPath, InstallFolder);

                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        public static bool InstallDownloadedDLL(byte[] DLLzip)
        {
            try
            {
                // Unlike InstallDownloadedexe, this does not create the install folder, so it must
                // already exist; otherwise reading the archive throws and the method returns
                // false.
                string zipPath = InstallFolder + "DLL.zip";

                SaveFile(zipPath, DLLzip);

                ExtractZip(zipPath, InstallFolder);

                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        public static bool InstallIcon()
        {
            try
            {
                // fullPath has no extension; ".ico" and ".exe" are appended to name the icon
                // written here and the shortcut target.
                string fullPath = InstallFolder + @"\" + ExecutableName;
                // CommonDesktopDirectory is the all-users desktop, so the shortcut appears for
                // every account; writing there normally needs elevated rights.
                string desktopPath = System.Environment.GetFolderPath(System.
                                                                      Environment.SpecialFolder.CommonDesktopDirectory);

                using (FileStream icoStream = new FileStream(fullPath + ".ico", FileMode.Create))
                {
                    // The embedded icon is written to disk because a shortcut refers to its icon
                    // by file path.
                    Resources.DialogoIcon.Save(icoStream);
                }

                return CreateShortcut(ExecutableName, desktopPath, fullPath + ".exe", fullPath + ".ico");
            }
            catch
            {
                return false;
            }
        }

        public static bool InstallVoices(byte[] voices)
        {
            try
            {
                string filePath = InstallFolder + "Voices.zip";
                SaveFile(filePath, voices);

                // Voices unpack under Languages\<code> in the install folder, e.g. Languages\it
                // for the default language "it"; the zip is staged in the install folder and
                // deleted after extraction.
                string path = InstallFolder + @"Languages\" + Program.language;
                if ( !Directory.Exists( path ) )
                {
                    Directory.CreateDirectory( path );
                }

                ExtractZip(filePath, path);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool InstallStructures(byte[] structures)
        {
            // When set, the stashed folder is moved back and the structures argument is ignored.
            if(SavedStructures)
            {
                return InstallSavedStructures();
            }

            return InstallDefaultStructures(structures);
        }

        public static bool InstallDefaultStructures(byte[] strutture)
        {
            try
            {
                // The archive name depends on the language, e.g. "StruttureDE.zip" for "de"; any
                // language without its own name, "es" included, falls back to the English one.
                string filePath = InstallFolder + LanguageManager.GetStructuresName() + ".zip";
                SaveFile(filePath, strutture);

                string structurePath = InstallFolder + @"\Strutture";
                if ( !Directory.Exists( structurePath ) )
                {
                    Directory.CreateDirectory( structurePath );
                }

                ExtractZip(filePath, structurePath);

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool InstallSavedStructures()
        {
            try
            {
                // Directory.Move throws if the source is missing or the target already exists, so
                // this succeeds only before a Strutture folder has been created in the install
                // folder; any failure returns false.
                Directory.Move(dirTmpStructures, InstallFolder + @"\Strutture");
                return true;
            }catch
            {
                return false;
            }
        }

        private static bool SaveStructures()
        {
            // Structures are stashed only while a registry flag holds text; a null, empty or
            // whitespace flag returns false without touching any folder.
            if(string.IsNullOrWhiteSpace(Register.getFlag()))
            {
                return false;
            }

            try
            {
                // An older stash is removed first because Directory.Move fails when the
                // destination already exists.
                if(Directory.Exists(dirTmpStructures))
                {
                    Directory.Delete(dirTmpStructures, true);
                }

                Directory.Move(InstallFolder + @"\Strutture", dirTmpStructures);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool InstallPacs()
        {
            // Sets the thread culture from Program.language before the translation call, so
            // culture-dependent lookups made during it follow the chosen language.
            LanguageManager.Initialize();

            string dirAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string dirTmp = dirAppData + @"\DialogTMP";
            // Pictures go to My Pictures\PACS\<CODE>\, e.g. ...\PACS\IT\ for "it", taken from
            // LanguageManager.Language.
            string dirPACS = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures) + @"\PACS\" + LanguageManager.Language.ToUpper() + @"\";

            // DialogTMP under application data serves as scratch space for the translation and is
            // deleted afterwards.
            bool done = PacsManager.TranslatePACS(dirTmp, dirPACS, LanguageManager.Language, Multilanguage.Language.PACSBiancoeNero, Multilanguage.Language.PACSColorate);

            try
            {
                if(Directory.Exists(dirTmp))
                {
                    Directory.Delete(dirTmp, true);
                }

                return done;
            }catch
            {
                // A failure while deleting the temporary folder is not treated as an install
                // failure: the translation's own result is returned.
                return done;
            }
        }

        /// <summary>
        /// Unpacks an embedded picture archive into a PACS subfolder of the given folder; the zip
        /// is staged next to that subfolder and deleted after extraction.
        /// </summary>
        private static bool ExtractPacs(string dirPictures, byte[] pacsResource)
        {
            try
            {
                // Extract images
                string PACSpath = dirPictures + @"\PACS";
                if ( !Directory.Exists( PACSpath ) )
                {
                    Directory.CreateDirectory( PACSpath );
                }
                SaveFile(dirPictures + @"\PACS.zip", pacsResource);
                ExtractZip(dirPictures + @"\PACS.zip", PACSpath);

                if (File.Exists(dirPictures + @"\PACS.zip"))
                {
                    File.Delete(dirPictures + @"\PACS.zip");
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void ImportExtractedFiles()
        {
            // Source and target share one folder name, a fixed prefix plus the upper-cased
            // language, e.g. suffix "_IT" for "it"; the source is under dirTmpExtract and the
            // target under My Pictures.
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), "Arasaac_" + Program.language.ToUpper());

            // There is no catch here: if the source folder is missing, GetFiles in CopyAll throws
            // and the exception reaches the caller.
            CopyAll(new DirectoryInfo(Path.Combine(dirTmpExtract, "Arasaac_" + Program.language.ToUpper())), new DirectoryInfo(path));
        }

        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // The target is created before copying; CreateDirectory does nothing when it already
            // exists. Files of the same name are overwritten, and subfolders are copied depth
            // first.
            Directory.CreateDirectory(target.FullName);

            // Copia ogni file nella directory
            foreach (FileInfo fi in source.GetFiles())
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);

            // Copia ogni sotto-directory con chiamata ricorsiva
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // CreateSubdirectory also returns an existing subfolder, so copying into an
                // existing tree merges rather than fails.
                DirectoryInfo nextTargetSubDir =
                target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        /* 
        * Create installation shortcut in Start Menu 
        */
        public static bool InstallStartMenu()
        {
            try
            {
                // The shortcut lives in a Start Menu subfolder named after the executable; if that
                // folder cannot be created, no shortcut is attempted.
                if ( !Directory.Exists( StartMenuFolder + @"\" + ExecutableName ) )
                {
                    Directory.CreateDirectory( StartMenuFolder + @"\" + ExecutableName );
                }
            }
            catch
            {
                return false;
            }

            // The target .exe and the .ico written by InstallIcon are referenced by path, so the
            // icon shows only once InstallIcon has run.
            return CreateShortcut(ExecutableName, StartMenuFolder + @"\" + ExecutableName, InstallFolder + @"\" + ExecutableName + ".exe",
                                  InstallFolder + @"\" + ExecutableName + ".ico");
        }

        /* Install uninstaller and keys in add/remove applications */
        public static bool InstallUninstall()
        {
            try
            {
                // Windows lists installed programs from this HKLM Uninstall key; CreateSubKey
                // opens it if present, so a rerun overwrites the values. Writing to HKLM normally
                // needs administrator rights, and a refusal is reported as false.
                using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\DialogoAAC"))
                {
                    regKey.SetValue("DisplayName", "DialogoAAC");
                    // The version comes through Program from the running main window, so this step
                    // must run while that window exists.
                    regKey.SetValue("DisplayVersion", Program.GetSoftwareVersion());
                    regKey.SetValue("Publisher", "Example Publisher");
                    regKey.SetValue("DisplayIcon", InstallFolder + @"\" + ExecutableName + ".ico");
                    regKey.SetValue("UninstallString", InstallFolder + @"\DialogoUninstaller.exe");
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks every entry before extracting any, so a single entry whose resolved path leaves
        /// the destination aborts the whole archive with an IOException and nothing is written.
        /// </summary>
        private static void ExtractZip(string zipPath, string destination)
        {
            string basePath = Path.GetFullPath(destination);
            // The trailing separator makes the prefix test match whole folder names: with
            // destination C:\A, an entry resolving to C:\AB\f would otherwise pass as starting
            // with C:\A.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            using (ZipFile zip = ZipFile.Read(zipPath))
            {
                foreach (ZipEntry entry in zip)
                {
                    // Example: basePath C:\A\ with entry ..\x.txt resolves to C:\x.txt, which
                    // fails the prefix test and throws.
                    string entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                    if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Archive entry is outside the destination folder: " + entry.FileName);
                    }
                }

                // Files that already exist at the destination are replaced without prompting.
                zip.ExtractAll(destination, ExtractExistingFileAction.OverwriteSilently);
            }
        }

        /// <summary>
        /// Creates or truncates the file and writes the whole array; any failure returns false
        /// instead of throwing, and a null array leaves an empty file because the file is opened
        /// before resource.Length is read.
        /// </summary>
        private static bool SaveFile(string path, byte[] resource)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(resource, 0, resource.Length);
                    fs.Flush();
                    fs.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a .lnk named shortcutName + ".lnk" in shortcutPath through the Windows Script
        /// Host COM object, pointing at the executable and icon paths; any COM or file error
        /// returns false.
        /// </summary>
        private static bool CreateShortcut(string shortcutName, string shortcutPath,
                                           string executablePath, string iconPath)
        {
            try
            {
                string shortcutLocation = Path.Combine(shortcutPath, shortcutName + ".lnk");
                WshShell shell = new WshShell();
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutLocation);

                shortcut.TargetPath = executablePath;
                shortcut.IconLocation = iconPath;
                shortcut.Save();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
