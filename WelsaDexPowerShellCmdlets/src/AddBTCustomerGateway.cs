/*
 * Creates one customer gateway through the management service from PowerShell parameters.
 * InternalProcess copies into a CustomerGatewayDTO only the parameters the caller actually
 * supplied. It converts that DTO to the service entity and sends it in a CreateRequest that
 * carries the base cmdlet's Ticket. The single entity the service returns is wrapped back into a
 * DTO and written to the pipeline. Only Name is mandatory; every other field keeps whatever value
 * the DTO starts with unless it is passed.
 */
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;


namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a MSPC Gateway.
    /// </summary>
    [Description("Represents a MSPC Gateway."), Cmdlet(VerbsCommon.Add, "BT_CustomerGateway")]
    public class AddBTCustomerGateway : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;
        
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;
        
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;
        
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;
        
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;
        
        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;
        
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public System.Guid OrganizationId;
        
        /// <summary>
        /// Gateway name.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Gateway name.", DontShow = false)]
        public System.String Name;
        
        /// <summary>
        /// Device ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Device ID.", DontShow = false)]
        public System.Nullable<System.Guid> DeviceId;
        
        /// <summary>
        /// Gateway short identifier.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Gateway short identifier.", DontShow = false)]
        public System.String ShortId;
        
        /// <summary>
        /// Id of the .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public System.Guid ResourceId;
        
        /// <summary>
        /// Is archived.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public System.Boolean IsArchived;
        
        /// <summary>
        /// Last gateway heartbeat.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Last gateway heartbeat.", DontShow = false)]
        public System.DateTime LastHeartbeat;
        
        /// <summary>
        /// Id of the .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public System.Guid EndpointId;
        
        /// <summary>
        /// Settings for the gateway.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Settings for the gateway.", DontShow = false)]
        public ManagementProxy.ManagementService.GatewaySettings GatewaySettings;
        
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds the DTO, sends exactly one CreateRequest and emits the result. Nothing here
        /// catches exceptions, so a failure in conversion, casting or ExecuteRequest propagates out
        /// of this method.
        /// </summary>
        protected override void InternalProcess()
        {
            var dto = new CustomerGatewayDTO();
            // Each field is copied only when its key is in BoundParameters, meaning the caller
            // passed it. Most of these fields are value types, so an omitted -Id would read
            // Guid.Empty and an omitted -IsDeleted would read false, and those defaults would
            // overwrite the DTO's own values. With the check, omitting -Version leaves dto.Version
            // as the DTO set it rather than forcing 0.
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
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                dto.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                dto.OrganizationId = this.OrganizationId;
            }
            // Name is mandatory, so PowerShell must bind it before processing and this branch
            // always runs; it keeps the same shape as the other checks.
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                dto.Name = this.Name;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
            {
                // DeviceId is nullable, so a caller can bind an explicit $null; the key is then
                // present and null is copied rather than skipped.
                dto.DeviceId = this.DeviceId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ShortId"))
            {
                dto.ShortId = this.ShortId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ResourceId"))
            {
                dto.ResourceId = this.ResourceId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
            {
                dto.IsArchived = this.IsArchived;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LastHeartbeat"))
            {
                dto.LastHeartbeat = this.LastHeartbeat;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("EndpointId"))
            {
                dto.EndpointId = this.EndpointId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GatewaySettings"))
            {
                dto.GatewaySettings = this.GatewaySettings;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                dto.AccessLevel = this.AccessLevel;
            }

            var request = new CreateRequest { Ticket = this.Ticket };
            // The request holds exactly one entity. The cast requires CreateInternalObject to
            // produce a CustomerGateway and throws InvalidCastException otherwise.
            request.Entities = new Entity[] { (CustomerGateway)dto.CreateInternalObject() };

            // ExecuteRequest's result is cast to CreateResponse; a different response type raises
            // InvalidCastException here.
            var response = (CreateResponse)this.ExecuteRequest(request);
            // Single throws InvalidOperationException unless the response holds exactly one
            // entity, which matches the one sent. The as-cast yields null rather than throwing if
            // that entity is not a CustomerGateway.
            var item = response.Entities.Single() as CustomerGateway;

            // The entity returned by the service is written, not the input DTO, so the output
            // shows what the service sent back rather than what was submitted. Passing true tells
            // PowerShell to enumerate the object if it is a collection.
            this.WriteObject(new CustomerGatewayDTO(item), true);
        }
    }
}
