/*
 * Updates workgroups through the management service. The WorkgroupDTO array is cloned, and each
 * copy receives every scalar parameter the caller explicitly named before being converted to a
 * proxy Workgroup. All converted entities go in one update request with the base cmdlet's Ticket.
 * Each entity in the response is wrapped in a new WorkgroupDTO and written to the pipeline one at
 * a time. The scalar parameters act as overrides shared by every DTO, so they are applied
 * identically to each workgroup in the batch.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>Update a workgroup.</summary>
    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Set, "BT_Workgroup"),
     System.ComponentModel.Description(@"A workgroup is managing a list of customers.
            A workgroup may be associated with a payment profile. It also has a Plan Type which defines the level of features enabled in MSPC.
            Each master system user has access to one workgroup at least. A system user can invite somebody to manage his/her workgroup.")]

    
    public class SetBTWorkgroup : BTBaseCmdLet
    {
        #region parameters
        /// <summary>The entities to update.</summary>
        [Parameter(ParameterSetName = @"Environment", Mandatory = true, HelpMessage = @"The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = @"Url", Mandatory = true, HelpMessage = @"The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WorkgroupDTO[] workgroup;

        /// <summary>ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"ID.")]
        public System.Guid Id;

        /// <summary>Is deleted.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Is deleted.")]
        public System.Boolean IsDeleted;

        /// <summary>Created.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Created.")]
        public System.DateTime Created;

        /// <summary>Updated.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Updated.")]
        public System.DateTime Updated;

        /// <summary>Version.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Version.")]
        public System.Int32 Version;

        /// <summary>The workgroup's friendly name.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The workgroup's friendly name.")]
        public System.String Name;

        /// <summary>The default payment profile.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The default payment profile.")]
        public System.Guid DefaultPaymentProfileId;

        /// <summary>The exchange rate associated with the workgroup.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The exchange rate associated with the workgroup.")]
        public System.Guid ExchangeRateId;

        /// <summary>Boolean to state whether the workgroup would like to opt out of the distributor purchase path.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Boolean to state whether the workgroup would like to opt out of the distributor purchase path.")]
        public System.Boolean HasOptOutDistributorSuggestion;

        /// <summary>The access level of this entity.  This is read-write if the entity can be used during an update,
            /// and is read-only if the entity is not valid to use for an update.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        #endregion

        /// <summary>
        /// Builds and sends the update for the current workgroup array, with the DTOs supplying the
        /// base values and the bound parameters overwriting them.
        /// </summary>
        protected override void InternalProcess()
        {
            // Bug 388928: Passing values as reference to backend is bad, create new objects instead 
            this.workgroup = LinqUtils.CloneObject(this.workgroup);

            // Entities are collected in the same order as the cloned DTOs so they go out together
            // as a single batch.
            var entities = new List<ManagementProxy.ManagementService.Workgroup>();
            foreach (var dtoObject in this.workgroup)
            {
                // BoundParameters decides what is overwritten, since the value-type fields cannot
                // show whether they were given. For example, -IsDeleted:$false sets IsDeleted to
                // false on every DTO, while omitting it keeps each DTO's own value. Each override
                // applies to all DTOs, so -Name Sales with three piped workgroups gives all three
                // that name, and -Id would give them all the same Id.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    dtoObject.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    dtoObject.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    dtoObject.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    dtoObject.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    dtoObject.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    dtoObject.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPaymentProfileId"))
                {
                    dtoObject.DefaultPaymentProfileId = this.DefaultPaymentProfileId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
                {
                    dtoObject.ExchangeRateId = this.ExchangeRateId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("HasOptOutDistributorSuggestion"))
                {
                    dtoObject.HasOptOutDistributorSuggestion = this.HasOptOutDistributorSuggestion;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                     dtoObject.AccessLevel = this.AccessLevel;
                }

                // Each DTO, now carrying its overrides, is converted to the proxy type the request
                // expects, and the cast fixes it as a Workgroup.
                entities.Add((ManagementProxy.ManagementService.Workgroup)dtoObject.CreateInternalObject());
            }

            var request = new ManagementProxy.ManagementService.UpdateRequest();
            request.Ticket = Ticket;
            request.Entities = entities.ToArray();
            // One call updates the whole batch, and the response entities become the output rather
            // than the DTOs that were sent.
            var result = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(request);

            // Set output object
            var resultSet = new List<WorkgroupDTO>();
            // Every returned entity is cast to Workgroup and wrapped in a fresh DTO, so the output
            // reflects the service's copy of each workgroup.
            foreach (var entity in result.Entities)
            {
                resultSet.Add(new WorkgroupDTO((ManagementProxy.ManagementService.Workgroup)entity));
            }
            // Passing true makes PowerShell enumerate the array, so each WorkgroupDTO reaches the
            // pipeline as its own object instead of as one array.
            WriteObject(resultSet.ToArray(), true);
        }
        
        /// <summary>
        /// Public parameterless constructor that PowerShell uses to create the cmdlet.
        /// </summary>
        public SetBTWorkgroup(){}
    }
}
