/*
 * Builds a MailboxConnectorDetails entity from the cmdlet parameters the caller actually supplied.
 * It sends that entity to the management service in a single create request and writes the
 * returned entity back to the pipeline as a DTO. Parameter values go into a fresh
 * MailboxConnectorDetailsDTO, which converts itself to the service entity. The request carries the
 * Ticket and is dispatched through ExecuteRequest, both inherited from BTBaseCmdLet.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    #region Namespaces
    using System;
    using System.Linq;
    using System.Management.Automation;
    using WelsaDex.PowerShell.DTOs.BT;
    using ManagementProxy.ManagementService;
    using Newtonsoft.Json;
    using System.ComponentModel;
    using System.Management.Automation.Host;
    #endregion

    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Add, "BT_MailboxConnectorDetails")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class AddBTMailboxConnectorDetails : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Every parameter is optional and starts at its type default, and that default never
        /// reaches the request unless the parameter name appears in BoundParameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id = default(System.Guid);

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public System.Boolean IsDeleted = default(System.Boolean);

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public System.DateTime CreateDate = default(System.DateTime);

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public System.DateTime UpdateDate = default(System.DateTime);

        [Parameter(Mandatory = false, HelpMessage = "Project Order.")]
        public System.Int32 Order = default(System.Int32);

        /// <summary>
        /// Nullable, so a bound value of $null is copied to the DTO as null rather than as the
        /// enum's default member.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Automatically Detected Destination Tenant Zone")]
        public global::ManagementProxy.ManagementService.ZoneRequirements? AutomaticallyDetectedDestinationTenantZone = default(global::ManagementProxy.ManagementService.ZoneRequirements?);

        [Parameter(Mandatory = false, HelpMessage = "Automatically Detected Destination Tenant Country Code")]
        public System.String TenantCountryCode = default(System.String);

        [Parameter(Mandatory = false, HelpMessage = "Server Zone Requirements Name")]
        public System.String ServerZoneRequirementsName = default(System.String);

        [Parameter(Mandatory = false, HelpMessage = "todo")]
        public System.Boolean PageAutoRefresh = default(System.Boolean);

        [Parameter(Mandatory = false, HelpMessage = "todo")]
        public System.Int32 PageAutoRefreshInterval = default(System.Int32);

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel = default(global::ManagementProxy.ManagementService.AccessLevel);


        #endregion

        #region Methods
        /// <summary>
        /// Does the whole create in one pass: fill a new DTO, convert it, send it, and echo the
        /// created entity.
        /// </summary>
        protected override void InternalProcess()
        {
            var dto = new MailboxConnectorDetailsDTO();

            #region Fill DTO from the cmdlet parameters

            // Each block below copies one field only when the caller named it, leaving every other
            // DTO property at whatever the DTO constructor set.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                dto.Id = this.Id;
            }

            // Gating on BoundParameters rather than on the value matters for defaults: passing
            // -IsDeleted:$false sets the DTO property to false, while omitting the switch leaves
            // it untouched, although the field holds false in both cases.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                dto.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                dto.CreateDate = this.CreateDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                dto.UpdateDate = this.UpdateDate;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Order"))
            {
                dto.Order = this.Order;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AutomaticallyDetectedDestinationTenantZone"))
            {
                dto.AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TenantCountryCode"))
            {
                dto.TenantCountryCode = this.TenantCountryCode;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ServerZoneRequirementsName"))
            {
                dto.ServerZoneRequirementsName = this.ServerZoneRequirementsName;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefresh"))
            {
                dto.PageAutoRefresh = this.PageAutoRefresh;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefreshInterval"))
            {
                dto.PageAutoRefreshInterval = this.PageAutoRefreshInterval;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                dto.AccessLevel = this.AccessLevel;
            }

            #endregion

            // The result of CreateInternalObject is cast to MailboxConnectorDetails and wrapped in
            // a one-element array; the cast throws InvalidCastException if another entity type
            // comes back.
            var request = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (MailboxConnectorDetails)dto.CreateInternalObject() },
            };

            // ExecuteRequest returns a general response, so it is cast to CreateResponse, and a
            // different response type would throw here.
            var response = (CreateResponse)ExecuteRequest(request);
            // Single throws unless exactly one entity comes back, matching the one entity sent;
            // the as-cast yields null instead of throwing if that entity is not a
            // MailboxConnectorDetails.
            var entity = response.Entities.Single() as MailboxConnectorDetails;

            // The output is built from the entity the service returned, not from the DTO that was
            // sent, so callers see the service's values.
            this.WriteObject(new MailboxConnectorDetailsDTO(entity), true);
        }
        #endregion
    }
}
