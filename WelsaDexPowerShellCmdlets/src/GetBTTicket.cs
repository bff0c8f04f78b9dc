/*
 * Produces a WelsaDex ticket, either by logging in with a credential or by reusing or rebinding an
 * existing ticket to an organization or workgroup. BeginProcessing requires exactly one of
 * Credentials and Ticket. InternalProcess then picks the path, can store the result as the default
 * Ticket for BT_ commands, and clears the privileged flag unless ElevatePrivilege is given. The
 * four named parameter sets pair Ticket or Credentials with either an explicit endpoint URL or a
 * named environment.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Linq;

using ManagementProxy.ManagementService;
using WelsaDex.Powershell.Helper;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "BT_Ticket"), CmdletBinding(DefaultParameterSetName = "Credentials"), Description("Represents a WelsaDex security ticket, validating the authentication of your WelsaDex account. " +
        "\r\nA ticket is always scoped to a WelsaDex account and can also be scoped to a ticket organization. " +
        "\r\nA ticket organization is associated with either a workgroup or a customer. " +
        "\r\nA ticket associated with a workgroup will only have access to the customers, end users, services, teams and information belonging to the workgroup while a ticket associated with a customer will only have access to the end users, services and information related to the customer. " +
        "\r\nA ticket without organization id has access to all the workgroups associated with the WelsaDex account.")]
    public partial class GetBTTicket : BTBaseCmdLet
    {
        /// <summary>
        /// Declared without a parameter set, so it is available in all of them; Guid.Empty means
        /// the id was not given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization id.")]
        public Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Workgroup id.")]
        public Guid WorkgroupId;

        /// <summary>
        /// Offered only with credentials, since it goes into the login request; defaults to
        /// MailboxManager.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Service type.", ParameterSetName = "Credential with Url")]
        [Parameter(Mandatory = false, HelpMessage = "Service type.", ParameterSetName = "Credential with Environment")]
        public ServiceType ServiceType { get; set; } = ServiceType.MailboxManager;

        [Parameter(Mandatory = false, HelpMessage = "Impersonate id.", ParameterSetName = "Credential with Url")]
        [Parameter(Mandatory = false, HelpMessage = "Impersonate id.", ParameterSetName = "Credential with Environment")]
        public Guid ImpersonateId;

        /// <summary>
        /// Mandatory in both ticket sets, which is what separates them from the credential sets.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex ticket.", ParameterSetName = "Ticket with Url"), Parameter(Mandatory = true, HelpMessage = "WelsaDex ticket.", ParameterSetName = "Ticket with Environment")]
        public override Ticket Ticket { get; set; }

        [Parameter(Mandatory = true, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Ticket with Url"), Parameter(Mandatory = true, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Credential with Url")]
        public override string EndpointUrl
        {
            get;
            set;
        }

        /// <summary>
        /// ValidateSet rejects any name outside the listed environments before the cmdlet runs.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Specifies the environment to use.", ParameterSetName = "Ticket with Environment"), Parameter(Mandatory = false, HelpMessage = "Specifies the environment to use.", ParameterSetName = "Credential with Environment")]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public override string Environment
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, HelpMessage = "Credentials.", ParameterSetName = "Credential with Url"), Parameter(Mandatory = true, HelpMessage = "Credentials.", ParameterSetName = "Credential with Environment")]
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
        /// The alias lets scripts use KeepPrivileged for the same switch.
        /// </summary>
        [Parameter(Mandatory = false), Alias("KeepPrivileged")]
        public SwitchParameter ElevatePrivilege
        {
            get;
            set;
        }

        protected override void BeginProcessing()
        {
            // The exclusive-or is true only when exactly one of the two is null, so giving both or
            // neither fails before InternalProcess runs.
            Errors.Assert(Utils.IsNull(Credentials) ^ Utils.IsNull(Ticket), "You have to input either a credential or a valid SendBus ticket.");
        }

        protected override void InternalProcess()
        {
            // The ticket comes from one of three paths: a fresh login when Credentials are set,
            // the supplied ticket unchanged when neither OrganizationId nor WorkgroupId is given,
            // and otherwise a rebind of the supplied ticket.
            Ticket newticket;

            // Create a ticket from a user name and password credentials objects.
            if (!Utils.IsNull(Credentials))
            {
                newticket = this.GetNewTicket();
            }
            else if(OrganizationId == Guid.Empty && WorkgroupId == Guid.Empty)
            {
                newticket = this.Ticket;
            }
            else 
            {
                newticket = this.BindTicket();
            }

            // Save the ticket in a default parameter value.
            if (SetDefault.IsPresent)
            {
                // In PowerShell's default-parameter form, the key *-BT_*:Ticket targets the Ticket
                // parameter of every command matching *-BT_*. This runs before the privileged flag
                // is cleared below.
                CmdletUtils.AddOrModifyDefaultParameterValue(this, "*-BT_*:Ticket", newticket);
            }

            if (!ElevatePrivilege)
            {
                // Without the switch, the written ticket is marked not privileged, including on
                // the path that returns the supplied ticket object itself.
                newticket.IsPrivileged = false;
            }

            WriteObject(newticket);
        }

        Ticket GetNewTicket()
        {
            Errors.AssertNotNull(Credentials);
            Errors.AssertNotNullNorWhiteSpace(Credentials.UserName);
            // GetNetworkCredential exposes the SecureString contents as plain text, which is the
            // form the login request takes.
            Errors.AssertNotNullNorWhiteSpace(Credentials.GetNetworkCredential().Password);

            LoginRequest request = new LoginRequest()
            {
                EmailAddress = Credentials.UserName,
                Password = Credentials.GetNetworkCredential().Password,
                ServiceType = ServiceType,
                OrganizationId = OrganizationId,
                WorkgroupId = WorkgroupId
            };
            // ImpersonateSystemUserId is set only for a non-empty id; otherwise the request keeps
            // its default.
            if (Guid.Empty != ImpersonateId)
            {
                request.ImpersonateSystemUserId = ImpersonateId;
            }

            // The cast throws InvalidCastException if the service answers with another response
            // type.
            LoginResponse response = (LoginResponse)this.ExecuteRequest(request);

            return response.Ticket;
        }

        /// <summary>
        /// Rebinds the supplied ticket to the organization and workgroup ids; a workgroup id asks
        /// for a workgroup-scoped ticket.
        /// </summary>
        Ticket BindTicket()
        {
            // For example, an OrganizationId alone gives BindToWorkgroup false, while any
            // non-empty WorkgroupId makes it true whether or not OrganizationId is set.
            BindOrganizationRequest request = new BindOrganizationRequest()
            {
                Ticket = this.Ticket,
                OrganizationId = OrganizationId,
                WorkgroupId = WorkgroupId,
                BindToWorkgroup = Guid.Empty != WorkgroupId
            };

            return ((BindOrganizationResponse)this.ExecuteRequest(request)).Ticket;
        }
    }
}
