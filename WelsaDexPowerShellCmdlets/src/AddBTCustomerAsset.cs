/*
 * Creates one customer asset through the management service and writes the stored result to the
 * pipeline. A CustomerAssetDTO is filled only from the parameters the caller actually named, then
 * turned into a proxy CustomerAsset. It is sent with the base cmdlet's Ticket in a single create
 * request, and the one entity in the response is wrapped in a new CustomerAssetDTO and output. All
 * parameters are optional, so a call with none sends a DTO holding only its own initial values.
 */
using System;
using System.Management.Automation;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>Create a customer asset.</summary>
    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Add, "BT_CustomerAsset"),
     System.ComponentModel.Description(@"Represents a customer asset reset request.")]

    
    public class AddBTCustomerAsset : BTBaseCmdLet
    {
        #region parameters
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

        /// <summary>Organization ID.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Organization ID.")]
        public System.Guid OrganizationId;

        /// <summary>Asset Type.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Asset Type.")]
        public ManagementProxy.ManagementService.CustomerAssetType Type;

        /// <summary>Asset Data.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"Asset Data.")]
        public System.String Data;

        /// <summary>The access level of this entity.  This is read-write if the entity can be used during an update,
            /// and is read-only if the entity is not valid to use for an update.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        #endregion

        /// <summary>
        /// Runs the create: builds the DTO, sends it, and outputs the entity as the service
        /// returned it, not the DTO that was sent.
        /// </summary>
        protected override void InternalProcess()
        {
            var dtoObject = new CustomerAssetDTO();

            // The fields are value types, so an omitted parameter and one given its default look
            // alike, and checking BoundParameters tells them apart. For example, -Version 0 copies
            // 0 into the DTO, while leaving out -Version leaves the DTO's Version untouched even
            // though this.Version is also 0.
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

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                dtoObject.OrganizationId = this.OrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                dtoObject.Type = this.Type;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Data"))
            {
                dtoObject.Data = this.Data;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                 dtoObject.AccessLevel = this.AccessLevel;
            }

            var request = new ManagementProxy.ManagementService.CreateRequest();
            request.Ticket = Ticket;
            // The request takes an array of entities, so the single asset goes in a one-element
            // array, and the cast fixes the converted object as the CustomerAsset proxy type.
            request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.CustomerAsset)dtoObject.CreateInternalObject() };
            var result = (ManagementProxy.ManagementService.CreateResponse)ExecuteRequest(request);
            // Single throws unless the response holds exactly one entity, matching the one asset
            // that was sent.
            var createdObject = result.Entities.Single() as ManagementProxy.ManagementService.CustomerAsset;
            WriteObject(new CustomerAssetDTO(createdObject), true);
        }
        
        
        /// <summary>
        /// PowerShell creates cmdlet instances through this public parameterless constructor.
        /// </summary>
        public AddBTCustomerAsset(){}
    }
}
