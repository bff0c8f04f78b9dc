/*
 * Three cmdlets. The first validates an address and sends a forwarding request through the shared
 * request pipeline, then interprets the reply. The second changes a user's password and login flag
 * directly through the Google Directory API, using credentials from the base cmdlet. The third
 * needs no remote call: it looks up which connector types fit the runtime type of a supplied
 * configuration object. Results reach the pipeline through WriteObject; failures surface as thrown
 * exceptions.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using WelsaDex.Migration.Clients.Google;
    using Google.Apis.Admin.Directory.directory_v1;
    using Google.Apis.Admin.Directory.directory_v1.Data;
    using Google.Apis.Auth.OAuth2;
    using Google.Apis.Http;
    using Google.Apis.Requests;
    using Google.Apis.Services;
    using MigrationProxy.WebApi;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Set, "MigrationWizGoogleEmailForward")]
    [Description("Represents an MigrationWiz Google Email forwarding process.")]
    public class SetMigrationWizGoogleEmailForward : MWBaseCmdLet
    {
        [Parameter(Position = 1, Mandatory = true)]
        public string EmailAddress;

        [Parameter(Position = 2, Mandatory = true)]
        public bool Enable;

        [Parameter(Position = 3, Mandatory = false)]
        public string ForwardTo;

        [Parameter(Position = 4, Mandatory = true)]
        public MigrationProxy.WebApi.GoogleEmailForwardAction Action;

        #region Parameters List

        [Parameter(Mandatory = false, HelpMessage = "Timeout for Google authentication, in seconds.")]
        public int? AuthenticationTimeout { get; set; }

        #endregion

        protected override void InternalProcess()
        {
            // Only checks that an '@' appears somewhere, so "a@b@c" passes here, while the
            // password cmdlet below requires exactly one.
            if (!EmailAddress.Contains("@"))
            {
                WriteVerbose("Email address specified is invalid");
                throw new ArgumentException("Email address specified is invalid");
            }

            // Send request.            
            var request = new SetMigrationWizGoogleEmailForwardRequest()
            {
                Ticket = this.Ticket,
                Action = this.Action,
                AuthenticationTimeout = this.AuthenticationTimeout,
                EmailAddress = this.EmailAddress,
                Enable = this.Enable,
                ForwardTo = this.ForwardTo
            };

            // The 'as' cast yields null if the reply is of another type, which the assertion below
            // then turns into a failure.
            var response = this.ExecuteRequest(request) as SetMigrationWizGoogleEmailForwardResponse;
            Errors.AssertNotNull(response, "response");

            // A forwarding result wins: it is written and the method returns without looking at
            // ProcessingError.
            if (Utils.IsNotNull(response.AutoForwarding))
            {
                WriteVerbose(string.Format(CultureInfo.InvariantCulture, "Forwarding to: {0}", response.AutoForwarding.EmailAddress));
                WriteObject(response, true);
                return;
            }

            // With neither a forwarding result nor an error the cmdlet ends silently, writing
            // nothing.
            if (Utils.IsNull(response.ProcessingError))
                return;

            WriteVerbose(response.ProcessingError.Message);
            throw new Exception(response.ProcessingError.Message);
        }
    }

    [Cmdlet(VerbsCommon.Set, "MigrationWizGoogleUserPassword")]
    [Description("Represents the password of an MigrationWiz Google user.")]
    public class SetMigrationWizGoogleUserPassword : BaseGoogleCmdLet
    {
        [Parameter(Position = 1, Mandatory = true)]
        public string EmailAddress;

        [Parameter(Position = 2, Mandatory = false)]
        public string NewPassword;

        [Parameter(Position = 3, Mandatory = false)]
        public bool ForceChangePassword;

        protected override void InternalProcess()
        {
            // Requires exactly one '@': "ab" splits into 1 part and "a@b@c" into 3, and both are
            // rejected.
            var emailAddressSplit = EmailAddress.Split('@');
            if (emailAddressSplit.Length != 2)
            {
                WriteVerbose("Email address specified is invalid");
                throw new ArgumentException("Email address specified is invalid");
            }

            var domain = emailAddressSplit[1];

            try {
                UserCredential credentials = this.GetUserCredentials();

                // Create the service
                DirectoryService service = new DirectoryService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credentials,
                    ApplicationName = ApplicationName,
                });

                // Fetches the full user record first, so the update below sends back every field
                // unchanged except the two set here.
                Google.Apis.Admin.Directory.directory_v1.Data.User user = service.Users.Get(EmailAddress).Execute();

                // A bool defaults to false when the parameter is omitted, so each run clears the
                // flag unless it is passed as true.
                user.ChangePasswordAtNextLogin = ForceChangePassword;
                // A null or empty NewPassword leaves the password field as fetched, allowing the
                // login flag to be changed on its own.
                if (!string.IsNullOrEmpty(NewPassword))
                {
                    user.Password = NewPassword;
                }

                service.Users.Update(user, EmailAddress).Execute();
                WriteObject(user, true);
            } catch (Google.GData.Apps.AppsException error)
            {
                // Only this exception type is converted into an InvalidOperationException carrying
                // its reason and code; any other exception propagates unchanged.
                throw new System.InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0} ({1})", error.Reason, error.ErrorCode));
            }
        }
    }
    [Cmdlet(VerbsCommon.New, "MW_MailboxConnectorTypes")]
    [Description("Represents a maiblox connector type.")]
    public class NewMwMailboxConnectorTypes : MWBaseCmdLet
    {
        [Parameter(Mandatory = false, HelpMessage = "MigrationWiz ticket.")]
        public override Ticket Ticket { get; set; }
        [Parameter(Mandatory = true)]
        public Configuration Configuration { get; set; }
        protected override void InternalProcess()
        {
            // Keys are exact runtime types: GetType() matches only the listed class itself, so a
            // subclass of, say, HostConfiguration finds no entry and takes the error branch.
            var ConfigurationToMailboxConnectorTypesMap = new Dictionary<Type, MailboxConnectorTypes[]>()
            {
                { typeof(ExchangeConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeExchangeAutodiscover, MailboxConnectorTypes.ExchangeOnlineAutodiscover, MailboxConnectorTypes.MailboxConnectorTypeExchangeManual } },
                { typeof(GoogleMailboxConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeGmail } },
                { typeof(GroupWiseConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeNovellGroupWise } },
                { typeof(HostConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeIMAP, MailboxConnectorTypes.MailboxConnectorTypeLotusNotes } },
                { typeof(ExtractorConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypePST } },
                { typeof(ZimbraConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeZimbra } },
                { typeof(GoogleDriveConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeGoogleDrive } },
                { typeof(OneDriveProConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeOneDrivePro } },
                { typeof(AzureConfiguration), new[] { MailboxConnectorTypes.MailboxConnectorTypeAzure, MailboxConnectorTypes.MailboxConnectorTypeAzureSecure } },
            };

            if (!ConfigurationToMailboxConnectorTypesMap.ContainsKey(this.Configuration.GetType()))
            {
                // The configuration's ToString() output is embedded in the message to identify the
                // unmatched object.
                throw new Exception("Configuration: " + this.Configuration + " does not have a corresponding type.");
            }
            else
            {
                // Passing true enumerates the array, so a HostConfiguration emits two separate
                // objects, IMAP and Lotus Notes, rather than one array.
                WriteObject(ConfigurationToMailboxConnectorTypesMap[this.Configuration.GetType()], true);
            }
        }
    }
}
