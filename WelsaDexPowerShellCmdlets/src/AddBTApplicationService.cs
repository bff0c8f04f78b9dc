using System;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.Linq;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet class representing "Add-BT_ApplicationService".
    /// 
    /// Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_ApplicationService")]
    [Description("Represents a service that we offer (Mail Migration, Document Migration, Sales Automation, HealthCheck …) " +
    "or a 3rd-party cloud application (DocuSign, LinkedIn, GitHub …).")]
    public class AddBTApplicationService : BTBaseCmdLet
    {
        #region Input parameters

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "ID.", 
            DontShow = false)]
        public Guid Id;
        
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Is deleted.", 
            DontShow = false)]
        public Boolean IsDeleted;
        
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Created.", 
            DontShow = false)]
        public DateTime Created;
        
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Updated.", 
            DontShow = false)]
        public DateTime Updated;
        
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Version.", 
            DontShow = false)]
        public int Version;
        
        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "System user ID.", 
            DontShow = false)]
        public Guid SystemUserId;
        
        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Organization ID.", 
            DontShow = false)]
        public Guid OrganizationId;
        
        /// <summary>
        /// Service type (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Service type (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).", 
            DontShow = false)]
        public ProductType Type;
        
        /// <summary>
        /// Whether the service is active or not.
        ///             A service becomes active as soon as one project is created under this service.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Whether the service is active or not.\n            " +
    "A service becomes active as soon as one project is created under this service.", 
            DontShow = false)]
        public Boolean IsActive;
        
        /// <summary>
        /// Statistics about this service across all projects and personas e.g. item count, errors, etc.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Statistics about this service across all projects and personas e.g. item count, errors, etc.", 
            DontShow = false)]
        public ServiceStatistics StatsXml;
        
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            " +
    "and is read-only if the entity is not valid to use for an update.", 
            DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion


        /// <summary>
        /// Processes the record.
        /// </summary>
        protected override void InternalProcess()
        {

            // A new DTO is built from the parameters alone, since nothing is read from the
            // pipeline. Fields that are not bound keep the DTO's defaults and are not overwritten
            // by the cmdlet's own field defaults.
            var entity = new ApplicationServiceDTO();

            // BoundParameters is checked for the same reason as the checks in the update cmdlet. A
            // Guid.Empty Id, or false for IsDeleted or IsActive, is applied only when the user
            // typed it explicitly.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) 
            { 
                entity.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) 
            { 
                entity.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created")) 
            { 
                entity.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) 
            { 
                entity.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) 
            { 
                entity.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) 
            { 
                entity.SystemUserId = this.SystemUserId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) 
            { 
                entity.OrganizationId = this.OrganizationId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Type")) 
            { 
                entity.Type = this.Type;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsActive")) 
            { 
                entity.IsActive = this.IsActive;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("StatsXml")) 
            { 
                entity.StatsXml = this.StatsXml;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) 
            { 
                entity.AccessLevel = this.AccessLevel;
            }
            // The create request carries the caller's ticket and holds exactly one entity.
            var request = new CreateRequest() { Ticket = this.Ticket };

            // The result of CreateInternalObject is cast with "as". If it is not an
            // ApplicationService, a null entry goes into the request.
            request.Entities = new Entity[] { entity.CreateInternalObject() as ApplicationService };
            // Single throws unless the response holds exactly one entity, so an empty or
            // multi-entity reply fails here rather than writing nothing. A failed cast of the
            // response to CreateResponse would also throw here, as a NullReferenceException.
            var result = (ExecuteRequest(request) as CreateResponse).Entities.Single() as ApplicationService;
            // The created entity, as returned by the service, is written back, so any values the
            // service fills in are visible to the caller.
            WriteObject(new ApplicationServiceDTO(result), true);
        }
    } //AddBTApplicationServiceCommand
} //WelsaDex.Powershell.Cmdlets
