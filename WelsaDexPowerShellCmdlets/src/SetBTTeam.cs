/*
 * Updates Team entities. It clones the incoming TeamDTO objects and overwrites each one with every
 * bound parameter. Each DTO is then converted to its proxy Team, and all of them go in one
 * UpdateRequest through ExecuteRequest. The entities returned in the response are written back out
 * as TeamDTO objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents an MSPC team.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_Team")]
    [Description("Represents an MSPC team.")]
    public class SetBTTeam : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// team is mandatory in both the Environment and the Url parameter sets and can come from
        /// the pipeline. The other parameters belong to every set.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public TeamDTO[] team;

        /// <summary>
        /// Value-type parameters such as this one are applied only when they appear in
        /// BoundParameters. Without that check, an unbound parameter would still hold a value and
        /// overwrite the DTO's own value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this team.\n            On create,  will automatically set the system user ID from the ticket.", DontShow = false)]
        public System.Guid CreatedBySystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of this team.", DontShow = false)]
        public System.Guid WorkgroupOrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "The team name.", DontShow = false)]
        public System.String Name;

        [Parameter(Mandatory = false, HelpMessage = "The team assignment type.", DontShow = false)]
        public ManagementProxy.ManagementService.AssignmentType AssignmentType;

        /// <summary>
        /// AccessLevel is copied onto the DTO like the other fields when bound. It then goes out
        /// through CreateInternalObject with the rest of the entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        #endregion

        #region Process Record
        /// <summary>
        /// InternalProcess
        /// </summary>
        protected override void InternalProcess()
        {
            // Create a clone of the object, this will prevent the original object from being altered
            team = LinqUtils.CloneObject(team);

            // Build a list of entities to update
            List<ManagementProxy.ManagementService.Team> entities = new List<ManagementProxy.ManagementService.Team>();

            // Each bound parameter is applied to every DTO in the array. For example, -Name X with
            // three teams sets all three names to X.
            foreach (TeamDTO entity in team)
            {
                // Add the parameters specified
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("Id"))
                {
                    entity.Id = Id;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("IsDeleted"))
                {
                    entity.IsDeleted = IsDeleted;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("Created"))
                {
                    entity.Created = Created;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("Updated"))
                {
                    entity.Updated = Updated;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("Version"))
                {
                    entity.Version = Version;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("CreatedBySystemUserId"))
                {
                    entity.CreatedBySystemUserId = CreatedBySystemUserId;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("WorkgroupOrganizationId"))
                {
                    entity.WorkgroupOrganizationId = WorkgroupOrganizationId;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("Name"))
                {
                    entity.Name = Name;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("AssignmentType"))
                {
                    entity.AssignmentType = AssignmentType;
                }
                if (((Dictionary<string, Object>)base.MyInvocation.BoundParameters).ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = AccessLevel;
                }

                // The cloned DTO, with the overrides applied, is converted to the proxy Team type
                // that the update request carries.
                entities.Add((ManagementProxy.ManagementService.Team)entity.CreateInternalObject());
            }

            // Build the request
            ManagementProxy.ManagementService.UpdateRequest request = new ManagementProxy.ManagementService.UpdateRequest();
            request.Ticket = Ticket;
            // All entities go in a single request, so one ExecuteRequest call updates the whole
            // batch.
            request.Entities = entities.ToArray();

            // Update the entities
            ManagementProxy.ManagementService.UpdateResponse response = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(request);

            // Write out the entities
            List<TeamDTO> dtos = new List<TeamDTO>();
            // The response entities are cast to Team and wrapped as DTOs, so the output reflects
            // what the service returned, not the input.
            foreach (ManagementProxy.ManagementService.Entity entity in response.Entities) dtos.Add(new TeamDTO((ManagementProxy.ManagementService.Team)entity));
            // Passing true enumerates the array, so each TeamDTO is written to the pipeline as its
            // own object.
            WriteObject(dtos.ToArray(), true);
        }
        #endregion
    }
}
