/*
 * Deletes the Google OAuth tokens cached for the current WelsaDex user by clearing the file data
 * store that GetUserCredentials fills, so the next user-credential call must authorize again.
 * Errors are rethrown as InvalidOperationException.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MigrationWizGoogleOAuth2AccessToken"), Description("Represents an MigrationWiz Google OAuth2 access token.")]
    public class RemoveMigrationWizGoogleOAuth2AccessToken : BaseGoogleCmdLet
    {
        protected override void InternalProcess()
        {
            try
            {
                this.WriteVerbose("Revoking access for current user.");
                // Wait wraps any failure of ClearAsync in AggregateException, which the general
                // catch below reports with the aggregate's message.
                this.GetGoogleOAuthDataStore().ClearAsync().Wait();
                this.WriteVerbose("Access revoked.");
            }
            catch (Google.GoogleApiException e)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0} ({1})", e.Message, e.HttpStatusCode));
            }
            catch(Exception e)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0}", e.Message));
            }
        }
    }
}
