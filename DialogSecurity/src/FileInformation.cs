/*
 * Stores and reads single strings in the three fixed files that CheckInformation compares against.
 * BinaryWriter and BinaryReader are used, so each file holds one length-prefixed string.
 */
using System;
using System.IO;

namespace DialogSecurity
{
    public class FileInformation
    {
        public static string authenticationCodeFile = "C:\\Windows\\System32\\DialogoInformation.dll";
        public static string serialCodeFile = "C:\\Windows\\system\\DialogoInformation.dll";
        public static string identificationCodeFile = "C:\\Windows\\Microsoft.NET\\DialogoInformation.dll";

        public static void createFileInfo(string path, string text)
        {
            // FileMode.Create replaces an existing file, so each write keeps only the latest
            // string.
            using (var stream = File.Open(path, FileMode.Create))
            {
                using (var writer = new BinaryWriter(stream))
                {
                    writer.Write(text);
                }
            }
        }

        public static string readFileInfo(string path, string NameInformation)
        {
            try
            {
                using (var stream = File.Open(path, FileMode.Open))
                        {
                            using (var reader = new BinaryReader(stream))
                            {
                                if(reader != null)
                                    return reader.ReadString();
                                
                                throw new Exception("File " + NameInformation + " corrupted.");
                                
                            }
                        }
            }
            catch
            {
                // Every failure inside, whether a missing file, a locked file or a short read, is
                // reported as "not found" with the given name.
                throw new Exception("File " + NameInformation + " not found.");
            }
        }

        public static void deleteFileInfo(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
