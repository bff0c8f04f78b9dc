/*
 * Applies the same set of field changes to one or more hybrid mailbox DTOs, sends them to the
 * management service in a single update request, and writes the updated mailboxes to the pipeline.
 * InternalProcess first clones the incoming DTOs, then overwrites on each clone only the fields
 * whose parameters the caller supplied. It converts each clone to the service's HybridMailbox
 * entity and gathers them into one UpdateRequest carrying the inherited Ticket. Each entity in the
 * UpdateResponse is wrapped in a new DTO, and the DTOs are emitted one by one.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Update an entity.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_HybridMailbox")]
    [Description("Represents a hybrid mailbox in MigrationWiz.")]
    public class SetBTHybridMailbox : BTBaseCmdLet
    {
		/// <summary>
		/// Entities to update.
		/// </summary>
		[Parameter(ParameterSetName = "Environment",  Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url",          Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public WelsaDex.PowerShell.DTOs.BT.HybridMailboxDTO[]   hybridmailbox;
        
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;
        /// <summary>
        /// Batch ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Batch ID.", DontShow = false)]
        public Guid BatchId;
        /// <summary>
        /// Previous batch ID attached.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Previous batch ID attached.", DontShow = false)]
        public Guid? PreBatchId;
        /// <summary>
        /// Connector ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;
        /// <summary>
        /// Organization Unit ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization Unit ID.", DontShow = false)]
        public Guid OrganizationalUnitId;
        /// <summary>
        /// Primary SMTP address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP address.", DontShow = false)]
        public string PrimarySMTPAddress;
        /// <summary>
        /// Status.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public ManagementProxy.ManagementService.HybridMigrationStatus Status;
        /// <summary>
        /// Status message.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
        public string StatusMessage;
        /// <summary>
        /// The hybrid preferences.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.", DontShow = false)]
        public ManagementProxy.ManagementService.HybridPreferences Preferences;
        /// <summary>
        /// Exchange Guid.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Exchange Guid.", DontShow = false)]
        public Guid? ExchangeGuid;
        /// <summary>
        /// Delegate Group Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Delegate Group Id.", DontShow = false)]
        public Guid? DelegateGroupId;
        /// <summary>
        /// ID of the license pack attached to this hybrid mailbox.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the license pack attached to this hybrid mailbox.", DontShow = false)]
        public Guid LicensePackId;
        /// <summary>
        /// License status for this mailbox.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "License status for this mailbox.", DontShow = false)]
        public ManagementProxy.ManagementService.HybridLicenseStatus LicenseStatus;
        /// <summary>
        /// Mailbox items count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox items count.", DontShow = false)]
        public Nullable<int> MailboxItemsCount;
        /// <summary>
        /// Mailbox size in KB.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size in KB.", DontShow = false)]
        public Nullable<int> MailboxSizeInKB;
        /// <summary>
        /// Recipient type details.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Recipient type details.", DontShow = false)]
        public string RecipientTypeDetails;
        /// <summary>
        /// User principal name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User principal name.", DontShow = false)]
        public string UserPrincipalName;
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        /// <summary>
        /// The main block of the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // Make sure updating does not modify the input objects.
            hybridmailbox = LinqUtils.CloneObject(hybridmailbox);

            // Update the fields.
            List<ManagementProxy.ManagementService.HybridMailbox> lsthybridmailbox = new List<ManagementProxy.ManagementService.HybridMailbox>();
            // Every DTO receives the same values. If two mailboxes are passed with -Status, both
            // get that Status, and each keeps its own other fields, such as its
            // PrimarySMTPAddress. Because the loop works on the clones, the objects the caller
            // passed in keep their old values.
            foreach(WelsaDex.PowerShell.DTOs.BT.HybridMailboxDTO HybridMailboxDTO in this.hybridmailbox)
            {
                // Checking BoundParameters stops omitted parameters from overwriting existing
                // values with defaults such as false, Guid.Empty or null. A parameter passed with
                // its default value, for example -IsDeleted:$false, is still applied.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    HybridMailboxDTO.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("BatchId"))
                {
                    HybridMailboxDTO.BatchId = this.BatchId;
                }
                // PreBatchId, ExchangeGuid and DelegateGroupId are nullable, so passing $null
                // explicitly is bound and clears the stored value, while leaving the parameter out
                // keeps it.
                if (this.MyInvocation.BoundParameters.ContainsKey("PreBatchId"))
                {
                    HybridMailboxDTO.PreBatchId = this.PreBatchId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    HybridMailboxDTO.ConnectorId = this.ConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationalUnitId"))
                {
                    HybridMailboxDTO.OrganizationalUnitId = this.OrganizationalUnitId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
                {
                    // A bound string replaces the stored one as given, so passing an empty string
                    // writes an empty PrimarySMTPAddress rather than keeping the old address.
                    HybridMailboxDTO.PrimarySMTPAddress = this.PrimarySMTPAddress;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    HybridMailboxDTO.Status = this.Status;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
                {
                    HybridMailboxDTO.StatusMessage = this.StatusMessage;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Preferences"))
                {
                    HybridMailboxDTO.Preferences = this.Preferences;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeGuid"))
                {
                    HybridMailboxDTO.ExchangeGuid = this.ExchangeGuid;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
                {
                    HybridMailboxDTO.DelegateGroupId = this.DelegateGroupId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
                {
                    HybridMailboxDTO.LicensePackId = this.LicensePackId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseStatus"))
                {
                    HybridMailboxDTO.LicenseStatus = this.LicenseStatus;
                }
                // MailboxItemsCount and MailboxSizeInKB are Nullable<int> and can be cleared the
                // same way by passing $null explicitly.
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxItemsCount"))
                {
                    HybridMailboxDTO.MailboxItemsCount = this.MailboxItemsCount;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSizeInKB"))
                {
                    // The size is counted in kilobytes, so a 2 MB mailbox is given as 2048.
                    HybridMailboxDTO.MailboxSizeInKB = this.MailboxSizeInKB;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("RecipientTypeDetails"))
                {
                    HybridMailboxDTO.RecipientTypeDetails = this.RecipientTypeDetails;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UserPrincipalName"))
                {
                    HybridMailboxDTO.UserPrincipalName = this.UserPrincipalName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    HybridMailboxDTO.AccessLevel = this.AccessLevel;
                }
                // The explicit cast throws InvalidCastException if CreateInternalObject returns
                // anything other than a HybridMailbox, which stops the cmdlet before any request
                // is sent.
                lsthybridmailbox.Add((ManagementProxy.ManagementService.HybridMailbox)HybridMailboxDTO.CreateInternalObject());
            }

            // All mailboxes in this call go into one request, so ten DTOs produce one service call
            // rather than ten.
            ManagementProxy.ManagementService.UpdateRequest updateRequest = new ManagementProxy.ManagementService.UpdateRequest(); ;
            updateRequest.Ticket = this.Ticket;
            // The entities keep the order of the input array.
            updateRequest.Entities = lsthybridmailbox.ToArray();
            // A response of any type other than UpdateResponse makes this cast throw.
            ManagementProxy.ManagementService.UpdateResponse updateResponse = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(updateRequest);

            // Return list of updated HybridMailbox.
            List<WelsaDex.PowerShell.DTOs.BT.HybridMailboxDTO> lsttHybridMailboxDTO = new List<WelsaDex.PowerShell.DTOs.BT.HybridMailboxDTO>();
            // Output is built from the entities the service returns, not from the local clones, so
            // it shows the state the service reports after the update.
            foreach (ManagementProxy.ManagementService.Entity Entity in updateResponse.Entities)
            {
                // The direct cast throws InvalidCastException if a returned entity is not a
                // HybridMailbox.
                lsttHybridMailboxDTO.Add(new WelsaDex.PowerShell.DTOs.BT.HybridMailboxDTO((ManagementProxy.ManagementService.HybridMailbox)Entity));
            }
            // Passing true enumerates the array, so each DTO is written to the pipeline as its own
            // object rather than as one array object; an empty response writes nothing.
            this.WriteObject(lsttHybridMailboxDTO.ToArray(), true);
        }
    }
}
