/*
 * Converts non-negative ints to and from base-36 text, using the digits 0-9 and then the uppercase
 * letters A-Z as digit values 0 to 35.
 */
using System;
using System.Linq;
using System.Text;

namespace WelsaDex
{
    /// <summary>
    /// Utility class for base36 encoding.
    /// </summary>
    public static class Base36
    {
        private const string BASE_36_CHARS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string Encode(int input)
        {
            Errors.AssertNotNegative(input, string.Format("{0} must not be negative.", "input"));

            // Zero is handled here because the loop below would append nothing for it.
            if (input == 0)
            {
                return "0";
            }

            var output = BASE_36_CHARS.ToCharArray();
            var encStrBuilder = new StringBuilder();

            while (input != 0)
            {
                // The least significant digit is appended first, so the builder holds the digits
                // reversed. For example, 71 gives 71 % 36 = 35 ('Z') and then 1 ('1'), which is
                // "Z1" and reverses to "1Z".
                encStrBuilder.Append(output[input % 36]); //gets indexed value base36
                input = input / 36;
            }

            char[] charValue = encStrBuilder.ToString().ToCharArray();
            Array.Reverse(charValue);
            return new string(charValue);
        }

        public static int Decode(string input)
        {
            // Null, empty or whitespace input decodes to 0, the same as "0".
            if (String.IsNullOrWhiteSpace(input))
            {
                return 0;
            }

            // Uppercasing makes lowercase input decode like uppercase. Reversing lets idx be each
            // character's power of 36, so "1Z" gives 35*1 + 1*36 = 71.
            var chars = input.ToUpper().Reverse();
            int result = 0, idx = 0;
            var baseLength = BASE_36_CHARS.Length;
            foreach (var c in chars)
            {
                result += BASE_36_CHARS.IndexOf(c) * (int)Math.Pow(baseLength, idx);
                idx++;
            }

            return result;
        }
    }
}
