/*
 * Updates Endpoint entities from DTOs the caller passes in or pipes in. The DTOs are cloned first,
 * so the caller's objects stay untouched. On each clone, only the fields the caller explicitly
 * bound as parameters are overwritten. Each clone is then converted to a proxy Endpoint, and all
 * of them are sent in one update request. The entities the server returns are rebuilt into DTOs,
 * paired with extended properties looked up by entity id, and written to the pipeline one by one.
 */
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementService = ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_Endpoint")]
    [Description(@"Represents an external endpoint that we support in MSPC 
            (e.g. O365, G Suite, Exchange 2007, Azure Storage, DropBox…)
            along with its configuration (admin credentials, container name, domains).")]
    public class SetBTEndpoint : BTBaseCmdLet
    {
        /// <summary>
        /// The DTOs to update. Every optional parameter below is applied to every element of this
        /// array.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public EndpointDTO[] endpoint;

        /// <summary>
        /// When bound, this same value is written as the Id of every endpoint in the array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        /// <summary>
        /// Value-type parameters such as this bool can't signal "not passed" by their value, since
        /// an unbound one reads as false, 0 or an empty Guid. InternalProcess therefore checks
        /// BoundParameters rather than the field itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public System.Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public System.Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Name of the endpoint.", DontShow = false)]
        public string Name;

        [Parameter(Mandatory = false, HelpMessage = "External Id of this endpoint.", DontShow = false)]
        public string ExternalId;

        [Parameter(Mandatory = false, HelpMessage = "Type of endpoint.", DontShow = false)]
        public ManagementProxy.ManagementService.MailboxConnectorTypes Type;

        [Parameter(Mandatory = false, HelpMessage = "Configuration of this endpoint.", DontShow = false)]
        public ManagementProxy.ManagementService.Configuration Configuration;

        [Parameter(Mandatory = false, HelpMessage = "Configuration checksum.", DontShow = false)]
        public long ConfigurationChecksum;

        [Parameter(Mandatory = false, HelpMessage = @"ID of the tenant this endpoint is attached to. 
            Multiple endpoints can point to the same tenant.", DontShow = false)]
        public string TenantId;

        [Parameter(Mandatory = false, HelpMessage = "Tenant name.", DontShow = false)]
        public string TenantName;

        [Parameter(Mandatory = false, HelpMessage = "ID of the client registered in the tenant.", DontShow = false)]
        public System.Guid ClientId;

        [Parameter(Mandatory = false, HelpMessage = "Mode of synchronization for this endpoint.", DontShow = false)]
        public ManagementProxy.ManagementService.EndpointSyncMode SyncMode;

        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public bool IsArchived;

        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public System.Guid ResourceId;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;


        /// <summary>
        /// Runs in a fixed order: clone, apply bound overrides, convert, update on the server, then
        /// rebuild the output from the server's response.
        /// </summary>
        protected override void InternalProcess()
        {
            // in a pipeline situation, the endpoints will be cloned and assigned to the parameter here. 
            // this is a one to many relationship, one source can go to multiple commands. as such, we wish
            // to create our own copies instead of casting the source to avoid threading issues and unexpected
            // changes to the other subsequent commands
            this.endpoint = this.endpoint.CloneObject();

            // Processing all the passed in endpoints or concatenation of the piped in endpoints.
            var updatedEndpoints = new List<ManagementService.Endpoint>();
            // The loop works on the clones, so the overrides never reach the objects that were
            // piped in.
            foreach (var endpointDto in this.endpoint)
            {
                // Checks for each parameter if user calling the cmd wants to modify it. This is to differentiate user deliberatly
                // passing null vs not passing the parameter at all
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    // Each BoundParameters key is a string that must match the field name exactly.
                    // Renaming a field without updating its string silently stops that override
                    // from being applied.
                    endpointDto.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    endpointDto.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    endpointDto.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    endpointDto.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    endpointDto.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    endpointDto.SystemUserId = this.SystemUserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    endpointDto.OrganizationId = this.OrganizationId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    endpointDto.Name = this.Name;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
                {
                    endpointDto.ExternalId = this.ExternalId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                {
                    endpointDto.Type = this.Type;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Configuration"))
                {
                    // Unlike the scalar fields, Configuration is a whole proxy object, and binding
                    // it replaces the DTO's configuration entirely.
                    endpointDto.Configuration = this.Configuration;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ConfigurationChecksum"))
                {
                    endpointDto.ConfigurationChecksum = this.ConfigurationChecksum;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("TenantId"))
                {
                    endpointDto.TenantId = this.TenantId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("TenantName"))
                {
                    endpointDto.TenantName = this.TenantName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ClientId"))
                {
                    endpointDto.ClientId = this.ClientId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SyncMode"))
                {
                    endpointDto.SyncMode = this.SyncMode;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
                {
                    endpointDto.IsArchived = this.IsArchived;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ResourceId"))
                {
                    endpointDto.ResourceId = this.ResourceId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    endpointDto.AccessLevel = this.AccessLevel;
                }

                // Converts the edited DTO into the proxy entity the update request expects. The
                // "as" cast yields null if the result is not an Endpoint.
                updatedEndpoints.Add(endpointDto.CreateInternalObject() as ManagementService.Endpoint);
            }

            // The Ticket from the base cmdlet authenticates the request, and all edited endpoints
            // travel together in one update.
            var updateRequest = new ManagementService.UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = updatedEndpoints.ToArray()
            };
            // The loop below reads Entities from this response, so it relies on the reply being an
            // UpdateResponse.
            var updateResponse = ExecuteRequest(updateRequest) as ManagementService.UpdateResponse;
            // Builds a lookup from entity id to extended properties out of the cloned DTOs. It is
            // read below to attach those properties to each returned entity.
            var extendedProperties = this.SyncExtendedProperties<ManagementService.Endpoint>(this.endpoint);
            // resync the extended property mapping
            var outputEndpoints = new List<EndpointDTO>();
            foreach (var updatedEntity in updateResponse.Entities)
            {
                ManagementService.ExtendedProperty[] extendedProperty;
                // Every entity the server returns must have an entry in that lookup. A missing id
                // throws here, after the update has already been applied on the server, so those
                // changes remain even though no output is written.
                if (!extendedProperties.TryGetValue(updatedEntity.Id, out extendedProperty))
                {
                    throw new Exception(String.Format("Cannot find {0} in the Extended Properties dictionary. Please contact WelsaDex support.", updatedEntity.Id));
                }

                // The output is built from the server's returned entity, not from the edited
                // input, so it reflects whatever the server actually stored.
                outputEndpoints.Add(new EndpointDTO(updatedEntity as ManagementService.Endpoint, extendedProperty));
            }

            // Passing true enumerates the array, so each endpoint reaches the pipeline as a
            // separate object rather than as one array object.
            this.WriteObject(outputEndpoints.ToArray(), true);
        }
    }
}
