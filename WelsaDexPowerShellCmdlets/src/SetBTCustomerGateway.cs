/*
 * Updates customer gateways received as DTOs, optionally overriding individual properties from
 * cmdlet parameters, and writes the service's updated versions back to the pipeline. The
 * overridden InternalProcess first deep-copies the input array. It then copies every explicitly
 * bound parameter onto each DTO, converts the DTO to a service entity and collects it. All
 * entities go out in one UpdateRequest with the base cmdlet's Ticket, and each entity in the
 * response is wrapped back into a DTO for output.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represent a command to invoke.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_CustomerGateway")]
    [Description("Represents a MSPC Gateway.")]
    public class SetBTCustomerGateway : BTBaseCmdLet
    {
        #region Parameters

        #region Environment 

        /// <summary>
        /// Mandatory in both base parameter sets. Each DTO's properties that are not overridden by
        /// the parameters below are sent exactly as received.
        /// </summary>
        [Parameter(Mandatory = true,
            ParameterSetName = BTBaseCmdLet.EnvironmentParameterSet,
            HelpMessage = "The entities to update.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true,
            ParameterSetName = BTBaseCmdLet.URLParameterSet,
            HelpMessage = "The entities to update.",
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        public CustomerGatewayDTO[] customergateway;

        /// <summary>
        /// When bound, each of these optional parameters overrides the matching property on every
        /// DTO in customergateway. Omitted ones leave each DTO's own value unchanged.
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

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public System.Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Gateway name.", DontShow = false)]
        public System.String Name;

        /// <summary>
        /// The type is nullable, so an explicit -DeviceId $null is bound and clears DeviceId on
        /// every DTO, which differs from omitting the parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Device ID.", DontShow = false)]
        public System.Guid? DeviceId;

        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public System.Guid ResourceId;

        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public System.Boolean IsArchived;

        [Parameter(Mandatory = false, HelpMessage = "Last gateway heartbeat.", DontShow = false)]
        public System.DateTime LastHeartbeat;

        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public System.Guid EndpointId;

        [Parameter(Mandatory = false, HelpMessage = "Settings for the gateway.", DontShow = false)]
        public GatewaySettings GatewaySettings;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        #endregion


		protected override void InternalProcess()
		{
			//clone the input parameters so we don't overwrite them
			customergateway = LinqUtils.CloneObject<CustomerGatewayDTO[]>(customergateway);
			
		    // Collects the converted entities so that all of them travel in one UpdateRequest
		    // rather than one call per DTO.
		    var customerGatewaysToUpdate = new List<CustomerGateway>();
            // The loop variable shadows the field of the same name, so inside the loop
            // customergateway is the current cloned DTO, not the array.
            foreach (var customergateway in customergateway)

            {
			
			// Each bound parameter applies the same value to every DTO. For example, -Name "gw"
			// with three piped gateways sets all three names to "gw", and a bound -Id gives all of
			// them that one Id.
			if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                customergateway.Id = Id;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                customergateway.IsDeleted = IsDeleted;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
            {
                customergateway.Created = Created;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
            {
                customergateway.Updated = Updated;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                customergateway.Version = Version;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(SystemUserId)))
            {
                customergateway.SystemUserId = SystemUserId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(OrganizationId)))
            {
                customergateway.OrganizationId = OrganizationId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(Name)))
            {
                customergateway.Name = Name;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(DeviceId)))
            {
                customergateway.DeviceId = DeviceId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(ResourceId)))
            {
                customergateway.ResourceId = ResourceId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(IsArchived)))
            {
                customergateway.IsArchived = IsArchived;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(LastHeartbeat)))
            {
                customergateway.LastHeartbeat = LastHeartbeat;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(EndpointId)))
            {
                customergateway.EndpointId = EndpointId;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(GatewaySettings)))
            {
                customergateway.GatewaySettings = GatewaySettings;
            }
			
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(AccessLevel)))
            {
                customergateway.AccessLevel = AccessLevel;
            }
			    // Conversion happens after all overrides so the entity reflects them. The cast
			    // throws InvalidCastException if CreateInternalObject yields a different entity
			    // type.
			    Entity internalEntity = customergateway.CreateInternalObject();
                customerGatewaysToUpdate.Add((CustomerGateway)internalEntity);
            }
            var request = new UpdateRequest {Ticket = this.Ticket, Entities = customerGatewaysToUpdate.ToArray() };

			UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
            var result = new List<CustomerGatewayDTO>();

            // Results are wrapped in response order, one DTO per returned entity, regardless of
            // how many DTOs were submitted.
            foreach (var resultEntity in response.Entities)
            {
                result.Add(new CustomerGatewayDTO((CustomerGateway)resultEntity));
            }

          
			// The true argument enumerates the array, so each updated DTO reaches the pipeline as
			// a separate object rather than as one array.
			this.WriteObject(result.ToArray(), true);
		}
	}
}
