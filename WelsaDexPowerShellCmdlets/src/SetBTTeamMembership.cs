/*
 * Updates team membership entities. It takes TeamMembershipDTO objects and overwrites on each one
 * only the properties whose parameters the caller bound. Each DTO is then converted to a
 * TeamMembership, and all of them are sent in one UpdateRequest. The entities in the
 * UpdateResponse are wrapped back into DTOs and written to the pipeline one by one.
 */
using WelsaDex.PowerShellCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a membership between an MSPC team and a system user.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_TeamMembership")]
    [Description("Represents a membership between an MSPC teamMembership and a system user.")]
    public class SetBTTeamMembership : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, HelpMessage = "The entities to update.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipelineByPropertyName = true, ValueFromPipeline = true, HelpMessage = "The entities to update.")]
        public WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO[] teammembership;
        #region Standard params
        #endregion Standard params
        #region Generic entity settable params
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;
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
        public int Version;
        /// <summary>
        /// Organization ID of the workgroup of the team.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of the team.", DontShow = false)]
        public Guid WorkgroupOrganizationId;
        /// <summary>
        /// Roles of the member system user.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Roles of the member system user.", DontShow = false)]
        public ManagementProxy.ManagementService.SystemUserRoles Roles;
        #endregion Generic entity settable params
        #region core support
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        #endregion core support
        /// <summary>
        /// Execute the Cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            // The assignments below act on the array returned by CloneObject, which replaces the
            // bound field before any property is set.
            this.teammembership = this.teammembership.CloneObject();

            #region BTUpdateRequest
            List<ManagementProxy.ManagementService.TeamMembership> entities = new List<ManagementProxy.ManagementService.TeamMembership>();
            foreach (WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO entityDTO in this.teammembership)
            {
                // Testing BoundParameters keeps value-type defaults from leaking in: without it an
                // unset Id (Guid.Empty), IsDeleted (false) or Version (0) would overwrite the DTO.
                // For example, passing only -Roles changes Roles and leaves every other property
                // as it came on the DTO. A bound value is applied to every DTO in the array alike.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    entityDTO.Id = this.Id;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    entityDTO.IsDeleted = this.IsDeleted;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    entityDTO.Created = this.Created;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    entityDTO.Updated = this.Updated;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    entityDTO.Version = this.Version;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    entityDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                } 
                if (this.MyInvocation.BoundParameters.ContainsKey("Roles"))
                {
                    entityDTO.Roles = this.Roles;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entityDTO.AccessLevel = this.AccessLevel;
                }
                // The object from CreateInternalObject is cast to TeamMembership, and the cast
                // throws InvalidCastException if it is any other type.
                entities.Add((ManagementProxy.ManagementService.TeamMembership)entityDTO.CreateInternalObject());
            }

            // All converted entities go to the service in a single request with the caller's
            // Ticket.
            var request = new ManagementProxy.ManagementService.UpdateRequest()
            {
                Ticket = this.Ticket,
                Entities = entities.ToArray()
            };

            // The result is read as an UpdateResponse, and its Entities, not the input DTOs, are
            // what the cmdlet returns.
            var response = this.ExecuteRequest(request) as ManagementProxy.ManagementService.UpdateResponse;

            var returnOutputObjects = new List<WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO>();
            foreach (ManagementProxy.ManagementService.Entity entity in response.Entities)
            {
                // Each returned entity is cast back to TeamMembership and wrapped in a new DTO.
                returnOutputObjects.Add(new WelsaDex.PowerShell.DTOs.BT.TeamMembershipDTO((ManagementProxy.ManagementService.TeamMembership)entity));
            }

            // Passing true enumerates the array, so each DTO reaches the pipeline as its own
            // object rather than as one array.
            this.WriteObject(returnOutputObjects.ToArray(), true);
            #endregion BTUpdateRequest
        }
    }
}
