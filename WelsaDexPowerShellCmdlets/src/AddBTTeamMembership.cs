using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Creates one team membership between a system user and a team, and writes back the record the
    /// service created.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_TeamMembership")]
    [Description("Represents a membership between an MSPC teamMembership and a system user.")]
    public class AddBTTeamMembership : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        /// <summary>
        /// ID of the member system user.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "ID of the member system user.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// Organization ID of the workgroup of the team.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of the team.", DontShow = false)]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// ID of the team.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "ID of the team.", DontShow = false)]
        public Guid TeamId;

        /// <summary>
        /// Roles of the member system user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Roles of the member system user.", DontShow = false)]
        public SystemUserRoles Roles;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #region BaseCmdLet Method Overrides

        /// <summary>
        /// Processes the commandlet. This method calls one or more service requests based on
        /// the cmdlet's parameters.
        /// </summary>
        protected override void InternalProcess()
        {
            // Create a TeamMembership
            TeamMembershipDTO teamMembershipDTO = new TeamMembershipDTO();
            // Only parameters the caller supplied are copied. This keeps unset Guid, DateTime,
            // Int32 and enum fields at the DTO's own defaults instead of the parameters' default
            // values.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                teamMembershipDTO.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                teamMembershipDTO.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                teamMembershipDTO.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                teamMembershipDTO.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                teamMembershipDTO.Version = this.Version;
            }
            // SystemUserId and TeamId are mandatory, so these two checks always pass. They follow
            // the same pattern as the optional fields.
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                teamMembershipDTO.SystemUserId = this.SystemUserId;
            }
            // WorkgroupOrganizationId is optional. If it is left out, the DTO's own value is sent
            // to the service.
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                teamMembershipDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("TeamId"))
            {
                teamMembershipDTO.TeamId = this.TeamId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Roles"))
            {
                teamMembershipDTO.Roles = this.Roles;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                // After this point, the single DTO is sent in a create request. Single() on the
                // response throws unless the service returns exactly one entity, and the `as` cast
                // yields null if that entity is not a TeamMembership.
                teamMembershipDTO.AccessLevel = this.AccessLevel;
            }

            // Create our service request
            CreateRequest request = new CreateRequest 
            { 
                Ticket = Ticket, 
                Entities = new Entity[] { (TeamMembership)teamMembershipDTO.CreateInternalObject() }
            };

            // Execute the service request
            TeamMembership teamMembershipResponse = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as TeamMembership;

            // Since we are returning a DTO, we will need to convert the SDK object to the DTO
            WriteObject(new TeamMembershipDTO(teamMembershipResponse), true);
        }
        #endregion
    }
}
