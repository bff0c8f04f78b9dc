/*
 * Builds a new organization member from whichever parameters the caller supplied and submits it to
 * the management service as a single create request. InternalProcess starts from an empty
 * OrganizationMemberDTO and copies across only the parameters that were explicitly bound. It then
 * converts the DTO to its service entity and sends it with the inherited Ticket through
 * ExecuteRequest. The one entity the service returns is wrapped in a fresh DTO and written to the
 * pipeline.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Security.Cryptography;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "BT_OrganizationMember")]
    [Description("Represents an organization member.")]
    public class AddBTOrganizationMember : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Every parameter is optional and most are value types, so an omitted one still holds its
        /// type default (Guid.Empty, false, 0, DateTime.MinValue); InternalProcess looks at
        /// BoundParameters rather than at these values to tell an omitted parameter from a supplied
        /// one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;
        [Parameter(Mandatory = false, HelpMessage = "Inviting system user ID.", DontShow = false)]
        public Guid InvitingSystemUserId;
        [Parameter(Mandatory = false, HelpMessage = "System user roles.", DontShow = false)]
        public SystemUserRoles UserRoles;
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            OrganizationMemberDTO currentOrganizationMember;
            currentOrganizationMember = new OrganizationMemberDTO();

            // BoundParameters holds only the parameters the caller actually passed, so an explicit
            // -IsDeleted:$false or -Version 0 is still copied. An omitted parameter leaves
            // whatever value the newly constructed DTO already has.
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                currentOrganizationMember.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                currentOrganizationMember.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
            {
                currentOrganizationMember.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
            {
                currentOrganizationMember.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                currentOrganizationMember.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(OrganizationId)))
            {
                currentOrganizationMember.OrganizationId = this.OrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SystemUserId)))
            {
                currentOrganizationMember.SystemUserId = this.SystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(InvitingSystemUserId)))
            {
                currentOrganizationMember.InvitingSystemUserId = this.InvitingSystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(UserRoles)))
            {
                currentOrganizationMember.UserRoles = this.UserRoles;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AccessLevel)))
            {
                currentOrganizationMember.AccessLevel = this.AccessLevel;
            }

            // The new member is sent as a one-element Entities array; the direct cast throws
            // InvalidCastException if CreateInternalObject returns anything other than an
            // OrganizationMember, before any request is made.
            CreateRequest request =
                new CreateRequest()
                {
                    Ticket = this.Ticket,
                    Entities = new Entity[] { (OrganizationMember)currentOrganizationMember.CreateInternalObject() },
                };

            // Single throws unless the response holds exactly one entity, so a reply with zero or
            // several entities ends the cmdlet with an exception instead of writing output.
            OrganizationMember returnedEntity = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as OrganizationMember;
            // Passing true asks PowerShell to enumerate the argument; for this single DTO that
            // writes exactly one object.
            this.WriteObject(new OrganizationMemberDTO(returnedEntity), true);
        }
    }
}
