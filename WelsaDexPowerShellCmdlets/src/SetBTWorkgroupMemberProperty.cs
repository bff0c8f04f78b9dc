/*
 * Updates workgroup member property entities on the service. It takes DTOs from the pipeline or
 * the parameter, overlays any field parameters the caller actually supplied, converts each DTO to
 * a service entity, and sends them all in one UpdateRequest carrying the base cmdlet's Ticket. The
 * entities returned in the UpdateResponse are turned back into DTOs and written to the pipeline.
 * Field parameters apply to every DTO in the batch, not to a single one.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_WorkgroupMemberProperty")]
    [System.ComponentModel.Description("The properties of a system user associated with a workgroup.")]
    public class SetBTWorkgroupMemberProperty : BTBaseCmdLet
    {
        /// <summary>The entities to update.</summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WorkgroupMemberPropertyDTO[] workgroupmemberproperty;
        /// <summary>ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>Is deleted.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>Created.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>Updated.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>Version.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>ID of the system user who created this instance.</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this instance.")]
        public Guid CreatedBySystemUserId;

        /// <summary>Id of the system user that is a member of the workgroup specified by WorkgroupOrganizationId.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the system user that is a member of the workgroup specified by WorkgroupOrganizationId.")]
        public Guid SystemUserId;

        /// <summary>Workgroup organization Id.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization Id.")]
        public Guid WorkgroupOrganizationId;

        /// <summary>Organization member Id.</summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization member Id.")]
        public Guid OrganizationMemberId;

        /// <summary>The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        /// This method gets called once for each cmdlet in the pipeline when the pipeline starts executing
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone the arguments
            this.workgroupmemberproperty = LinqUtils.CloneObject(workgroupmemberproperty);
            // Collects one converted entity per input DTO, in input order, so the request holds as
            // many entities as were given.
            var workgroupmemberpropertyList = new List<WorkgroupMemberProperty>();
            // The loop reads this.workgroupmemberproperty as reassigned by the CloneObject call
            // above and sets fields on those objects.
            foreach (var workgroupmemberpropertyDTO in this.workgroupmemberproperty)
            {
                // BoundParameters holds only the parameters the caller named. An omitted field
                // parameter, whose field still has its type default such as Guid.Empty, false or
                // 0, leaves the DTO's own value untouched, while an explicit value, even
                // -IsDeleted:$false, overwrites it. Each check runs for every DTO: with two DTOs
                // and -SystemUserId given, both end up with the same SystemUserId.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    workgroupmemberpropertyDTO.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    workgroupmemberpropertyDTO.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    workgroupmemberpropertyDTO.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    workgroupmemberpropertyDTO.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    workgroupmemberpropertyDTO.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
                {
                    workgroupmemberpropertyDTO.CreatedBySystemUserId = this.CreatedBySystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    workgroupmemberpropertyDTO.SystemUserId = this.SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    workgroupmemberpropertyDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationMemberId"))
                {
                    workgroupmemberpropertyDTO.OrganizationMemberId = this.OrganizationMemberId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    workgroupmemberpropertyDTO.AccessLevel = this.AccessLevel;
                }
                // CreateInternalObject turns the edited DTO into the service type; the cast throws
                // InvalidCastException if it yields another type, and that happens before any
                // request is sent.
                workgroupmemberpropertyList.Add((WorkgroupMemberProperty)workgroupmemberpropertyDTO.CreateInternalObject());
            }
            // Building the web request
            var request = new UpdateRequest { Ticket = this.Ticket, Entities = workgroupmemberpropertyList.ToArray() };

            // Executing the web request;
            var response = (UpdateResponse)this.ExecuteRequest(request);

            // Output is built from the service's reply rather than from the inputs, so it reflects
            // the entities as returned by the service, not the edited DTOs.
            var result = new List<WorkgroupMemberPropertyDTO>();
            foreach (var entity in response.Entities)
            {
                // Each returned entity is cast to WorkgroupMemberProperty and wrapped in a new
                // DTO, keeping the order of the response.
                result.Add(new WorkgroupMemberPropertyDTO((WorkgroupMemberProperty)entity));
            }

            // Passing true enumerates the array, so each DTO goes down the pipeline as its own
            // object instead of as one array object.
            this.WriteObject(result.ToArray(), true);
        }
    }
}
