namespace WelsaDex.Powershell.Cmdlets
{
    // Windows
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;

    // WelsaDex Library
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;
    using WelsaDex;

    // Migration Proxy SDK library
    using ManagementProxy.ManagementService;

    /// <summary>
    /// <para>AddManagementEndpoint.</para>
    /// <para>Represents an external endpoint that we support in MSPC 
    /// (e.g. O365, G Suite, Exchange 2007, Azure Storage, DropBox…)
    /// along with its configuration (admin credentials, container name, domains).</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Endpoint")]
    [Description("Represents an external endpoint that we support in MSPC \n            (e.g. O365, G Suite, Exchange 2007, Azure Storage, DropBox…)\n            along with its configuration (admin credentials, container name, domains).")]
    public class AddBTEndpoint : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(HelpMessage = "ID.", Mandatory = false, DontShow = false)]
        public Guid Id;
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(HelpMessage = "Is deleted.", Mandatory = false, DontShow = false)]
        public bool IsDeleted;
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(HelpMessage = "Created.", Mandatory = false, DontShow = false)]
        public DateTime Created;
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(HelpMessage = "Updated.", Mandatory = false, DontShow = false)]
        public DateTime Updated;
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(HelpMessage = "Version.", Mandatory = false, DontShow = false)]
        public int Version;
        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(HelpMessage = "System user ID.", Mandatory = false, DontShow = false)]
        public Guid SystemUserId;
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(HelpMessage = "Organization ID.", Mandatory = false, DontShow = false)]
        public Guid OrganizationId;
        /// <summary>
        /// Name of the endpoint.
        /// </summary>
        [Parameter(HelpMessage = "Name of the endpoint.", Mandatory = false, DontShow = false)]
        public string Name;
        /// <summary>
        /// External Id of this endpoint.
        /// </summary>
        [Parameter(HelpMessage = "External Id of this endpoint.", Mandatory = false, DontShow = false)]
        public string ExternalId;
        /// <summary>
        /// Type of endpoint.
        /// </summary>
        [Parameter(HelpMessage = "Type of endpoint.", Mandatory = true, DontShow = false)]
        public ManagementProxy.ManagementService.MailboxConnectorTypes Type;
        /// <summary>
        /// Configuration of this endpoint.
        /// </summary>
        [Parameter(HelpMessage = "Configuration of this endpoint.", Mandatory = true, DontShow = false)]
        public ManagementProxy.ManagementService.Configuration Configuration;
        /// <summary>
        /// Configuration checksum.
        /// </summary>
        [Parameter(HelpMessage = "Configuration checksum.", Mandatory = false, DontShow = false)]
        public long ConfigurationChecksum;
        /// <summary>
        /// ID of the tenant this endpoint is attached to. 
        /// Multiple endpoints can point to the same tenant.
        /// </summary>
        [Parameter(HelpMessage = "ID of the tenant this endpoint is attached to. \n            Multiple endpoints can point to the same tenant.", Mandatory = false, DontShow = false)]
        public string TenantId;
        /// <summary>
        /// Tenant name.
        /// </summary>
        [Parameter(HelpMessage = "Tenant name.", Mandatory = false, DontShow = false)]
        public string TenantName;
        /// <summary>
        /// ID of the client registered in the tenant.
        /// </summary>
        [Parameter(HelpMessage = "ID of the client registered in the tenant.", Mandatory = false, DontShow = false)]
        public Guid ClientId;
        /// <summary>
        /// Mode of synchronization for this endpoint.
        /// </summary>
        [Parameter(HelpMessage = "Mode of synchronization for this endpoint.", Mandatory = false, DontShow = false)]
        public ManagementProxy.ManagementService.EndpointSyncMode SyncMode;
        /// <summary>
        /// ID of the group representing this endpoint.
        /// </summary>
        [Parameter(HelpMessage = "ID of the group representing this endpoint.", Mandatory = false, DontShow = false)]
        public Guid GroupId;
        /// <summary>
        /// Is archived.
        /// </summary>
        [Parameter(HelpMessage = "Is archived.", Mandatory = false, DontShow = false)]
        public bool IsArchived;
        /// <summary>
        /// Id of the .
        /// </summary>
        [Parameter(HelpMessage = "Id of the .", Mandatory = false, DontShow = false)]
        public Guid ResourceId;
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", Mandatory = false, DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds one endpoint from the bound parameters, sends a create request and writes back
        /// the endpoint as the service stored it.
        /// </summary>
        protected override void InternalProcess()
        {
            // Starts from a fresh DTO, so any field the caller does not bind keeps the DTO's
            // default rather than this cmdlet's field value.
            EndpointDTO output = new EndpointDTO();
            // Each field is copied only when it was explicitly bound, so a value given on purpose
            // as false, zero or an empty Guid is kept apart from one that was left out.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                output.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                output.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                output.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                output.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                output.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                output.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                output.OrganizationId = this.OrganizationId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                output.Name = this.Name;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                output.ExternalId = this.ExternalId;
            }
            // Type and Configuration are mandatory parameters, so these two checks always pass,
            // and they are kept only to match the pattern of the others.
            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                output.Type = this.Type;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Configuration"))
            {
                output.Configuration = this.Configuration;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ConfigurationChecksum"))
            {
                output.ConfigurationChecksum = this.ConfigurationChecksum;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("TenantId"))
            {
                output.TenantId = this.TenantId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("TenantName"))
            {
                output.TenantName = this.TenantName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ClientId"))
            {
                output.ClientId = this.ClientId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SyncMode"))
            {
                output.SyncMode = this.SyncMode;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GroupId"))
            {
                output.GroupId = this.GroupId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
            {
                output.IsArchived = this.IsArchived;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ResourceId"))
            {
                output.ResourceId = this.ResourceId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                output.AccessLevel = this.AccessLevel;
            }
            // The request carries exactly one entity, and the result is read back from the
            // response.
            ManagementProxy.ManagementService.CreateRequest request = new ManagementProxy.ManagementService.CreateRequest { Ticket = this.Ticket };
            request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.Endpoint)output.CreateInternalObject() };
            var createResponse = (ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request);
            // Single throws unless the service returns exactly one entity. The as cast yields null
            // when that entity is not an Endpoint, and the null then goes into the output DTO's
            // constructor.
            ManagementProxy.ManagementService.Endpoint outputEntity = createResponse.Entities.Single() as ManagementProxy.ManagementService.Endpoint;
            // The DTO's second constructor argument is passed as null. With true, WriteObject
            // enumerates the value if it is a collection, and a single DTO is written as it
            // stands.
            this.WriteObject(new EndpointDTO(outputEntity, null), true);
        }
    }
}
