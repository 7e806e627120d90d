/*
 * Installs the PACS picture sets for a language. TranslatePACS copies the PACS folder beside the
 * executable into the picture directory. For Italian it sorts the colour and black-and-white
 * folders into first-letter subfolders; for other languages it renames the two folders and their
 * files from the language's resource list. When files are renamed, each listed file moves into a
 * subfolder named by the first letter of its new name, with accents folded to a base letter. File
 * move errors are caught and reported as false or ignored rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using DialogSecurity.Properties;


namespace DialogSecurity
{
    public static class PacsManager
    {

        public static bool TranslatePACS(string dirPacsEXE, string dirPacsPICT, string Language, string PACSBiancoeNero, string PACSColorate)
        {
            // Files already in the destination are kept, so rerunning the copy does not overwrite
            // them.
            DirectoryCopy(dirPacsEXE + "\\PACS", dirPacsPICT, true);

            if (Language == "it")
            {
                // The results of DivideItalianPACS are ignored; only a failed folder rename
                // returns false on this path.
                DivideItalianPACS(dirPacsPICT + "\\Colorate\\");
                DivideItalianPACS(dirPacsPICT + "\\Bianconere\\");
                try
                {
                    // Directory.Move throws if the target folder already exists, which returns
                    // false here.
                    Directory.Move(dirPacsPICT + "\\Bianconere\\", dirPacsPICT + "\\Bianco e nero\\");
                }
                catch
                {
                    return false;
                }

            }
            else
            {

                // && short-circuits: if the folder rename fails no files are renamed, and a
                // failure in the colour set skips the black-and-white set.
                return (RenamePACSDirectory(dirPacsPICT, Language, PACSBiancoeNero, PACSColorate) &&
                        RenamePACS(dirPacsPICT + "\\" + PACSColorate + "\\", false, Language) &&
                        RenamePACS(dirPacsPICT + "\\" + PACSBiancoeNero + "\\", true, Language));
        }

            return true;
        }

        private static bool RenamePACSDirectory(string dirPACS, string Language, string dirNameBN, string dirNameCol)
        {
            if (Language == "it")
            {
                return true;
            }

            if (!Directory.Exists(dirPACS))
            {
                return false;
            }

            string dirCol = dirPACS + "\\Colorate\\";
            string dirBN = dirPACS + "\\Bianconere\\";
            string dirNewNameCol = dirPACS + "\\" + dirNameCol + "\\";
            string dirNewNameBN = dirPACS + "\\" + dirNameBN + "\\";

            try
            {
                // Each folder is moved only if it still exists, so a missing one is skipped; a
                // move onto an existing target throws and gives false.
                if (Directory.Exists(dirBN))
                {
                    Directory.Move(dirBN, dirNewNameBN);
                }

                if (Directory.Exists(dirCol))
                {
                    Directory.Move(dirCol, dirNewNameCol);
                }

                return true;
            }
            catch
            {
                return false;
            }


        }

        private static bool RenamePACS(string dirCategory, bool BlackWhite, string Language)
        {
            if (Language == "it")
            {
                return true;
            }

            if (!Directory.Exists(dirCategory))
            {
                return false;
            }

            string[] dirFiles = Directory.GetFiles(dirCategory);

            if (dirFiles.Length == 0)
            {
                return false;
            }

            // Each resource line is "new,original": field 0 is the translated name and field 1 the
            // name of the copied file; a line without a comma makes temp[1] throw.
            string[] pacs = GetPacs(Language).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string[] originalNames = new string[pacs.Length];
            string[] newNames = new string[pacs.Length];

            string[] temp;
            for (int i = 0; i < pacs.Length; i++)
            {
                temp = pacs[i].Split(',');
                // For the black-and-white set both names get " BN" before the extension, so the
                // pair "Dog.png,Cane.png" matches "Cane BN.png" and renames it "Dog BN.png".
                originalNames[i] = BlackWhite ? ConvertToBlackWhite(temp[1]) : temp[1];
                newNames[i] = BlackWhite ? ConvertToBlackWhite(temp[0]) : temp[0];
            }

            //Cerco l'indice del nome del diverso nel dizionario

            List<string> originalListNames = originalNames.ToList();
            int index;
            bool renamed = true;

            string newPath, fileName, fileNewName;
            for (int i = 0; i < dirFiles.Length; i++)
            {
                fileName = Path.GetFileName(dirFiles[i]);
                // Matching is by exact, case-sensitive file name; with duplicate originals the
                // first line wins, and files not in the list stay where they are.
                index = originalListNames.IndexOf(fileName);

                if (index >= 0 && index < newNames.Length)
                {
                    fileNewName = newNames[index];
                    // dirCategory ends with a backslash, so for "Dog BN.png" the target folder is
                    // dirCategory plus "D".
                    newPath = dirCategory + GetFirstCharacter(fileNewName);
                    try
                    {
                        if (!Directory.Exists(newPath))
                        {
                            Directory.CreateDirectory(newPath);
                        }

                        File.Move(dirFiles[i], newPath + "\\" + fileNewName);
                    }
                    catch
                    {
                        // A failed move marks the result false, but the loop goes on with the
                        // remaining files.
                        renamed = false;
                    }
                }
            }

            return renamed;
        }

        private static bool DivideItalianPACS(string dirCategory)
        {
            if (!Directory.Exists(dirCategory))
            {
                return false;
            }

            string[] dirFiles = Directory.GetFiles(dirCategory);

            if (dirFiles.Length == 0)
            {
                return false;
            }

            string fileName, newPath;

            for (int i = 0; i < dirFiles.Length; i++)
            {
                fileName = Path.GetFileName(dirFiles[i]);
                // For example, "cane.png" in ...\Colorate\ moves to ...\Colorate\C\cane.png.
                newPath = dirCategory + fileName[0].ToString().ToUpper();

                // Errors on single files are swallowed, so the method returns true whenever the
                // folder existed and had files, even if some moves failed.
                try
                {
                    if (!Directory.Exists(newPath))
                    {
                        Directory.CreateDirectory(newPath);
                    }

                    File.Move(dirFiles[i], newPath + "\\" + fileName);
                }
                catch { }
            }

            return true;
        }

        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo s = new DirectoryInfo(sourceDirName);

            // A missing source ends the copy silently and leaves the destination untouched.
            if (!s.Exists)
            {
                return;
            }

            DirectoryInfo[] subDirs = s.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            foreach (FileInfo file in s.GetFiles())
            {
                string temppath = Path.Combine(destDirName, file.Name);

                if (!File.Exists(temppath))
                {
                    file.CopyTo(temppath, false);
                }
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in subDirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        private static string ConvertToBlackWhite(string pathPAC)
        {
            if (string.IsNullOrWhiteSpace(pathPAC))
            {
                return "";
            }

            // Only the path root and the file name are kept; "Cane.png" becomes "Cane BN.png".
            return (Path.GetPathRoot(pathPAC) + Path.GetFileNameWithoutExtension(pathPAC) + " BN" + Path.GetExtension(pathPAC));
        }

        private static string GetFirstCharacter(string NamePacs)
        {
            if (string.IsNullOrWhiteSpace(NamePacs))
            {
                // An empty result makes RenamePACS place the file directly in the category folder.
                return "";
            }

            char[] a = { 'â', 'ä', 'à', 'å', 'á', 'æ',
                             'Â', 'Ä', 'À', 'Å', 'Á', 'Æ'};
            char[] e = { 'é', 'ê', 'ë', 'è', 'É', 'Ê', 'Ë', 'È' };
            char[] i = { 'ï', 'î', 'ì', 'í', 'Ï', 'Î', 'Ì', 'Í' };
            char[] o = { 'ô', 'ö', 'ò', 'ó', 'õ', 'ø', 'Ö', 'Ô', 'Ò', 'Ó', 'Õ', 'Ø' };
            char[] u = { 'ü', 'û', 'ù', 'ú', 'Ü', 'Û', 'Ù', 'Ú' };
            char[] c = { 'ç', 'Ç' };
            char[] n = { 'ñ', 'Ñ' };
            char[] f = { 'ÿ' };

            char ch = NamePacs[0];

            if (a.Contains(ch))
            {
                return "A";
            }
            else if (e.Contains(ch))
            {
                return "E";
            }
            else if (i.Contains(ch))
            {
                return "I";
            }
            else if (o.Contains(ch))
            {
                return "O";
            }
            else if (u.Contains(ch))
            {
                return "U";
            }
            else if (c.Contains(ch))
            {
                return "C";
            }
            else if (n.Contains(ch))
            {
                return "N";
            }
            else if (f.Contains(ch))
            {
                return "Y";
            }


            // Any other first character is uppercased with the current culture.
            return ch.ToString().ToUpper();
        }

        private static string GetPacs(string Language)
        {
            switch (Language)
            {
                case "en"://Inglese
                    return Resources.PacsEN;
                case "fr"://Francese
                    return Resources.PacsFR;
                case "es"://Spagnolo
                    return Resources.PacsES;
                // RenamePACS returns before calling GetPacs when Language is "it".
                case "it"://Italiano
                    return Resources.PacsFR;
                case "de"://Tedesco
                    return Resources.PascDE;
            }
            // Any other language code falls back to the English list.
            return Resources.PacsEN;
        }
    }
}
