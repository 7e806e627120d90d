/*
 * Turns strings into SHA-256 digests written as hex text; generateHash is the hash behind every
 * stored and recomputed code in CheckInformation, IdentificationCode and AuthenticationCode.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DialogSecurity
{
    public class HashFunctions
    {
        public static string generateHash(string input)
        {
            SHA256 sha256Hash = SHA256.Create();
            // ASCII encoding replaces each non-ASCII character with '?', so inputs that differ
            // only in such characters hash alike.
            Byte[] hashBytesInput = stringToByte(input);
            byteToString(hashBytesInput);

            // ComputHash - returns byte array
            hashBytesInput = sha256Hash.ComputeHash(hashBytesInput);

            // Convert byte array to a string
            return byteToString(hashBytesInput);
        }

        public static string byteToString(Byte[] input)
        {
            StringBuilder stringHash = new StringBuilder();

            foreach (Byte singleByte in input)
            {
                // X2 gives two uppercase digits per byte, so the 32-byte digest becomes 64
                // characters.
                stringHash.AppendFormat("{0:X2}", singleByte);
            }

            return stringHash.ToString();
        }

        public static byte[] stringToByte(string input)
        {
            return Encoding.ASCII.GetBytes(input);
        }

        public static string shaCrypt(string value)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(value);
            SHA256Managed hashstring = new SHA256Managed();
            string hash = String.Empty;

            byte[] hashValue = hashstring.ComputeHash(bytes);
            foreach (byte x in hashValue)
            {
                // Lowercase x2 here, so shaCrypt and generateHash give differently cased text for
                // the same input, and the two do not compare equal as strings.
                hash += String.Format("{0:x2}", x);
            }

            return hash;
        }
    }
}
