/*
 * Lists every user of a Google Workspace domain through the Admin Directory API, using interactive
 * user credentials from the base class and collecting all pages before writing them. Google API
 * errors surface as InvalidOperationException with the message and HTTP status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Services;
using System.Globalization;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MigrationWizGoogleUserAccounts"), Description("Represents MigrationWiz Google user accounts.")]
    public class GetMigrationWizGoogleUserAccounts : BaseGoogleCmdLet
    {
        // Required.
        [Parameter(Mandatory = true, Position = 1)]
        public string DomainName;

        protected override void InternalProcess()
        {
            try
            {
                UserCredential credential = this.GetUserCredentials(); 

                BaseClientService.Initializer initializer = new BaseClientService.Initializer();
                initializer.HttpClientInitializer = credential;
                initializer.ApplicationName = ApplicationName;


                DirectoryService service = new DirectoryService(initializer);

                UsersResource.ListRequest request = service.Users.List();
                request.Domain = DomainName;
                // 500 is the largest page size the Directory users list accepts, which keeps the
                // number of round trips low.
                request.MaxResults = 500;

                var users = new List<User>();
                // Each pass sends the current PageToken. The loop ends when Google returns no next
                // token or when HasData reports a page with no users.
                do
                {
                    Users results = request.Execute();
                    if (!results.UsersValue.HasData())
                    {
                        break;
                    }

                    users.AddRange(results.UsersValue);
                    request.PageToken = results.NextPageToken;
                } while (null != request.PageToken);


                // Users are written one by one only after all pages are fetched, so nothing
                // appears until the last page arrives.
                this.WriteObject(users, true);
            }
            catch (Google.GoogleApiException e)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Google command failed with the error {0} ({1})", e.Message, e.HttpStatusCode));
            }
        }
    }
}
