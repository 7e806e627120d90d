/*
 * Verifies a licence installation by cross-checking three stores: values read through Register,
 * SHA-256 hashes kept in the three FileInformation files, and codes recomputed from the stored
 * personal data plus this machine's hardware IDs. checkAllInformations and
 * checkInformationsForUpdate read every value first. They then test the serial, the identification
 * code and the authentication code in that order. Each throws an exception named after the first
 * mismatch and otherwise returns the decrypted authentication code; the full check also tests the
 * languages code. The public boolean wrappers build on these, so failures reach their callers as
 * exceptions rather than as false.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace DialogSecurity
{
    public class CheckInformation
    {
        public static string LastError = "";

        private static bool checkRegisterExistence()
        {
            // Both subkeys under HKEY_LOCAL_MACHINE must exist; OpenSubKey returns null for a
            // missing key.
            return Registry.LocalMachine.OpenSubKey(Register.infoRegister) != null &&
                   Registry.LocalMachine.OpenSubKey(Register.serialRegister) != null;
        }

        private static bool checkExistence()
        {
            // Passes only when all three hash files and both registry keys are present; evaluation
            // stops at the first missing item.
            return File.Exists(FileInformation.serialCodeFile) &&
                   File.Exists(FileInformation.identificationCodeFile) &&
                   File.Exists(FileInformation.authenticationCodeFile) &&
                   checkRegisterExistence();
        }

        private static bool checkHashedSerial()
        {
            string serial = Register.getSerialCode();
            string hashedSerial = HashFunctions.generateHash(serial);

            // Valid when the SHA-256 hex of the registry serial equals the string stored in the
            // given file; readFileInfo throws if that file cannot be read.
            return hashedSerial == FileInformation.readFileInfo("C:\\Windows\\system\\Dialog.dll", "Serial Code");
        }

        private static bool checkHashedIdentificationCode()
        {
            string identificationCode = IdentificationCode.getIdentificationCode(Register.getName(),
                                                                                 Register.getSurname(),
                                                                                 Register.getEmail(),
                                                                                 Register.getCity());
            string hashedIdentificationCode = HashFunctions.generateHash(identificationCode);

            return hashedIdentificationCode == FileInformation.readFileInfo("C:\\Windows\\Microsoft.NET\\Dialog.dll", "Identification Code");
        }

        private static bool checkAuthenticationCode()
        {
            string identificationCode = IdentificationCode.getIdentificationCode(Register.getName(),
                                                                                 Register.getSurname(),
                                                                                 Register.getEmail(),
                                                                                 Register.getCity());
            string authenticationCode = AuthenticationCode.getAuthenticationCode(identificationCode, Register.getSerialCode());
            string loadedAuthenticationCode = Register.getAuthenticationCode();
            string hashedAuthenticationCode = HashFunctions.generateHash(authenticationCode);
            string authenticationCodeFromFile = FileInformation.readFileInfo("C:\\Windows\\System32\\Dialog.dll", "Dialog Libraries");

            // Both must hold: the recomputed code equals the stored one, and its hash equals the
            // file content.
            return (authenticationCode == loadedAuthenticationCode && authenticationCodeFromFile == hashedAuthenticationCode);
        }
        private static bool checkFirstAuthentication()
        {
            string serialCode = Register.getSerialCode();
            string identificationCode = IdentificationCode.getIdentificationCode(Register.getName(),
                                                                                 Register.getSurname(),
                                                                                 Register.getEmail(),
                                                                                 Register.getCity());
            string authenticationCode = AuthenticationCode.getAuthenticationCode(identificationCode, serialCode);
            string loadedAuthenticationCode = Register.getAuthenticationCode();


            // Only the recomputed code and the stored one are compared here; no file is read.
            return (authenticationCode == Register.getAuthenticationCode());
        }
        public static bool checkInstallation(string acInput)
        {
            // checkAllInformations returns the decrypted authentication code or throws, so this is
            // true only when acInput equals that code, and a failed check surfaces as the thrown
            // exception.
            return checkAllInformations() == acInput;
        }

        public static bool checkInformations()
        {
            // Returns true for any decrypted code other than the text "false"; a failed check lets
            // its exception through instead of returning false.
            return checkAllInformations() != "false";
        }

        public static string checkAllInformations()
        {
            string authenticationCode = RsaFunctions.RSADecrypt(Register.getAuthenticationCode(), "Authentication Code");
            string rAuthCode = Register.getAuthCodeFromLanguages();
            string serial = RsaFunctions.RSADecrypt(Register.getSerialCode(), "Serial");
            string name = RsaFunctions.RSADecrypt(Register.getName(), "Name");
            string surname = RsaFunctions.RSADecrypt(Register.getSurname(), "Surname");
            string email = RsaFunctions.RSADecrypt(Register.getEmail(), "Email");
            string city = RsaFunctions.RSADecrypt(Register.getCity(), "City");

            // All values are read before any comparison, so a missing hash file throws from
            // readFileInfo before the ordered checks run.
            string serialCode = FileInformation.readFileInfo(FileInformation.serialCodeFile, "Serial");
            string identificationCode2 = FileInformation.readFileInfo(FileInformation.identificationCodeFile, "Identification Code");
            string authenticationCode2 = FileInformation.readFileInfo(FileInformation.authenticationCodeFile, "Authentication Code");

            // The identification code includes this machine's motherboard and CPU IDs, so the same
            // personal data gives a different code on other hardware and the identification check
            // fails there.
            string identificationCode = IdentificationCode.getIdentificationCode(name, surname, email, city);
            string hashedIdentificationCode = HashFunctions.generateHash(identificationCode);
            string authenticationCode3 = AuthenticationCode.getAuthenticationCode(identificationCode, serial);
            string hashedAuthenticationCode = HashFunctions.generateHash(authenticationCode3);
            bool serialIsValid = (HashFunctions.generateHash(serial) == serialCode);
            bool identificationCodeIsValid = hashedIdentificationCode == identificationCode2;
            bool authenticationCodeIsValid = authenticationCode == authenticationCode3
                                             && hashedAuthenticationCode == authenticationCode2;
            // The code from Register.getAuthCodeFromLanguages must hash to the same file value as
            // the main authentication code.
            bool authCodeLangIsValid = HashFunctions.generateHash(rAuthCode) == authenticationCode2;
            // The nesting fixes which failure is reported: with several mismatches, only the first
            // in the order serial, identification, authentication, languages is named.
            if (serialIsValid)
            {
                if (identificationCodeIsValid)
                {
                    if (authenticationCodeIsValid)
                    {
                        if (authCodeLangIsValid)
                        {
                            return authenticationCode;
                        }
                        else
                        {
                            throw new Exception("Authentication Code for languages not valid");
                        }
                    }
                    else
                    {
                        throw new Exception("Authentication Code not valid");
                    }
                }
                else
                {
                    throw new Exception("Identhification Code not valid");
                }
            }
            else
            {
                throw new Exception("Serial not valid");
            }


        }

        public static string checkInformationsForUpdate()
        {
            // Same sequence as checkAllInformations, but without reading or testing the languages
            // code.
            string authenticationCode = RsaFunctions.RSADecrypt(Register.getAuthenticationCode(), "Authentication Code");
            string serial = RsaFunctions.RSADecrypt(Register.getSerialCode(), "Serial");
            string name = RsaFunctions.RSADecrypt(Register.getName(), "Name");
            string surname = RsaFunctions.RSADecrypt(Register.getSurname(), "Surname");
            string email = RsaFunctions.RSADecrypt(Register.getEmail(), "Email");
            string city = RsaFunctions.RSADecrypt(Register.getCity(), "City");

            string serialCode = FileInformation.readFileInfo(FileInformation.serialCodeFile, "Serial");
            string identificationCode2 = FileInformation.readFileInfo(FileInformation.identificationCodeFile, "Identification Code");
            string authenticationCode2 = FileInformation.readFileInfo(FileInformation.authenticationCodeFile, "Authentication Code");

            string identificationCode = IdentificationCode.getIdentificationCode(name, surname, email, city);
            string hashedIdentificationCode = HashFunctions.generateHash(identificationCode);
            string authenticationCode3 = AuthenticationCode.getAuthenticationCode(identificationCode, serial);
            string hashedAuthenticationCode = HashFunctions.generateHash(authenticationCode3);
            bool serialIsValid = (HashFunctions.generateHash(serial) == serialCode);
            bool identificationCodeIsValid = hashedIdentificationCode == identificationCode2;
            bool authenticationCodeIsValid = authenticationCode == authenticationCode3
                                             && hashedAuthenticationCode == authenticationCode2;

            if (serialIsValid)
            {
                if (identificationCodeIsValid)
                {
                    if (authenticationCodeIsValid)
                    {
                      return authenticationCode;
                    }
                    else
                    {
                        throw new Exception("Authentication Code not valid");
                    }
                }
                else
                {
                    throw new Exception("Identhification Code not valid");
                }
            }
            else
            {
                throw new Exception("Serial not valid");
            }
        }

        public static bool checkSoftwareInstalled(string path, string executableName)
        {
            // The executable is looked for as path\executableName.exe, and the hash files and
            // registry keys must exist as well.
            return Directory.Exists(path) && File.Exists(path + "\\" + executableName + ".exe") && CheckInformation.checkExistence();
        }
    }
}
