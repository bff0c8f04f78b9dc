// Stands in for the few System.Web (.NET Framework System.Web.dll) members the code calls that .NET 10 lacks:
// Membership.GeneratePassword, VirtualPathUtility.AppendTrailingSlash, HttpContext.Current (no ASP.NET host here: always null).
using System;
using System.Security.Cryptography;

namespace System.Web
{
    public static class VirtualPathUtility
    {
        public static string AppendTrailingSlash(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath) || virtualPath[virtualPath.Length - 1] == '/')
                return virtualPath;
            return virtualPath + "/";
        }
    }

    public sealed class HttpContext
    {
        /// <summary>Outside ASP.NET (console, pwsh) there is no current request.</summary>
        public static HttpContext Current { get { return null; } }

        /// <summary>
        /// This stub always returns null here, whereas in ASP.NET the property returns the
        /// HttpApplication object handling the current request.
        /// </summary>
        public object ApplicationInstance { get { return null; } }
    }
}

namespace System.Web.Security
{
    public static class Membership
    {
        private static readonly char[] punctuations = "!@#$%^&*()_-+=[{]};:>|./?".ToCharArray();

        public static string GeneratePassword(int length, int numberOfNonAlphanumericCharacters)
        {
            if (length < 1 || length > 128 || numberOfNonAlphanumericCharacters < 0 || numberOfNonAlphanumericCharacters > length)
                throw new ArgumentException("The password length or the number of non-alphanumeric characters is incorrect.");
            string password;
            do
            {
                char[] chars = new char[length];
                int count = 0;
                for (int i = 0; i < length; i++)
                {
                    int n = RandomNumberGenerator.GetInt32(62 + punctuations.Length);
                    chars[i] = n < 10 ? (char)('0' + n) : n < 36 ? (char)('A' + n - 10) : n < 62 ? (char)('a' + n - 36) : punctuations[n - 62];
                    if (n >= 62) count++;
                }
                for (; count < numberOfNonAlphanumericCharacters; count++)
                {
                    int k;
                    do { k = RandomNumberGenerator.GetInt32(length); } while (!char.IsLetterOrDigit(chars[k]));
                    chars[k] = punctuations[RandomNumberGenerator.GetInt32(punctuations.Length)];
                }
                password = new string(chars);
            }
            while (password.Contains("&#")); // as ASP.NET: no string that request validation would reject
            return password;
        }
    }
}
