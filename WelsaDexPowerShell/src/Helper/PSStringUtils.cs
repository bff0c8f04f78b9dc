/*
 * String helpers for space indentation and for building a read-only SecureString.
 */
using System.Security;

namespace WelsaDex.Powershell.Helper
{
    public static class PSStringUtils
    {
        private const int SIZE_OF_ONE_TAB = 2;

        /// <summary>
        /// Each tab is two spaces, so n = 3 prepends six.
        /// </summary>
        public static string AddTabsBefore(this string s, int n)
        {
            return new string(' ', n * SIZE_OF_ONE_TAB) + s;
        }

        /// <summary>
        /// A null password throws when ToCharArray is called.
        /// </summary>
        public static SecureString ToSecureString(this string password)
        {
            SecureString securedPassword = new SecureString();
            System.Array.ForEach(password.ToCharArray(), securedPassword.AppendChar);
            securedPassword.MakeReadOnly();

            return securedPassword;
        }
    }
}
