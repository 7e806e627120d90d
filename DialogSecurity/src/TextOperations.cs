/*
 * Builds a 16-character code by sampling a hash string at fixed positions.
 */
using System.Text;

namespace DialogSecurity
{
    public class TextOperations
    {
        /*
         * Positions of the hash characters that make up a 16-character code
         */
        public static int[] getCharacters()
        {
            int[] characters = new int[16];

            for (int i = 0; i < characters.Length; i++)
            {
                // Positions are 0, 4, 8 … 60, so filterText needs a hash of at least 61
                // characters; a 64-character hex digest gives its 1st, 5th, 9th … characters.
                characters[i] = i * 4;
            }

            return characters;
        }

        public static string filterText(string hash, int[] characters)
        {
            StringBuilder text = new StringBuilder();

            foreach (int position in characters)
            {
                text.Append(hash[position]);
            }

            return text.ToString();
        }
    }
}
