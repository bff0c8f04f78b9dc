/*
 * Creates one mailbox migration record through the web API from PowerShell parameters. When the
 * cmdlet runs, InternalProcess copies every bound parameter, or its field default if it was not
 * supplied, into a new MailboxMigration entity. It sends that entity alone in a CreateRequest,
 * authenticated with the Ticket held by the MWBaseCmdLet base class. It then writes the entities
 * returned in the CreateResponse to the pipeline. No validation or cross-field checks happen here,
 * so whatever values the caller gives are passed through unchanged.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System.ComponentModel;
    using System.Management.Automation;
    using MigrationProxy.WebApi;

    /// <summary>
    /// PowerShell exposes this class as the command Add-MW_MailboxMigration, built from the Add
    /// verb and the noun in the attribute.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_MailboxMigration")]
    [Description("Represents a mailbox migration.")]

    public class AddMWMailboxMigration : MWBaseCmdLet
    {

        /// <summary>
        /// An unset Id is sent as Guid.Empty, and how the server treats an empty Id is decided by
        /// the service, not here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id = System.Guid.Empty;

        /// <summary>
        /// Non-nullable DateTime parameters that are not bound keep default(DateTime), which is
        /// DateTime.MinValue, and are sent as that value rather than omitted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;

        /// <summary>
        /// MailboxId, ConnectorId and UserId are mandatory, so PowerShell requires a value before
        /// the cmdlet runs, and their Guid.Empty initializers are always overwritten when the
        /// command is invoked.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Mailbox ID.", DontShow = false)]
        public System.Guid MailboxId = System.Guid.Empty;

        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public System.Guid ConnectorId = System.Guid.Empty;

        /// <summary>
        /// Optional Guid parameters such as ServerId, LicensePackId, MasterLicensePackId and
        /// ProductSkuId default to Guid.Empty when omitted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Server ID.", DontShow = false)]
        public System.Guid ServerId;

        [Parameter(Mandatory = true, HelpMessage = "User ID.", DontShow = false)]
        public System.Guid UserId = System.Guid.Empty;

        /// <summary>
        /// ItemEndDate defaults to DateTime.MaxValue, which leaves the end of the item date window
        /// open. Passing $null explicitly sends null instead.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public System.DateTime? ItemEndDate = System.DateTime.MaxValue;

        /// <summary>
        /// ItemStartDate has no initializer, so when omitted it is sent as null.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public System.DateTime? ItemStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Use server affinity.", DontShow = false)]
        public bool UseServerAffinity;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version;

        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public string Tags;

        [Parameter(Mandatory = false, HelpMessage = "Start date.", DontShow = false)]
        public System.DateTime StartDate;

        [Parameter(Mandatory = false, HelpMessage = "Start requested date.", DontShow = false)]
        public System.DateTime StartRequestedDate;

        [Parameter(Mandatory = false, HelpMessage = "Complete date.", DontShow = false)]
        public System.DateTime CompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Failure message.", DontShow = false)]
        public string FailureMessage;

        [Parameter(Mandatory = false, HelpMessage = "Failure stack.", DontShow = false)]
        public string FailureStack;

        [Parameter(Mandatory = false, HelpMessage = "IP address of the client who started the migration.", DontShow = false)]
        public string IpAddress;

        /// <summary>
        /// When omitted, numeric limits such as MaximumDataTransfer and MaximumItemsPerFolder are
        /// sent as 0, and the switch-like bools are sent as false.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer.", DontShow = false)]
        public long MaximumDataTransfer;

        [Parameter(Mandatory = false, HelpMessage = "Max items per folder.", DontShow = false)]
        public int MaximumItemsPerFolder;

        /// <summary>
        /// Priority is the only numeric parameter with a non-zero default, so an omitted value is
        /// sent as 1.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Priority.", DontShow = false)]
        public int Priority = 1;

        [Parameter(Mandatory = false, HelpMessage = "Repair start date.", DontShow = false)]
        public System.DateTime RepairStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Repair end date.", DontShow = false)]
        public System.DateTime RepairEndDate;

        /// <summary>
        /// An omitted Status is sent as Pending, while an omitted Type is sent as the enum's zero
        /// value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxQueueStatus Status = MigrationProxy.WebApi.MailboxQueueStatus.Pending;

        [Parameter(Mandatory = false, HelpMessage = "Type.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxQueueTypes Type;

        [Parameter(Mandatory = false, HelpMessage = "License pack ID.", DontShow = false)]
        public System.Guid LicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).", DontShow = false)]
        public System.Guid MasterLicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "Whether a license was consumed.", DontShow = false)]
        public bool ConsumedLicense;

        [Parameter(Mandatory = false, HelpMessage = "Restriction.", DontShow = false)]
        public string Restriction;

        [Parameter(Mandatory = false, HelpMessage = "Migration Server Ip.", DontShow = false)]
        public string MigrationServerIp;

        /// <summary>
        /// ItemTypes and AssignmentCount are nullable, so leaving them out sends null rather than a
        /// zero enum or count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Items types that are enabled for this migration.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxItemTypes? ItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Serialized extended item types that are enabled for this migration.", DontShow = false)]
        public string ExtendedItemTypes;

        [Parameter(Mandatory = false, HelpMessage = "Token.", DontShow = false)]
        public string AccessToken;

        [Parameter(Mandatory = false, HelpMessage = "Product SKU ID override.", DontShow = false)]
        public System.Guid ProductSkuId;

        [Parameter(Mandatory = false, HelpMessage = "The number of times the migration has been assigned to a server.", DontShow = false)]
        public int? AssignmentCount;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;

        /// <summary>
        /// Builds the request from the parameter fields and emits the service's result. It keeps no
        /// state between invocations apart from the bound fields.
        /// </summary>
        protected override void InternalProcess()
        {
            // The entity is built field by field so that each parameter maps one-to-one to the
            // property of the same name. A new parameter therefore needs both a field above and an
            // assignment here.
            MigrationProxy.WebApi.MailboxMigration entity = new MigrationProxy.WebApi.MailboxMigration();
            entity.Id = this.Id;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.MailboxId = this.MailboxId;
            entity.ConnectorId = this.ConnectorId;
            entity.ServerId = this.ServerId;
            entity.UserId = this.UserId;
            entity.ItemEndDate = this.ItemEndDate;
            entity.ItemStartDate = this.ItemStartDate;
            entity.UseServerAffinity = this.UseServerAffinity;
            entity.Version = this.Version;
            entity.Tags = this.Tags;
            entity.StartDate = this.StartDate;
            entity.StartRequestedDate = this.StartRequestedDate;
            entity.CompleteDate = this.CompleteDate;
            entity.FailureMessage = this.FailureMessage;
            entity.FailureStack = this.FailureStack;
            entity.IpAddress = this.IpAddress;
            entity.MaximumDataTransfer = this.MaximumDataTransfer;
            entity.MaximumItemsPerFolder = this.MaximumItemsPerFolder;
            entity.Priority = this.Priority;
            entity.RepairStartDate = this.RepairStartDate;
            entity.RepairEndDate = this.RepairEndDate;
            entity.Status = this.Status;
            entity.Type = this.Type;
            entity.LicensePackId = this.LicensePackId;
            entity.MasterLicensePackId = this.MasterLicensePackId;
            entity.ConsumedLicense = this.ConsumedLicense;
            entity.Restriction = this.Restriction;
            entity.MigrationServerIp = this.MigrationServerIp;
            entity.ItemTypes = this.ItemTypes;
            entity.ExtendedItemTypes = this.ExtendedItemTypes;
            entity.AccessToken = this.AccessToken;
            entity.ProductSkuId = this.ProductSkuId;
            entity.AssignmentCount = this.AssignmentCount;
            entity.AccessLevel = this.AccessLevel;


            // The create request's Entities array carries exactly one element, the entity built
            // above.
            CreateRequest request = new CreateRequest();
            // The Ticket comes from the base class and is attached as is, with no check here that
            // it is set.
            request.Ticket = this.Ticket;
            request.Entities = new MigrationProxy.WebApi.Entity[] { entity };
            // The result is cast directly to CreateResponse, so a response of any other type
            // throws InvalidCastException instead of producing output.
            CreateResponse response = (CreateResponse)this.ExecuteRequest(request);

            // Passing true makes WriteObject enumerate the returned array and send each entity to
            // the pipeline as a separate object. The array itself is not written as a single item.
            this.WriteObject(response.Entities, true);
        }
    }
}
