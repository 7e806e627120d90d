/*
 * Encrypts and decrypts strings with the RSA key pair of a named machine key-store container, so a
 * value encrypted in one run decrypts in a later run on the same machine. Text is UTF-8,
 * ciphertext is Base64 and padding is OAEP.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DialogSecurity
{
    public class RsaFunctions
    {
        /* Key pair kept in the machine's key store, created on first use */
        private static string keyContainerName = "DialogSecurity";

        private static RSACryptoServiceProvider getProvider()
        {
            CspParameters parameters = new CspParameters();
            parameters.KeyContainerName = keyContainerName;
            parameters.Flags = CspProviderFlags.UseMachineKeyStore;

            return new RSACryptoServiceProvider(2048, parameters);
        }

        public static string RSAEncrypt(string value)
        {
            using (RSACryptoServiceProvider rsa = getProvider())
            {
                // With a 2048-bit key, OAEP fits at most 256 - 42 = 214 bytes of UTF-8; longer
                // values throw here, uncaught.
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(value), true));
            }
        }

        public static string RSADecrypt(string value, string nameInformation)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = getProvider())
                {
                    return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(value), true));
                }
            }
            catch
            {
                // Any failure, such as bad Base64 or a different key, loses its cause and becomes
                // this one message.
                throw new Exception("Register " + nameInformation + " corrupted.");
            }
        }
    }
}
