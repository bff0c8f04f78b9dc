/*
 * Reads the Gmail auto-forwarding setting of one mailbox and writes it to the pipeline. It signs
 * in with a service-account credential for that address, calls the Gmail settings API, and turns
 * Google API or GData errors into InvalidOperationException.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Globalization;

using MigrationProxy.WebApi;

using Google.Apis.Gmail.v1;
using Google.GData.Apps;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MigrationWizGoogleEmailForward"), Description("Represents an MigrationWiz Google Email forwarding process.")]
    public class GetMigrationWizGoogleEmailForward : BaseGoogleCmdLet
    {
        // Required.

        [Parameter(Mandatory = true, Position = 1)]
        public string EmailAddress;

        private const string scopeAction = "forwarding";

        protected override void InternalProcess()
        {
            string[] emailAddressParts;

            // validate EmailMAddress
            emailAddressParts = EmailAddress.Split('@');
            if (2 != emailAddressParts.Length)
            {
                WriteVerbose("Email address specified is invalid");
                throw new ArgumentException("Email address specified is invalid");
            }

            try
            {
                // The service account acts as the mailbox owner, so no interactive sign-in happens
                // here.
                var serviceAccountCredentials = this.GetServiceAccountCredentials(EmailAddress);
                BaseClientService.Initializer initializer = new BaseClientService.Initializer();
                initializer.HttpClientInitializer = serviceAccountCredentials;
                initializer.ApplicationName = ApplicationName;

                var service = new GmailService(initializer);

                // The Gmail API accepts the address itself as the user id.
                UsersResource.SettingsResource.GetAutoForwardingRequest request = service.Users.Settings.GetAutoForwarding(EmailAddress);

                var result = request.Execute();

                this.WriteVerbose(string.Format(CultureInfo.InvariantCulture, "Forwarding to: {0}", result.EmailAddress));

                // Enumerate is requested, but the result is a single AutoForwarding object, so it
                // is written as one item.
                this.WriteObject(result, true);
            }
            catch (AppsException e)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0} ({1})", e.Reason, e.ErrorCode));
            }
            catch (Google.GoogleApiException e)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0} ({1})", e.Message, e.HttpStatusCode));
            }
        }
    }
}
