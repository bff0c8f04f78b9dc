/*
 * Creates one entity-to-event-log mapping from cmdlet parameters. The Add cmdlet fills a new DTO
 * with only the parameters the caller supplied and converts it to the internal entity. It sends
 * that entity in a CreateRequest carrying the inherited Ticket and writes the single entity in the
 * response back out as a DTO.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Create Entity to Event Log Mapping
    /// </summary>
    [Cmdlet("Add", "BT_EntityToEventLogMapping")]
    [Description("Represents a entity to event log mapping in MigrationWiz.")]
    public class AddBTEntityToEventLogMapping : BTBaseCmdLet
    {
        #region Input Parameters

        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        /// <summary>
        /// EventLogId, ConnectorId and EntityId are mandatory in every parameter set, so PowerShell
        /// requires values for them before InternalProcess runs; the other fields are optional.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Event Log ID.", DontShow = false)]
        public Guid EventLogId;

        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        [Parameter(Mandatory = true, HelpMessage = "Entity ID.", DontShow = false)]
        public Guid EntityId;

        /// <summary>
        /// When omitted, the DateTime and Int32 parameters keep their defaults (DateTime.MinValue
        /// and 0); the bound checks below stop those defaults from reaching the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            // Fill a EntityToEventLogMapping object with the fields that we got.
            EntityToEventLogMappingDTO input = new EntityToEventLogMappingDTO();
            // Fields the caller did not pass keep whatever value the new DTO already holds, not
            // the parameter's default.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) input.Id = this.Id;
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) input.IsDeleted = this.IsDeleted;
            if (this.MyInvocation.BoundParameters.ContainsKey("EventLogId")) input.EventLogId = this.EventLogId;
            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId")) input.ConnectorId = this.ConnectorId;
            if (this.MyInvocation.BoundParameters.ContainsKey("EntityId")) input.EntityId = this.EntityId;
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate")) input.CreateDate = this.CreateDate;
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate")) input.UpdateDate = this.UpdateDate;
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) input.Version = this.Version;
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) input.AccessLevel = this.AccessLevel;

            // Create a CreateRequest for the EntityToEventLogMapping object.
            CreateRequest request = new CreateRequest() { Ticket = this.Ticket };
            // The request carries exactly one entity, built from the filled DTO.
            request.Entities = new Entity[] { (EntityToEventLogMapping)input.CreateInternalObject() };
            // Single() throws if the response holds zero entities or more than one; the 'as' cast
            // yields null instead of throwing if that entity is not an EntityToEventLogMapping.
            EntityToEventLogMapping output = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as EntityToEventLogMapping;
            // The DTO is built from the entity the service returned, so it reflects the stored
            // values rather than just the parameters that were passed.
            WriteObject(new EntityToEventLogMappingDTO(output), true);
        }
    }
}
