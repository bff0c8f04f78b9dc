/*
 * Implements Set-BT_EntityToEventLogMapping. It takes DTOs, overwrites only the fields whose
 * parameters the caller bound, and converts each DTO to its proxy entity with
 * CreateInternalObject. It sends all of them in one UpdateRequest and writes the returned entities
 * back to the pipeline as DTOs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShell;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Sets the information about an entity to event log mapping.</para>
    /// 
    /// <para type="description">The Set-BT_EntityToEventLogMapping cmdlet sets information about an entity to event log mapping.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_EntityToEventLogMapping")]
    [Description("Represents a entity to event log mapping in MigrationWiz.")]
    public class SetBTEntityToEventLogMapping : BTBaseCmdLet
    {
        /// <summary>
        /// Required in both parameter sets. It accepts DTOs piped in, for example from
        /// Get-BT_EntityToEventLogMapping.
        /// </summary>
        [Parameter(
            ParameterSetName = "Environment",
            Mandatory = true,
            HelpMessage = "The entities to update.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        [Parameter(
            ParameterSetName = "Url",
            Mandatory = true,
            HelpMessage = "The entities to update.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        public WelsaDex.PowerShell.DTOs.BT.EntityToEventLogMappingDTO[] entitytoeventlogmapping;

        /// <summary>
        /// Value types such as bool and Guid always have a value, so whether to apply them is
        /// decided by BoundParameters, not by their content.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Is deleted.", 
            DontShow = false)]
        public bool IsDeleted;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Event Log ID.", 
            DontShow = false)]
        public Guid EventLogId;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Connector ID.", 
            DontShow = false)]
        public Guid ConnectorId;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Entity ID.", 
            DontShow = false)]
        public Guid EntityId;

        /// <summary>
        /// Applied like the other optional fields, only when bound.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", 
            DontShow = false)]
        public AccessLevel AccessLevel;


        /// <summary>
        /// <para type="description">Core internal process method implementation.</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // The field is replaced by the result of LinqUtils.CloneObject, and the loop below
            // edits those objects.
            this.entitytoeventlogmapping = LinqUtils.CloneObject(this.entitytoeventlogmapping);
            var internalEntityArray = new List<ManagementProxy.ManagementService.EntityToEventLogMapping>();

            foreach (var entity in this.entitytoeventlogmapping)
            {
                // Without the BoundParameters check, the default false of IsDeleted would
                // overwrite every entity. With it, passing only -EventLogId changes EventLogId on
                // each DTO and leaves IsDeleted as it was.
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    entity.IsDeleted = IsDeleted;
                }

                if (MyInvocation.BoundParameters.ContainsKey("EventLogId"))
                {
                    entity.EventLogId = EventLogId;
                }

                if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    entity.ConnectorId = ConnectorId;
                }

                if (MyInvocation.BoundParameters.ContainsKey("EntityId"))
                {
                    entity.EntityId = EntityId;
                }

                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = AccessLevel;
                }

                // Builds the proxy entity from the DTO after the overrides, cast to the concrete
                // proxy type the update request carries.
                internalEntityArray.Add((ManagementProxy.ManagementService.EntityToEventLogMapping)entity.CreateInternalObject());
            }

            // Update the entities
            var updateRequest = new UpdateRequest() { Ticket = this.Ticket };
            updateRequest.Entities = internalEntityArray.ToArray();
            // The result of ExecuteRequest is cast to UpdateResponse to reach the updated entities
            // it returns.
            var response = (UpdateResponse)ExecuteRequest(updateRequest);

            // Assemble the response
            var entityArray = new List<WelsaDex.PowerShell.DTOs.BT.EntityToEventLogMappingDTO>();

            // Output is built from the entities in the response, not from the DTOs that were sent.
            foreach (var entity in response.Entities)
            {
                entityArray.Add(new WelsaDex.PowerShell.DTOs.BT.EntityToEventLogMappingDTO((ManagementProxy.ManagementService.EntityToEventLogMapping)entity));
            }
            // With enumerateCollection set to true, each DTO is written to the pipeline as a
            // separate object.
            WriteObject(entityArray.ToArray(), true);
        }
    }
}
