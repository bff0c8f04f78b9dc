/*
 * Creates one hybrid mailbox record on the migration service from the cmdlet's parameters.
 * InternalProcess copies every parameter field into a new HybridMailbox and wraps it in a
 * CreateRequest carrying the session Ticket. It sends the request through ExecuteRequest and
 * writes the entities the service returns to the pipeline. Every field is copied whether or not
 * the caller supplied it, so omitted parameters go out with their C# defaults.
 */
using ObteNix;
using System;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_HybridMailbox")]
    [Description("Represents a hybrid Mailbox.")]
    public class AddMWHybridMailbox : MWBaseCmdLet
    {
        /// <summary>
        /// Defaults to Guid.Empty when omitted, and that value is sent as the Id of the new entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="ID.", DontShow = false)]
        public Guid Id = Guid.Empty;
    
        [Parameter(Mandatory = false, HelpMessage="Batch ID.", DontShow = false)]
        public Guid BatchId;
    
        [Parameter(Mandatory = false, HelpMessage="The previous batch ID attached.", DontShow = false)]
        public Guid? PreBatchId;
    
        /// <summary>
        /// Mandatory, so PowerShell binds a value before InternalProcess runs, and the Guid.Empty
        /// initializer is not what gets sent.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage="Connector ID.", DontShow = false)]
        public Guid ConnectorId = Guid.Empty;
    
        [Parameter(Mandatory = false, HelpMessage="Organization Unit ID.", DontShow = false)]
        public Guid OrganizationalUnitId;
    
        [Parameter(Mandatory = false, HelpMessage="Primary smtp address.", DontShow = false)]
        public string PrimarySMTPAddress;
    
        [Parameter(Mandatory = false, HelpMessage="Status.", DontShow = false)]
        public HybridMigrationStatus Status;
    
        [Parameter(Mandatory = false, HelpMessage="Status message.", DontShow = false)]
        public string StatusMessage;
    
        [Parameter(Mandatory = false, HelpMessage="The hybrid preferences.", DontShow = false)]
        public HybridPreferences Preferences;
    
        /// <summary>
        /// Left unset, this is default(DateTime), which is passed to the entity as is, like the
        /// other value-type parameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage="Create date.", DontShow = false)]
        public DateTime CreateDate;
    
        [Parameter(Mandatory = false, HelpMessage="Update date.", DontShow = false)]
        public DateTime UpdateDate;
    
        [Parameter(Mandatory = false, HelpMessage="Version.", DontShow = false)]
        public int Version;
    
        [Parameter(Mandatory = false, HelpMessage="ExchangeGuid.", DontShow = false)]
        public Guid? ExchangeGuid;
    
        [Parameter(Mandatory = false, HelpMessage="Delegate Group Id.", DontShow = false)]
        public Guid? DelegateGroupId;
    
        [Parameter(Mandatory = false, HelpMessage="ID of the license pack attached to this hybrid mailbox.", DontShow = false)]
        public Guid LicensePackId;
    
        [Parameter(Mandatory = false, HelpMessage="License status for this mailbox.", DontShow = false)]
        public HybridLicenseStatus LicenseStatus;
    
        [Parameter(Mandatory = false, HelpMessage="Mailbox items count.", DontShow = false)]
        public int? MailboxItemsCount;
    
        [Parameter(Mandatory = false, HelpMessage="Mailbox size in kb.", DontShow = false)]
        public int? MailboxSizeInKB;
    
        [Parameter(Mandatory = false, HelpMessage="Recipient type details.", DontShow = false)]
        public string RecipientTypeDetails;
    
        [Parameter(Mandatory = false, HelpMessage="User principal name.", DontShow = false)]
        public string UserPrincipalName;
    
        [Parameter(Mandatory = false, HelpMessage="True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
    
        protected override void InternalProcess()
        {
            // No BoundParameters check is made here, unlike the Set cmdlet. An omitted string or
            // nullable parameter sends null, an omitted Guid sends Guid.Empty, an omitted int
            // sends 0, and an omitted enum sends its zero value.
            HybridMailbox entity = new HybridMailbox();
            entity.Id = Id;
            entity.BatchId = BatchId;
            entity.PreBatchId = PreBatchId;
            entity.ConnectorId = ConnectorId;
            entity.OrganizationalUnitId = OrganizationalUnitId;
            entity.PrimarySMTPAddress = PrimarySMTPAddress;
            entity.Status = Status;
            entity.StatusMessage = StatusMessage;
            entity.Preferences = Preferences;
            entity.CreateDate = CreateDate;
            entity.UpdateDate = UpdateDate;
            entity.Version = Version;
            entity.ExchangeGuid = ExchangeGuid;
            entity.DelegateGroupId = DelegateGroupId;
            entity.LicensePackId = LicensePackId;
            entity.LicenseStatus = LicenseStatus;
            entity.MailboxItemsCount = MailboxItemsCount;
            entity.MailboxSizeInKB = MailboxSizeInKB;
            entity.RecipientTypeDetails = RecipientTypeDetails;
            entity.UserPrincipalName = UserPrincipalName;
            entity.AccessLevel = AccessLevel;
    
            CreateRequest request = new CreateRequest();
            request.Ticket = Ticket;
            // The request holds exactly one entity, so creating several mailboxes takes one cmdlet
            // call per mailbox.
            request.Entities = new Entity[] { entity };
    
            // The explicit cast throws InvalidCastException if ExecuteRequest returns a response
            // of any other type.
            CreateResponse response = (CreateResponse)ExecuteRequest(request);    
    
            // enumerateCollection makes each returned entity a separate pipeline object rather
            // than one array.
            WriteObject(response.Entities, enumerateCollection: true);    
        }
    }
}
