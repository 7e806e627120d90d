/*
 * Derives the authentication code for an identification code and a serial. Their concatenation is
 * hashed with SHA-256 to uppercase hex and filtered through TextOperations with its character
 * table. The first 16 resulting characters come back as four hyphen-joined blocks of four.
 */
namespace DialogSecurity
{
    public class AuthenticationCode
    {
        public static string getAuthenticationCode(string identificationCode, string serialCode)
        {
            int[] characters = TextOperations.getCharacters();

            string authenticationCode = createAuthenticationCode(identificationCode, serialCode, characters);

            // The filtered text must hold at least 16 characters; a shorter one makes Substring
            // throw, and nothing here catches it.
            string block1 = authenticationCode.Substring(0, 4);
            string block2 = authenticationCode.Substring(4, 4);
            string block3 = authenticationCode.Substring(8, 4);
            string block4 = authenticationCode.Substring(12, 4);

            return block1 + "-" + block2 + "-" + block3 + "-" + block4;
        }

        private static string createAuthenticationCode(string identificationCode, string serialCode, int[] characters)
        {
            return TextOperations.filterText(HashFunctions.generateHash(codeToAuthenticate(identificationCode, serialCode)), characters);
        }

        private static string codeToAuthenticate(string identificationCode, string serialCode)
        {
            return identificationCode + serialCode;
        }

    }
}
