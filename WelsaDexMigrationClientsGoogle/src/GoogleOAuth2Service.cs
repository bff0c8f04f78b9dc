using WelsaDex.Configuration;
using Google.Apis.Auth.OAuth2;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace WelsaDex.Migration.Clients.Google
{
    /// <summary>
    /// Builds per-user delegated credentials from one service account and certificate.
    /// </summary>
    public class GoogleOAuth2Service
    {
        /// <summary>
        /// The google oauth2 account email address.
        /// </summary>
        public static readonly string GOOGLE_OAUTH2_SERVICE_ACCOUNT_EMAIL_ADDRESS = ConfigurationManager.ReadOrDefault<string>("GoogleOauth2AccountEmailAddress").Value;

        /// <summary>
        /// Gets the basic gmail sharing scopes for sharing per user agreement (PUA).
        /// </summary>
        public static readonly String[] GMAIL_API_BASIC_SHARING_SCOPES = { @"https://www.googleapis.com/auth/gmail.settings.sharing", @"https://www.googleapis.com/auth/gmail.settings.basic" };

        /// <summary>
        /// Gets a Google OAuth service account credentials.
        /// </summary>
        /// <param name="userEmailAddress">The email address of Google user to get service account credentials.</param>
        /// <param name="googleOauth2ServiceAccountCertificate">The Google OAuth certificate.</param>
        /// <param name="authenticationTimeout">The Google authentication timeout (default to 300 seconds).</param>
        /// <returns>Returns a Google OAuth service account credentials for the Google user.</returns>
        public ServiceAccountCredential GetServiceAccountCredentials(string userEmailAddress, X509Certificate2 googleOauth2ServiceAccountCertificate, int? authenticationTimeout)
        {
            Errors.AssertNotNullNorWhiteSpace(userEmailAddress, @"userEmailAddress");
            // Zero is accepted, and it makes each wait succeed only if the token task has already
            // completed.
            Errors.Assert((authenticationTimeout == null || authenticationTimeout >= 0), @"authenticationTimeout");

            //Google authentication is slow, so we must increase the proxy timeout.  We saw failures in the past with 120, so we'll use 5 mins
            if (authenticationTimeout == null)
            {
                // Five minutes gives 300 seconds.
                authenticationTimeout = (int)TimeSpan.FromMinutes(5).TotalSeconds;
            }

            // User makes the credential act on behalf of that mailbox, limited to the two sharing
            // scopes.
            ServiceAccountCredential serviceAccountCredentials = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(GoogleOAuth2Service.GOOGLE_OAUTH2_SERVICE_ACCOUNT_EMAIL_ADDRESS)
            {
                Scopes = GoogleOAuth2Service.GMAIL_API_BASIC_SHARING_SCOPES,
                User = userEmailAddress,
            }.FromCertificate(googleOauth2ServiceAccountCertificate));

            // Wait returns false when the timeout passes first and throws an AggregateException if
            // token retrieval faults, so callers see either a TimeoutException or the wrapped
            // failure. The request is not cancelled on timeout.
            if (!serviceAccountCredentials.GetAccessTokenForRequestAsync().Wait(TimeSpan.FromSeconds(authenticationTimeout.Value))) throw new TimeoutException(@"Google authentication was not completed in time.");
            Errors.AssertNotNull(serviceAccountCredentials, $@"{nameof(serviceAccountCredentials)} cannot be null for Google authentication result.");
            Errors.AssertNotNull(serviceAccountCredentials.Token, $@"{nameof(serviceAccountCredentials.Token)} cannot be null for Google authentication result.");

            // A token fetched within the wait can still count as expired against the credential's
            // clock, so it is requested once more under the same timeout before being returned.
            if (serviceAccountCredentials.Token.IsExpired(serviceAccountCredentials.Clock))
            {
                // The refresh gets its own full timeout, so the total wait can reach twice the
                // given value.
                Task<Boolean> refreshTokenTask = serviceAccountCredentials.RequestAccessTokenAsync(CancellationToken.None);
                if (!refreshTokenTask.Wait(TimeSpan.FromSeconds(authenticationTimeout.Value))) throw new TimeoutException("Refreshing Google access token was not completed in time.");
                if (!refreshTokenTask.Result) throw refreshTokenTask.Exception;
            }

            return serviceAccountCredentials;
        }
    }
}
