/*
 * Updates ApplicationService entities. Each ApplicationServiceDTO received, whether passed
 * directly or from the pipeline, has every property the caller explicitly bound overwritten and is
 * converted to an internal ApplicationService. All of these entities go to the service together in
 * one UpdateRequest. The entities in the response are wrapped back into DTOs and written to the
 * pipeline, so the output shows what the service returned rather than what was sent.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    // Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).
    [CmdletAttribute(VerbsCommon.Set, "BT_ApplicationService")]
    [DescriptionAttribute("Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).")]
    public class SetBTApplicationService : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Mandatory in both the Environment and Url parameter sets; the other parameters name no
        /// set, so they are accepted in either one.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public ApplicationServiceDTO[] applicationservice;

        /// <summary>
        /// Value-typed fields such as this Guid always hold a value (Guid.Empty when unset), which
        /// is why InternalProcess checks BoundParameters rather than the value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// A bool cannot express "not given", so only an explicitly passed value, $true or $false,
        /// changes the entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Service type (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).", DontShow = false)]
        public ProductType Type;

        [Parameter(Mandatory = false, HelpMessage = @"Whether the service is active or not.
            A service becomes active as soon as one project is created under this service.", DontShow = false)]
        public bool IsActive;

        /// <summary>
        /// A complex object that is assigned as is to each entity when bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"Statistics about this service across all projects and personas e.g. item count, errors, etc.", DontShow = false)]
        public ServiceStatistics StatsXml;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        protected override void InternalProcess()
        {
            // The loop below edits the elements of the array that CloneObject returns, which is
            // stored back in the parameter field.
            this.applicationservice = this.applicationservice.CloneObject();

            List<ApplicationService> entities = new List<ApplicationService>();
            foreach (ApplicationServiceDTO entity in this.applicationservice)
            {

                // Each bound parameter is applied to every DTO in the batch; for example, passing
                // -Id with three input entities gives all three the same Id.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    entity.Id = Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    entity.IsDeleted = IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    entity.Created = Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    entity.Updated = Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    entity.Version = Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    entity.SystemUserId = SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    entity.OrganizationId = OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                {
                    entity.Type = Type;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsActive"))
                {
                    entity.IsActive = IsActive;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("StatsXml"))
                {
                    entity.StatsXml = StatsXml;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = AccessLevel;
                }
                // The cast needs CreateInternalObject to return an ApplicationService; any other
                // result throws InvalidCastException here, before any request is sent.
                entities.Add((ApplicationService)entity.CreateInternalObject());
            }

            var request = new UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = entities.ToArray();
            // The result of ExecuteRequest is cast to UpdateResponse; any other response type
            // throws at this point.
            var response = (UpdateResponse)this.ExecuteRequest(request);
            var updatedEntities = new List<ApplicationServiceDTO>();
            foreach (var updatedEntity in response.Entities)
            {
                updatedEntities.Add(new ApplicationServiceDTO((ApplicationService)updatedEntity));
            }
            // Passing true makes PowerShell enumerate the array, so each updated DTO is written as
            // a separate pipeline object.
            this.WriteObject(updatedEntities.ToArray(), true);
        }
    }
}
