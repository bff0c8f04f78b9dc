/*
 * Base for Google cmdlets that loads the embedded OAuth client secrets and a service-account
 * certificate at construction, then hands out two kinds of Google credentials.
 * GetServiceAccountCredentials signs in on behalf of a given mailbox through the certificate.
 * GetUserCredentials runs the interactive OAuth flow and caches tokens in the per-user file store
 * from GetGoogleOAuthDataStore. BuildGoogleOAuth2Parameters turns such user credentials into GData
 * OAuth2 parameters for the email-settings feed. Every blocking wait on Google is bounded by
 * AuthenticationTimeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

using WelsaDex.Migration.Clients.Google;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using Google.Apis.Admin.Directory.directory_v1;
using Google.GData.Client;

using MigrationProxy.WebApi;

using Newtonsoft.Json;
using System.Text;
using WelsaDex.Powershell.Resources;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// MigrationWiz base command for Google commands
    /// </summary>
    public abstract class BaseGoogleCmdLet : MWBaseCmdLet
    {
        /// <summary>
        /// The directory of the oauth app data store.
        /// </summary>
        private const string GOOGLE_OAUTH_DATASTORAGE_PATH = "WelsaDex\\GoogleOAuth_DataStore_{0}";

        /// <summary>
        /// Bounds each blocking wait on Google sign-in and token refresh, and is also passed to the
        /// service-account call; the constructor sets it to 300 seconds by default.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Timeout for Google authentication, in seconds.")]
        public int AuthenticationTimeout
        {
            get; set;
        }

        /// <summary>
        /// The client secrets for the oauth application.
        /// </summary>
        private InstalledGoogleClientSecrets installedClientSecrets;

        /// <summary>
        /// Application name
        /// </summary>
        internal readonly string ApplicationName = "PowerShell";

        /// <summary>
        /// Directory readonly scopes
        /// </summary>
        public static readonly string[] DIRECTORY_READONLY_SCOPES = {
            DirectoryService.Scope.AdminDirectoryUserReadonly
            };

        /// <summary>
        /// Directory global scopes
        /// </summary>
        public static readonly string[] DIRECTORY_GLOBAL_SCOPES = {
            DirectoryService.Scope.AdminDirectoryUser
            };

        /// <summary>
        /// Google mail settings scopes
        /// </summary>
        public static readonly string[] GOOGLE_MAIL_SETTINGS_GLOBAL_SCOPES = {
            "https://apps-apis.google.com/a/feeds/emailsettings/2.0/"
            };

        /// <summary>
        /// Loaded once per cmdlet instance from the p12 file beside the assembly, and used only for
        /// service-account credentials.
        /// </summary>
        private readonly X509Certificate2 googleOauth2ServiceAccountCertificate;
        private readonly GoogleOAuth2Service authService;
        /// <summary>
        /// The installed-app client id and secret as parsed by the Google library; passed to the
        /// interactive authorization flow.
        /// </summary>
        private readonly ClientSecrets clientSecrets;
        /// <summary>
        /// Created lazily by GetGoogleOAuthDataStore, then reused for the lifetime of this cmdlet
        /// instance.
        /// </summary>
        private IDataStore googleOAuthDataStore;

        public InstalledGoogleClientSecrets InstalledClientSecrets
        {
            get
            {
                return this.installedClientSecrets;
            }
        }

        /// <summary>
        /// Mirrors the JSON object under the "installed" key of the embedded client secrets, so
        /// that fields the Google library's ClientSecrets does not carry, such as the approval
        /// prompt and redirect URIs, can be read.
        /// </summary>
        public class InstalledGoogleClientSecrets
        {
            [JsonProperty("client_id")]
            public string ClientId { get; set; }

            [JsonProperty("client_secret")]
            public string ClientSecret { get; set; }

            [JsonProperty("auth_uri")]
            public string AuthURI { get; set; }

            [JsonProperty("token_uri")]
            public string TokenURI { get; set; }

            [JsonProperty("auth_provider_x509_cert_url")]
            public string AuthProviderX509CertURI { get; set; }

            [JsonProperty("approval_prompt")]
            public string ApprovalPrompt { get; set; }

            [JsonProperty("client_email")]
            public string ClientEmail { get; set; }

            [JsonProperty("redirect_uris")]
            public List<string> RedirectUris { get; set; }
        }

        public BaseGoogleCmdLet()
        {
            // Set here because PowerShell binds parameters after construction, so a value given on
            // the command line still overrides this default of 5 minutes, that is 300 seconds.
            this.AuthenticationTimeout = (int)TimeSpan.FromMinutes(5).TotalSeconds;

            // Load client secrets
            using (var stream = new MemoryStream(ClientSecret.googleClientSecrets.AsBytes()))
            {
                // GoogleClientSecrets.Load reads the stream to its end. The next line still sees
                // the full JSON because MemoryStream.ToArray copies the whole buffer, whatever the
                // stream position.
                clientSecrets = GoogleClientSecrets.Load(stream).Secrets;
                var jsonSecrets = JsonConvert.DeserializeObject<Dictionary<string, InstalledGoogleClientSecrets>>(Encoding.ASCII.GetString(stream.ToArray()));
                // If the secrets JSON has no "installed" entry, this indexer throws
                // KeyNotFoundException and the cmdlet cannot be constructed.
                this.installedClientSecrets = jsonSecrets["installed"];
            }

            // CodeBase is a URI, so it is turned into a local file path to find the directory the
            // assembly was loaded from.
            var executionPath = new Uri(Assembly.GetAssembly(this.GetType()).CodeBase).LocalPath;
            var filename = Path.Combine(Path.GetDirectoryName(executionPath), "GoogleOAuth2Certificate.p12");
            // MachineKeySet puts the private key in the machine key store rather than the user
            // profile, and PersistKeySet keeps it there after the certificate object is released.
            // A missing file or a wrong password throws here and fails construction.
            googleOauth2ServiceAccountCertificate = new X509Certificate2(filename, "notasecret",
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            this.authService = new GoogleOAuth2Service();
        }

        /// <summary>
        /// Gets server service account credentials for an email address
        /// </summary>
        /// <param name="userEmailAddress"></param>
        /// <returns></returns>
        public ServiceAccountCredential GetServiceAccountCredentials(string userEmailAddress)
        {
            // An empty or whitespace address is rejected before any call to Google.
            Errors.AssertNotNullNorWhiteSpace(userEmailAddress, "userEmailAddress");

            return this.authService.GetServiceAccountCredentials(userEmailAddress, this.googleOauth2ServiceAccountCertificate, this.AuthenticationTimeout);
        }

        /// <summary>
        /// Gets user credentials.
        /// </summary>
        /// <returns></returns>
        public UserCredential GetUserCredentials()
        {
            // Union drops duplicate scope strings, so consent is requested once each for read-only
            // and full directory user access, email settings and the Gmail sharing scopes.
            string[] scopes = DIRECTORY_READONLY_SCOPES.Union(DIRECTORY_GLOBAL_SCOPES).Union(GOOGLE_MAIL_SETTINGS_GLOBAL_SCOPES).Union(GoogleOAuth2Service.GMAIL_API_BASIC_SHARING_SCOPES).ToArray();

            // Get the user credentials
            Task<UserCredential> getCredential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                clientSecrets,
                scopes,
                Ticket.UserId.ToString(),
                CancellationToken.None,
                GetGoogleOAuthDataStore());
            // The authorization key is the WelsaDex ticket's user id, so tokens cached in the data
            // store for that user are reused and the browser prompt appears only when none are
            // stored. Wait returns false after the timeout, and throws AggregateException if the
            // flow itself failed.
            if (!getCredential.Wait(TimeSpan.FromSeconds(this.AuthenticationTimeout)))
            {
                throw new TimeoutException("Google authentication was not completed in time.");
            }

            UserCredential credentials = getCredential.Result;

            Errors.AssertNotNull(credentials, string.Format("{0} cannot be null for Google authentication result.", "credential"));
            Errors.AssertNotNull(credentials.Token, string.Format("{0} cannot be null for Google authentication result.", "Token"));
            // A cached token may be stale. Expiry is judged by the flow's clock, and the refresh
            // is bounded by the same timeout.
            if (credentials.Token.IsExpired(credentials.Flow.Clock))
            {
                Task<bool> refreshToken = credentials.RefreshTokenAsync(CancellationToken.None);
                if (!refreshToken.Wait(TimeSpan.FromSeconds(this.AuthenticationTimeout)))
                {
                    throw new TimeoutException("Refreshing Google access token was not completed in time.");
                }
                if (!refreshToken.Result)
                {
                    throw refreshToken.Exception;
                }
            }
            return credentials;
        }

        /// <summary>
        /// Builds the OAuth2 parameters needed for the Google PowerShell commands
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="domain"></param>
        /// <param name="user"></param>
        /// <param name="scopeAction"></param>
        /// <returns></returns>
        protected OAuth2Parameters BuildGoogleOAuth2Parameters(Google.Apis.Auth.OAuth2.UserCredential credentials, string domain, string user, string scopeAction)
        {
            Errors.AssertNotNull(credentials);
            Errors.AssertNotNullNorEmpty(domain);
            Errors.AssertNotNullNorEmpty(user);
            Errors.AssertNotNullNorEmpty(scopeAction);

            var parameters = new OAuth2Parameters();
            // The refresh token is carried along with AccessType "offline", the OAuth setting
            // under which Google issues refresh tokens.
            parameters.AccessToken = credentials.Token.AccessToken;
            parameters.RefreshToken = credentials.Token.RefreshToken;
            parameters.ClientId = this.InstalledClientSecrets.ClientId;
            parameters.ClientSecret = this.InstalledClientSecrets.ClientSecret;
            parameters.ApprovalPrompt = this.InstalledClientSecrets.ApprovalPrompt;
            parameters.AccessType = "offline";
            parameters.ResponseType = "code";
            // Picks the first redirect URI that does not contain "localhost" according to
            // CaseInsensitiveContains; the result is null when every listed URI does.
            parameters.RedirectUri = this.InstalledClientSecrets.RedirectUris.Where(p => !p.CaseInsensitiveContains("localhost")).FirstOrDefault();
            parameters.Scope = GOOGLE_MAIL_SETTINGS_GLOBAL_SCOPES[0] + domain + "/" + user + "/" + scopeAction;
            return parameters;
        }

        /// <summary>
        /// Gets the Google data store for the oauth2 system
        /// </summary>
        /// <returns></returns>
        protected IDataStore GetGoogleOAuthDataStore()
        {
            if (Utils.IsNull(this.googleOAuthDataStore))
            {
                // With fullPath false, the Google FileDataStore resolves the folder under the
                // user's application data directory. The folder name embeds the ticket's user id,
                // so each WelsaDex user gets a separate token cache, which GetUserCredentials
                // fills and RemoveMigrationWizGoogleOAuth2AccessToken clears.
                this.googleOAuthDataStore = new FileDataStore(Utils.Format(GOOGLE_OAUTH_DATASTORAGE_PATH, this.Ticket.UserId), fullPath: false);
            }

            return this.googleOAuthDataStore;
        }
    }
}
