/*
 * Signs in to MigrationWiz with a credential and writes the resulting ticket, wrapped in a
 * PSObject that also carries IncludeSharedProjects and WorkgroupId. Before signing in, it requires
 * IncludeSharedProjects and WorkgroupId to be given together. It also confirms the workgroup
 * exists through a separate BT login and a count query against the endpoint picked by BTUrl.
 * GetNewTicket downgrades a privileged ticket by signing in again as the user itself, unless
 * ElevatePrivilege or an impersonation id is given. The ticket can be stored as the default for
 * MW_ commands, and its settings are saved under its hash.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;
using System.Linq;
using ManagementProxy.ManagementService;
using WelsaDex.Powershell.Helper;
using Ticket = MigrationProxy.WebApi.Ticket;
using ComparisonOperator = ManagementProxy.ManagementService.ComparisonOperator;
using ScalarRetrieveResponse = ManagementProxy.ManagementService.ScalarRetrieveResponse;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "MW_Ticket"), Description("Represents a MigrationWiz ticket.")]
    public class GetMwTicket : MWBaseCmdLet
    {
        // Optional.

        [Parameter(Mandatory = false), Alias("KeepPrivileged")]
        public SwitchParameter ElevatePrivilege = false;

        /// <summary>
        /// Sent as ImpersonateUserId on authentication; Guid.Empty means signing in as the
        /// credential's own user.
        /// </summary>
        [Parameter(Mandatory = false)]
        public Guid ImpersonateId = Guid.Empty;

        [Parameter(Mandatory = false, HelpMessage = "MigrationWiz ticket.")]
        public override Ticket Ticket
        {
            get;
            set;
        }

        // Required.
        [Parameter(Mandatory = true)]
        public PSCredential Credentials
        {
            get;
            set;
        }

        [Parameter(Mandatory = false)]
        public SwitchParameter SetDefault
        {
            get;
            set;
        }

        /// <summary>
        /// The workgroup id
        /// </summary>
        [Parameter(Mandatory = false)]
        public Guid WorkgroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Control tag for showing shared projects in project picker
        /// </summary>
        [Parameter(Mandatory = false)]
        public SwitchParameter IncludeSharedProjects
        {
            get;
            set;
        }

        /// <summary>
        /// Maps the inherited Environment name to a BT endpoint. An empty, whitespace or unknown
        /// name falls back to the "BT" entry, which must exist in the dictionary.
        /// </summary>
        private string BTUrl
        {
            get
            {
                string environmentUrl;
                if (!string.IsNullOrWhiteSpace(Environment) &&
                    Api.EnvironmentConstants.BTEndpointsDictionary.TryGetValue(Environment, out environmentUrl))
                {
                    return environmentUrl;
                }

                return Api.EnvironmentConstants.BTEndpointsDictionary["BT"];
            }
        }

        protected override void InternalProcess()
        {
            if (Credentials == null)
            {
                WriteVerbose("Credentials not specified");
                throw new NullReferenceException("Credentials not specified");
            }

            string username = Credentials.UserName;
            string password = Credentials.GetNetworkCredential().Password;

            if (string.IsNullOrEmpty(username))
            {
                WriteVerbose("User name not specified");
                throw new NullReferenceException("Specify a user name");
            }

            if (string.IsNullOrEmpty(password))
            {
                WriteVerbose("Password not specified");
                throw new NullReferenceException("Specify a password");
            }

            Ticket ticket;

            PSObject psTicket;

            // SharedProject must have a workgroup id
            if (IncludeSharedProjects.IsPresent && Guid.Empty == WorkgroupId)
            {
                // Together with the next check, this makes the two options all-or-nothing: giving
                // both passes, giving neither passes, and giving either one alone throws
                // ArgumentException.
                string message = string.Format("{0} must be specified when {1} is used.", "WorkgroupId", "IncludeSharedProjects");
                WriteVerbose(message);
                throw new ArgumentException(message);
            }

            // if include shared projects is not checked, workgroup id should not be provided
            if (Guid.Empty != WorkgroupId)
            {
                if (!IncludeSharedProjects.IsPresent)
                {
                    string message = string.Format("{0} must be specified when {1} is used.", "IncludeSharedProjects", "WorkgroupId");
                    WriteVerbose(message);
                    throw new ArgumentException(message);
                }
            }

            // check if workgroup id is valid if provided
            if (Guid.Empty != WorkgroupId && !CheckWorkgroupIsValid(WorkgroupId, username, password))
            {
                // Reached when the count query found no workgroup with that id.
                string message = string.Format("Workgroup {0} not found.", WorkgroupId);
                WriteVerbose(message);
                throw new InvalidOperationException(message);
            }
            // Get the ticket
            ticket = GetNewTicket(Credentials, ImpersonateId, ElevatePrivilege);

            if (SetDefault.IsPresent)
            {
                // Stores the bare ticket as the default for commands matching *-MW_*, not the
                // PSObject with the extra note properties.
                CmdletUtils.AddOrModifyDefaultParameterValue(this, "*-MW_*:Ticket", ticket);
            }

            // The note properties attach the shared-project settings to the written object without
            // changing the ticket type. The same settings also go to SaveTicketSettings, keyed by
            // the ticket's Hash.
            psTicket = new PSObject(ticket);
            psTicket.Members.Add(new PSNoteProperty("IncludeSharedProjects", IncludeSharedProjects));
            psTicket.Members.Add(new PSNoteProperty("WorkgroupId", WorkgroupId));
            // save ticket settings
            SaveTicketSettings(ticket.Hash, IncludeSharedProjects, WorkgroupId);
            WriteObject(psTicket);
        }

        private Ticket GetNewTicket(PSCredential credentials, Guid impersonateId, bool elevatePrivilege)
        {
            // GetNetworkCredential returns the SecureString contents as plain text for the
            // request.
            AuthenticateRequest request = new AuthenticateRequest()
            {
                EmailAddress = credentials.UserName,
                Password = credentials.GetNetworkCredential().Password,
                ImpersonateUserId = impersonateId
            };

            AuthenticateResponse response = (AuthenticateResponse)this.ExecuteRequest(request);


            // A downgrade applies only when the ticket is privileged, no impersonation id was
            // requested, and the caller did not ask to keep privileges.
            if (response.Ticket.IsPrivileged && impersonateId == Guid.Empty && !elevatePrivilege)
            {
                // Log in a second time impersonating self, which logs in 
                // as normal user. (downgrade from privileged)

                WriteVerbose("Privileged and impersonating self");
                // The recursive call passes the ticket's own UserId as the impersonation id. Its
                // impersonateId is therefore non-empty, the downgrade condition cannot fire again,
                // and the recursion is one level deep.
                var newTicket = this.GetNewTicket(credentials, response.Ticket.UserId, false);
                // The assert fails the cmdlet if even the self-impersonated ticket comes back
                // privileged.
                Errors.Assert(!newTicket.IsPrivileged);

                return newTicket;
            }

            return response.Ticket;
        }

        private bool CheckWorkgroupIsValid(Guid workgroupId, string username, string password)
        {
            Errors.AssertNotEmptyGuid(workgroupId, "workgroupId");
            Errors.AssertNotNullNorWhiteSpace(username, "username");
            Errors.AssertNotNullNorWhiteSpace(password, "password");

            // login to get valid btTicket
            LoginRequest loginRequest = new LoginRequest()
            {
                EmailAddress = username,
                Password = password,
                ServiceType = ServiceType.MailboxManager
            };
            // The query below is authorized with the ticket from this separate BT login, sent to
            // BTUrl with ServiceType MailboxManager.
            LoginResponse loginResponse = ExecuteRequest(BTUrl, loginRequest) as LoginResponse;
            // The as operator yields null for a response of another type, so these asserts catch
            // both a wrong type and a missing ticket.
            Errors.AssertNotNull(loginResponse, "loginResponse");
            Errors.AssertNotNull(loginResponse.Ticket, "Ticket");

            // send request to check workgroup id
            ScalarRetrieveRequest scalarRetrieveRequest = new ScalarRetrieveRequest()
            {
                Ticket = loginResponse.Ticket,
                    EntityName = "Workgroup",
                    Condition = new Condition()
                    {
                        Filters = new[]
                        {
                            new Filter()
                            {
                                // Filters Workgroup by Id and asks for COUNT(Id), so the scalar is
                                // the number of matching workgroups.
                                PropertyName = "Id",
                                ComparisonOperator = ComparisonOperator.Equals,
                                Value = workgroupId
                            }
                        }
                    },
                    Count = 1,
                    Expressions = new[] { "COUNT(Id)" }
            };

            ScalarRetrieveResponse scalarRetrieveResponse = ExecuteRequest(BTUrl, scalarRetrieveRequest) as ScalarRetrieveResponse;
            Errors.AssertNotNull(scalarRetrieveResponse, "scalarRetrieveResponse");
            // Each ?. yields null when a level is missing, so an empty result returns false below;
            // a count of 1 converts to 1 and returns true.
            object scalarResult = scalarRetrieveResponse.ScalarResults?.FirstOrDefault()?.Values?.FirstOrDefault();

            // check if query successfully fetches one result
            return null != scalarResult && 0 < Convert.ToInt32(scalarResult);
        }
    }
}
