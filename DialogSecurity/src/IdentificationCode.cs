/*
 * Produces the identification code as four hyphen-joined blocks of four characters. They are taken
 * from TextOperations.filterText applied to the SHA-256 hex of the hardware IDs and personal data.
 */
using System;
using System.Security.Cryptography;

namespace DialogSecurity
{
    public class IdentificationCode
    {
        public static string getIdentificationCode(string name, string surname, string email, string city)
        {
            try
            {
                // The WMI-read hardware IDs are part of this input, so the code changes on other
                // hardware.
                string userInformation = GetInformations.getUserInformationCode(name, surname, email, city);

                int[] characters = TextOperations.getCharacters();

                string identificationCode = createIdentificationCode(userInformation, characters);

                string block1 = identificationCode.Substring(0, 4);
                string block2 = identificationCode.Substring(4, 4);
                string block3 = identificationCode.Substring(8, 4);
                string block4 = identificationCode.Substring(12, 4);

                return block1 + "-" + block2 + "-" + block3 + "-" + block4;

            }
            catch
            {
                // Any failure, including WMI errors or filtered text shorter than 16 characters,
                // is replaced by this generic exception, and the original cause is lost.
                throw new Exception("Generation identication code failed.");
            }

        }

        private static string createIdentificationCode(string userInformation, int[] characters)
        {
            return TextOperations.filterText(HashFunctions.generateHash(userInformation),characters);
        }
    }
}
