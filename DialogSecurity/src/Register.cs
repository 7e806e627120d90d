/*
 * Keeps installation data under HKEY_LOCAL_MACHINE in three subkeys: serial, personal and version
 * details, and language settings. createKeyRegister writes them through setKeyValue, encrypting
 * some with RsaFunctions. getKeyValue reads values back unchanged, so encrypted ones come back as
 * Base64 ciphertext for the caller to decrypt. The Flag value marks an installation in progress,
 * and RegistryKeyAlreadyInstalled tests for it.
 */
using Microsoft.Win32;

namespace DialogSecurity
{
    /*
     * Installation data kept under HKEY_LOCAL_MACHINE
     */
    public class Register
    {
        /// <summary>
        /// Paths are relative to HKEY_LOCAL_MACHINE; the Languages key is reached only through
        /// createKeyRegister and getAuthCodeFromLanguages.
        /// </summary>
        public static string serialRegister = "SOFTWARE\\DialogoAAC\\Serial";
        public static string infoRegister = "SOFTWARE\\DialogoAAC\\Information";
        private static string languagesRegister = "SOFTWARE\\DialogoAAC\\Languages";

        public static void createKeyRegister(string authenticationCode, string serial, string name,
                                             string surname, string email, string city, string nation,
                                             string phone, string road, string number, string postalCode,
                                             string promo, string version, string subversion,
                                             string release, string language, string region)
        {
            // The crypt flag is true only for the authentication code, serial, name, surname,
            // email and city; the remaining values are stored as plain text.
            setKeyValue(serialRegister, "Authentication Code", authenticationCode, true);
            setKeyValue(serialRegister, "Serial", serial, true);

            setKeyValue(infoRegister, "Name", name, true);
            setKeyValue(infoRegister, "Surname", surname, true);
            setKeyValue(infoRegister, "Email", email, true);
            setKeyValue(infoRegister, "City", city, true);
            setKeyValue(infoRegister, "Nation", nation, false);
            setKeyValue(infoRegister, "Phone", phone, false);
            setKeyValue(infoRegister, "Road", road, false);
            setKeyValue(infoRegister, "Number", number, false);
            setKeyValue(infoRegister, "Postal Code", postalCode, false);
            setKeyValue(infoRegister, "Promo", promo, false);
            setKeyValue(infoRegister, "Version", version, false);
            setKeyValue(infoRegister, "Subversion", subversion, false);
            setKeyValue(infoRegister, "Release", release, false);
            /* Removed when the installation ends or is cancelled */
            setKeyValue(infoRegister, "Flag", "True", false);

            setKeyValue(languagesRegister, "Language", language, false);
            setKeyValue(languagesRegister, "Region", region, false);
            setKeyValue(languagesRegister, "Authentication Code", authenticationCode, true);
        }

        public static void setKeyValue(string key, string name, string value, bool crypt)
        {
            // CreateSubKey opens the key for writing, first creating it and any missing parent
            // keys; SetValue replaces any earlier value of that name.
            using (RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(key))
            {
                registryKey.SetValue(name, crypt ? RsaFunctions.RSAEncrypt(value) : value);
            }
        }

        public static void modifyInfoValue(string name, string value, bool crypt)
        {
            setKeyValue(infoRegister, name, value, crypt);
        }

        public static void deleteValue(string name)
        {
            // Only values of the Information key can be removed here; a missing key is skipped,
            // and passing false to DeleteValue means a missing value raises no error either.
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(infoRegister, true))
            {
                if (registryKey != null)
                {
                    registryKey.DeleteValue(name, false);
                }
            }
        }

        private static string getKeyValue(string key, string name)
        {
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key))
            {
                if (registryKey == null)
                {
                    return "";
                }

                // A missing key and a missing value both give "", so callers cannot tell an absent
                // value from an empty one.
                return registryKey.GetValue(name, "").ToString();
            }
        }

        public static bool RegistryKeyAlreadyInstalled()
        {
            // True when Flag holds any text, such as the "True" that createKeyRegister writes;
            // deleteValue("Flag") makes it false again.
            return !string.IsNullOrEmpty(getFlag());
        }

        public static string getAuthenticationCode()
        {
            // Returns the stored ciphertext, not the code, so decrypt it with
            // RsaFunctions.RSADecrypt; getSerialCode, getName, getSurname, getEmail and getCity
            // work the same way.
            return getKeyValue(serialRegister, "Authentication Code");
        }

        public static string getAuthCodeFromLanguages()
        {
            // Decrypts the copy kept under the Languages key; a value that cannot be decrypted
            // ends in RSADecrypt's exception instead of returning text.
            return RsaFunctions.RSADecrypt(getKeyValue(languagesRegister, "Authentication Code"), "Authentication Code for languages");
        }

        public static string getSerialCode()
        {
            return getKeyValue(serialRegister, "Serial");
        }

        public static string getPath()
        {
            // createKeyRegister writes no Path, Ban, Last Connection or Last Start value, so these
            // getters return "" until setKeyValue or modifyInfoValue stores them.
            return getKeyValue(serialRegister, "Path");
        }

        public static string getName()
        {
            return getKeyValue(infoRegister, "Name");
        }

        public static string getSurname()
        {
            return getKeyValue(infoRegister, "Surname");
        }

        public static string getEmail()
        {
            return getKeyValue(infoRegister, "Email");
        }

        public static string getCity()
        {
            return getKeyValue(infoRegister, "City");
        }

        public static string getBan()
        {
            return getKeyValue(infoRegister, "Ban");
        }

        public static string getLastConnection()
        {
            return getKeyValue(infoRegister, "Last Connection");
        }

        public static string getLastStart()
        {
            return getKeyValue(infoRegister, "Last Start");
        }

        public static string getFlag()
        {
            return getKeyValue(infoRegister, "Flag");
        }

        public static string getVersion()
        {
            return getKeyValue(infoRegister, "Version");
        }
    }
}
