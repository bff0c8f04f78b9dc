/*
 * Creates one team record through the management service and writes the created team to the
 * pipeline. InternalProcess copies only the parameters the caller actually bound onto a new
 * TeamDTO. It converts that DTO into the service's entity type and sends it in a CreateRequest
 * that carries the Ticket inherited from BTBaseCmdLet. It then takes the single entity in the
 * CreateResponse, expects it to be a Team, and wraps it in a new TeamDTO as output.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">The team cmdlet is used to create team objects in the database.</para>
    /// <para type="description">Represents an MSPC team.</para>
    /// </summary>
    /// <example>
    /// <para>Create a team object.</para>
    /// <code>C:\PS&gt; Add-BT_Team -Ticket $MyTicket -Id '00000000-0000-0000-0000-000000000000' -IsDeleted $false -Created '2011-11-11 1:11:11 PM' -Updated '2011-11-11 1:11:11 PM' -Version 11 -CreatedBySystemUserId 00000000-0000-0000-0000-000000000000 -WorkgroupOrganizationId 00000000-0000-0000-0000-000000000000 -Name 'aeiou' -AssignmentType Workgroup -AccessLevel 'Read'</code>
    /// <para>The first command create a team object.</para>
    /// </example>
    [Cmdlet(VerbsCommon.Add, "BT_Team")]
    [Description("Represents an MSPC team.")]
    public class AddBTTeam : BTBaseCmdLet
    {

        #region Instance Members

        /// <summary>
        /// Every parameter here is optional, and an unbound field keeps its C# default (Guid.Empty,
        /// false, DateTime.MinValue, 0 or null), so InternalProcess checks BoundParameters instead
        /// of reading these fields directly.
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

        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this team.\n            On create,  will automatically set the system user ID from the ticket.", DontShow = false)]
        public Guid CreatedBySystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of this team.", DontShow = false)]
        public Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "The team name.", DontShow = false)]
        public string Name;

        [Parameter(Mandatory = false, HelpMessage = "The team assignment type.", DontShow = false)]
        public global::ManagementProxy.ManagementService.AssignmentType AssignmentType;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel;

        #endregion

        #region Instance Methods

        protected override void InternalProcess()
        {
            //Construct DTO
            var teamDTO = new TeamDTO();
            // BoundParameters tells an explicit value apart from a default: passing -IsDeleted
            // $false copies false onto the DTO, while leaving out -IsDeleted never touches that
            // DTO property, and each check below follows the same rule.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                teamDTO.Id = this.Id;
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                teamDTO.IsDeleted = this.IsDeleted;
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                teamDTO.Created = this.Created;
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                teamDTO.Updated = this.Updated;
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                teamDTO.Version = this.Version;
            if (this.MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
                teamDTO.CreatedBySystemUserId = this.CreatedBySystemUserId;
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                teamDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                teamDTO.Name = this.Name;
            if (this.MyInvocation.BoundParameters.ContainsKey("AssignmentType"))
                teamDTO.AssignmentType = this.AssignmentType;
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                teamDTO.AccessLevel = this.AccessLevel;

            //Execute request
            var createRequest = new global::ManagementProxy.ManagementService.CreateRequest();
            // ExecuteRequest returns a general response type, which is cast to CreateResponse once
            // the call returns.
            createRequest.Ticket = this.Ticket;
            // The request takes an array of entities, but exactly one is sent here, built from the
            // DTO by CreateInternalObject.
            createRequest.Entities = new global::ManagementProxy.ManagementService.Entity[] { teamDTO.CreateInternalObject() };

            //Get Response
            var createResponse = (global::ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(createRequest);
            // Single throws InvalidOperationException if the response holds zero entities or more
            // than one. The as cast yields null rather than throwing if the entity is not a Team.
            var createdTeam = createResponse.Entities.Single() as global::ManagementProxy.ManagementService.Team;

            //Write Response
            WriteObject(new TeamDTO(createdTeam), true);
        }

        #endregion
    }
}
