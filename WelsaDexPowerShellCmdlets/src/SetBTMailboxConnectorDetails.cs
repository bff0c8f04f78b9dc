/*
 * Updates mailbox connector details entities. It clones the incoming DTOs, overwrites on each
 * clone only the fields the caller explicitly passed, converts the clones to internal entities and
 * sends them all in one update request. It then writes each entity from the response back to the
 * pipeline as a DTO. A passed value is applied to every DTO in the array alike, so passing -Id
 * together with two DTOs gives both of them the same Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Cmdlet that allows for updating mailbox connectors for MigrationWiz.</para>
    /// 
    /// <para type="description">The Set-BT_MailboxConnectorDetails cmdlet represents a mailbox connector in MigrationWiz.</para>
    ///     
    /// <example>
    /// <para>This example demonstrates how to update a mailbox connector for MigrationWiz.</para>
    /// <code language="powershell">
    /// <![CDATA[Set-BT_MailboxConnectorDetails -mailboxconnectordetails $details -PageAutoRefreshInterval 60]]>
    /// </code>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_MailboxConnectorDetails")]
    [Description("Represents a mailbox connector in MigrationWiz.")]
    public class SetBTMailboxConnectorDetails : BTBaseCmdLet
    {
        #region PowerShell Cmdlet Parameters
        /// <summary>
        /// The DTOs to update can come from the pipeline, either directly or by property name, in
        /// either parameter set.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Environment")]
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = "Url")]
        
        public MailboxConnectorDetailsDTO[] mailboxconnectordetails;

		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Project Order.")]
		public int Order;


		/// <summary>
		/// The type is nullable, so a caller can explicitly pass $null. Because the parameter is
		/// then still bound, the null is copied onto each DTO.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Automatically Detected Destination Tenant Zone")]
		public ZoneRequirements? AutomaticallyDetectedDestinationTenantZone;

		[Parameter(Mandatory = false, HelpMessage = "Automatically Detected Destination Tenant Country Code")]
		public string TenantCountryCode;

		[Parameter(Mandatory = false, HelpMessage = "Server Zone Requirements Name")]
		public string ServerZoneRequirementsName;

		/// <summary>
		/// Like every optional field here, it is applied only when bound. The field's own default
		/// of false is never written unless the caller passes it.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "todo")]
		public bool PageAutoRefresh;

		[Parameter(Mandatory = false, HelpMessage = "todo")]
		public int PageAutoRefreshInterval;

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		#endregion

		protected override void InternalProcess()
        {
			// The field is reassigned to the result of CloneObject, so the assignments below act
			// on that result rather than on the array that was bound.
			this.mailboxconnectordetails = LinqUtils.CloneObject(this.mailboxconnectordetails);

			List<MailboxConnectorDetails> internalEntities = new List<MailboxConnectorDetails>();
            foreach (var entityDto in this.mailboxconnectordetails)
            {
				// Only keys present in BoundParameters are copied. For example,
				// -PageAutoRefreshInterval 60 with one DTO changes only that interval, and every
				// other field keeps the DTO's value.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					entityDto.Id = this.Id;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					entityDto.IsDeleted = this.IsDeleted;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Order"))
				{
					entityDto.Order = this.Order;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AutomaticallyDetectedDestinationTenantZone"))
				{
					entityDto.AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("TenantCountryCode"))
				{
					entityDto.TenantCountryCode = this.TenantCountryCode;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("ServerZoneRequirementsName"))
				{
					entityDto.ServerZoneRequirementsName = this.ServerZoneRequirementsName;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefresh"))
				{
					entityDto.PageAutoRefresh = this.PageAutoRefresh;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefreshInterval"))
				{
					entityDto.PageAutoRefreshInterval = this.PageAutoRefreshInterval;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					entityDto.AccessLevel = this.AccessLevel;
				}



				// The cast throws if CreateInternalObject returns anything other than a
				// MailboxConnectorDetails, which aborts the whole batch before any request is
				// sent.
				internalEntities.Add((MailboxConnectorDetails)entityDto.CreateInternalObject());
            }

            UpdateRequest request = new UpdateRequest { Ticket = this.Ticket };
            request.Entities = internalEntities.ToArray();
            
            // All entities go in one request, so an empty DTO array still sends an update with no
            // entities.
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
        
            // Convert from internal object to external object
            List<MailboxConnectorDetailsDTO> entities = new List<MailboxConnectorDetailsDTO>();

            // One DTO is produced per returned entity, in the response's order. The cast throws if
            // the service returns an entity of any other type.
            foreach (var entity in response.Entities)
            {
                entities.Add(new MailboxConnectorDetailsDTO((MailboxConnectorDetails)entity));
            }
        
            // With enumerateCollection set to true, each DTO is written as its own pipeline object
            // instead of the array being written as a single object.
            this.WriteObject(entities.ToArray(), true);
        }
    }
}
