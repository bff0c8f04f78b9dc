/*
 * Updates one or more OfferingInstance entities on the management service. The entities arrive as
 * OfferingInstanceDTO objects, by argument or pipeline, and any other parameter the caller
 * supplies overwrites the matching property on every one of them. InternalProcess first replaces
 * the bound array with the result of LinqUtils.CloneObject, then walks it, applies the supplied
 * overrides, converts each DTO with CreateInternalObject and collects the results. All of them go
 * to the server in a single UpdateRequest carrying the Ticket inherited from BTBaseCmdLet. Each
 * entity in the response is wrapped in a new DTO and written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using ManagementProxy.ManagementService;
//
//  SetBTOfferingInstance
//

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Manages entities of type 'OfferingInstance'.</para>
    /// <para type="description">Manages entities of type 'OfferingInstance'.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_OfferingInstance")]
    [System.ComponentModel.Description("Represents a deployment of an  to a customer.")]
    public class SetBTOfferingInstance : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The entities to update.</para>
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The entities to update.")]
        [Parameter(ParameterSetName = "Url", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The entities to update.")]
        public PowerShell.DTOs.BT.OfferingInstanceDTO[] offeringinstance;

        


/// <summary>
/// These are optional overrides. An omitted one is not applied at all, because InternalProcess
/// checks BoundParameters rather than these fields, whose value-type defaults (Guid.Empty, false,
/// 0, DateTime.MinValue, enum zero) look the same as an explicit value. Each supplied override goes
/// to every DTO in the array: for example, -Notes 'x' with three DTOs sets Notes on all three, and
/// -Id with several DTOs gives them all the same Id.
/// </summary>
[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
            public Guid Id;[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
            public bool IsDeleted;[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
            public DateTime Created;[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
            public DateTime Updated;[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
            public int Version;[Parameter(Mandatory = false, HelpMessage = @"Name of this specific offering instance.
            Can be used to identify different instances of the same offering metadata.", DontShow = false)]
            public string Name;[Parameter(Mandatory = false, HelpMessage = "ID of system user by who the offering instance is deployed.", DontShow = false)]
            public Guid SystemUserId;[Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this offering instance is for.", DontShow = false)]
            public Guid OrganizationId;[Parameter(Mandatory = false, HelpMessage = "The navigation property for relationship to .", DontShow = false)]
            public OfferingMetadata OfferingMetadata;[Parameter(Mandatory = false, HelpMessage = "Offering status.", DontShow = false)]
            public OfferingStatus Status;[Parameter(Mandatory = false, HelpMessage = "Callback status.", DontShow = false)]
            public CallbackStatus CallbackStatus;[Parameter(Mandatory = false, HelpMessage = "Release mode.", DontShow = false)]
            public ReleaseMode ReleaseMode;[Parameter(Mandatory = false, HelpMessage = "Vendor.", DontShow = false)]
            public string Vendor;[Parameter(Mandatory = false, HelpMessage = "Keywords, to facilitate searches.", DontShow = false)]
            public string[] Keywords;[Parameter(Mandatory = false, HelpMessage = "User notes on this offering.", DontShow = false)]
            public string Notes;[Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.", DontShow = false)]
            public string GeneratedByInformation;[Parameter(Mandatory = false, HelpMessage = @"The ID of the system user who performs this service.", DontShow = false)]
            public Guid AssignedToUserId;[Parameter(Mandatory = false, HelpMessage = @"The ID of the team who performs this service.
            A service can initially be assigned to a team, and then be assigned to a member of that team.", DontShow = false)]
            public Guid AssignedToTeamId;[Parameter(Mandatory = false, HelpMessage = "Completed date. Denotes the running offering instance completed at this date.", DontShow = false)]
            public DateTime? CompletedAt;[Parameter(Mandatory = false, HelpMessage = "Due date (due dates are always absolute for solutions).", DontShow = false)]
            public DateTime? DueBy;[Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
            public string Description;[Parameter(Mandatory = false, HelpMessage = "Advanced settings for this offering instance.", DontShow = false)]
            public OfferingAdvancedSettings AdvancedSettings;[Parameter(Mandatory = false, HelpMessage = "The s related to this instance.", DontShow = false)]
            public TaskInstance[] TaskInstances;[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
            public AccessLevel AccessLevel;/// <summary>
        /// <para type="description">
        /// This implements the logic to execute the cmdlet
        /// </para>
        /// </summary>
        protected override void InternalProcess()
        {
            // The field is reassigned before any override is applied, so every edit below lands on
            // the elements of the array that LinqUtils.CloneObject returns.
            offeringinstance = LinqUtils.CloneObject<PowerShell.DTOs.BT.OfferingInstanceDTO[]>(offeringinstance);

            // Build the entity shells.
            List<OfferingInstance> entities = new List<OfferingInstance>();
            // One entity is built per DTO, in the array's order, and all of them are sent together
            // in a single request.
            foreach (var dto_entity in offeringinstance)
            {
                // Overrides are applied before CreateInternalObject, so the converted entity
                // reflects them. Each key string must match its field's parameter name, because
                // BoundParameters is keyed by parameter name.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    dto_entity.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    // Example: -IsDeleted $false is bound and sets IsDeleted to false on every
                    // DTO, while leaving it out keeps each DTO's own IsDeleted as it came in.
                    dto_entity.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    dto_entity.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    dto_entity.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    dto_entity.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    dto_entity.Name = this.Name;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    dto_entity.SystemUserId = this.SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    dto_entity.OrganizationId = this.OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OfferingMetadata"))
                {
                    // OfferingMetadata, AdvancedSettings and TaskInstances take proxy types from
                    // ManagementProxy.ManagementService rather than DTOs. For each of them, the
                    // same bound value is passed to every DTO's setter.
                    dto_entity.OfferingMetadata = this.OfferingMetadata;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    dto_entity.Status = this.Status;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CallbackStatus"))
                {
                    dto_entity.CallbackStatus = this.CallbackStatus;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode"))
                {
                    dto_entity.ReleaseMode = this.ReleaseMode;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Vendor"))
                {
                    dto_entity.Vendor = this.Vendor;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Keywords"))
                {
                    dto_entity.Keywords = this.Keywords;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    dto_entity.Notes = this.Notes;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
                {
                    dto_entity.GeneratedByInformation = this.GeneratedByInformation;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
                {
                    dto_entity.AssignedToUserId = this.AssignedToUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
                {
                    dto_entity.AssignedToTeamId = this.AssignedToTeamId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CompletedAt"))
                {
                    // CompletedAt and DueBy are nullable, so an explicit $null is bound and clears
                    // that date on every DTO.
                    dto_entity.CompletedAt = this.CompletedAt;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DueBy"))
                {
                    dto_entity.DueBy = this.DueBy;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Description"))
                {
                    dto_entity.Description = this.Description;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedSettings"))
                {
                    dto_entity.AdvancedSettings = this.AdvancedSettings;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstances"))
                {
                    dto_entity.TaskInstances = this.TaskInstances;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    dto_entity.AccessLevel = this.AccessLevel;
                }
                // The cast throws InvalidCastException if CreateInternalObject returns anything
                // other than an OfferingInstance. Because the request is built only after this
                // loop, such a failure stops the cmdlet before any update is sent.
                entities.Add((OfferingInstance)dto_entity.CreateInternalObject());

            }

            // Setup a request
            var req = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = entities.ToArray(),
            };

            // Send the request to the server and get back the response.
            UpdateResponse req_resp = (UpdateResponse)this.ExecuteRequest(req);

            // Create a list of writable objects
            var writable_result = new List<PowerShell.DTOs.BT.OfferingInstanceDTO>();

            // Produce the writable output object(s).
            foreach (var entity in req_resp.Entities)
            {
                // Each returned entity is cast to OfferingInstance, which throws
                // InvalidCastException for any other type, and is then wrapped in a new DTO. The
                // output follows the response's entities, not the input array.
                writable_result.Add(new PowerShell.DTOs.BT.OfferingInstanceDTO((OfferingInstance)entity));
            }
            // Passing true makes PowerShell enumerate the array, so each DTO reaches the pipeline
            // as its own object rather than as one array.
            WriteObject(writable_result.ToArray(), true);
        }
    }
}
