using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DialogSecurity
{
    public class AesFuntions
    {
        public static RijndaelManaged rijAlg = new RijndaelManaged();

        public static string EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
              throw new ArgumentNullException("plainText");
              if (Key == null || Key.Length == 0)
              throw new ArgumentNullException("Key");
              if (IV == null || IV.Length == 0)
              throw new ArgumentNullException("Key");
              byte[] encrypted;

            // Create an RijndaelManaged object
            // with the specified key and IV.
            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
              rijAlg.Key = Key;
              rijAlg.IV = IV;

              // Create an encryptor to perform the stream transform.
              ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

              // Create the streams used for encryption.
              using (MemoryStream msEncrypt = new MemoryStream())
              {
                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                  using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                  {
                    //Write all data to the stream.
                    swEncrypt.Write(plainText);
                  }
                  encrypted = msEncrypt.ToArray();
                }
              }
            }

            // Return the encrypted bytes from the memory stream, as Base64 text.
            return Convert.ToBase64String(encrypted);
        }

        public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length <= 0)
            {
                throw new ArgumentNullException("cipherText");
            }

            if (Key == null || Key.Length <= 0)
            {
                throw new ArgumentNullException("Key");
            }
            if (IV == null || IV.Length <= 0)
            {
                throw new ArgumentNullException("Key");
            }

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            // Create an RijndaelManaged object
            // with the specified key and IV.
            using (RijndaelManaged rijAlg = new RijndaelManaged())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {

                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }

            }

            return plaintext;
        }

        public static String byteToString(byte[] value)
        {
            
            return System.Text.Encoding.UTF8.GetString(value);
        }

        public static byte[] stringToByte(string value)
        {
            return System.Text.Encoding.UTF8.GetBytes(value);
        }
    }
}
