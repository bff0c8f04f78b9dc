namespace WelsaDex.Configuration
{
    public static class IdentityManager
    {
        /// <summary>
        /// E-mail address of the signed-in user's directory account, or null when the host has none (as here: no
        /// directory service is reachable), in which case the EMAILADDRESS environment variable is used.
        /// </summary>
        public static string GetLoggedInUserEmailAddress()
        {
            return null;
        }
    }
}
