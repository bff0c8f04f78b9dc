/*
 * Updates CustomerAsset entities from DTOs supplied as a parameter or through the pipeline,
 * optionally overriding single properties. InternalProcess works on the array returned by
 * LinqUtils.CloneObject and writes each explicitly bound property parameter onto every DTO. It
 * then converts each DTO with CreateInternalObject and sends all of them in one UpdateRequest. The
 * entities in the UpdateResponse are wrapped back into CustomerAssetDTO objects and written to the
 * pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Security;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using ManagementProxy.ManagementService;


    /// <summary>
    /// Represents a customer asset reset request.
    /// </summary>
    [CmdletAttribute(VerbsCommon.Set, "BT_CustomerAsset")]
    [Description("Represents a customer asset reset request.")]
    public class SetBTCustomerAsset : BTBaseCmdLet
    {
        /// <summary>
        /// The entities that will be updated.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = @"The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CustomerAssetDTO[] customerasset;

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
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Asset Type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset Type.", DontShow = false)]
        public CustomerAssetType Type;

        /// <summary>
        /// Asset Data.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset Data.", DontShow = false)]
        public string Data;

        /// <summary>
        /// Access level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Internal process method for BTSet-CustomerAsset.
        /// </summary>
        protected override void InternalProcess()
        {
            // The bound array is replaced with the result of LinqUtils.CloneObject before any
            // property is set, and the loop below edits the elements of that result.
            this.customerasset = LinqUtils.CloneObject<CustomerAssetDTO[]>(this.customerasset);

            List<ManagementProxy.ManagementService.CustomerAsset> objects = new List<ManagementProxy.ManagementService.CustomerAsset>();

            foreach (var dto in this.customerasset)
            {
                // Checking BoundParameters keeps unsupplied parameters from overwriting DTO values
                // with field defaults such as Guid.Empty, false, DateTime.MinValue or 0. Each
                // supplied value goes onto every DTO: passing -Data "x" with three DTOs sets Data
                // to "x" on all three, and -Id likewise gives all of them the same Id.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    dto.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    dto.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    dto.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    dto.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    dto.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    dto.OrganizationId = this.OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                {
                    dto.Type = this.Type;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Data"))
                {
                    dto.Data = this.Data;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    dto.AccessLevel = this.AccessLevel;
                }
                // CreateInternalObject produces the proxy entity that the UpdateRequest carries,
                // and the cast requires it to be a CustomerAsset.
                objects.Add((ManagementProxy.ManagementService.CustomerAsset)dto.CreateInternalObject());
            }

            var request = new ManagementProxy.ManagementService.UpdateRequest();
            request.Ticket = this.Ticket;
            // All DTOs go in a single update request, in input order.
            request.Entities = objects.ToArray();

            // The response is read as an UpdateResponse, and its Entities, rather than the
            // submitted DTOs, are what the cmdlet returns.
            var response = this.ExecuteRequest(request) as ManagementProxy.ManagementService.UpdateResponse;

            List<CustomerAssetDTO> resultList = new List<CustomerAssetDTO>();

            foreach (var entity in response.Entities)
            {
                resultList.Add(new CustomerAssetDTO((ManagementProxy.ManagementService.CustomerAsset)entity));
            }

            // Passing true makes WriteObject enumerate the array, so each updated DTO reaches the
            // pipeline as a separate object.
            this.WriteObject(resultList.ToArray(), true);
        }
    }
}
