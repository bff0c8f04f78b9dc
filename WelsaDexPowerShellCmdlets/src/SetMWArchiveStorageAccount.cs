/*
 * Applies caller-supplied property values to a batch of archive storage account entities and sends
 * them back in a single update request. InternalProcess first replaces the bound array with the
 * result of LinqUtils.CloneObject, then writes each bound parameter onto every entity in that
 * array. Only parameters the caller actually supplied are written. The updated array is sent once,
 * and the entities in the response are emitted to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;
    using System.ComponentModel;
    using MigrationProxy.WebApi;

    /// <summary>
    /// Updates <see cref="MigrationProxy.WebApi.ArchiveStorageAccount" /> entities in the database.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_ArchiveStorageAccount")]
    [Description("Represents an archive storage account.")]
    public class SetMWArchiveStorageAccount : MWBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(
            Mandatory = true, 
            HelpMessage = "The entities to update.",
            DontShow = false)]
        public ArchiveStorageAccount[] archivestorageaccount;

        /// <summary>
        /// The create date of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Create date.",
            DontShow = false)]
        public DateTime CreateDate;

        /// <summary>
        /// The update date of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Update date.",
            DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// The source mailbox id of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Source MailboxId.  The mailbox that created this storage account (if applicable).",
            DontShow = false)]
        public Guid SourceMailboxId;

        /// <summary>
        /// The source connector id of the entity.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Source ConnectorId.  The connector that created this storage account (if applicable).",
            DontShow = false)]
        public Guid SourceConnectorId;

        /// <summary>
        /// The Account type
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The Account Type (Azure/AWS etc)",
            DontShow = false)]
        public ArchiveStorageAccountType AccountType;

        /// <summary>
        /// The storage account usage.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The Account Usage (e.g DataBlob, DataFiles etc)",
            DontShow = false)]
        public ArchiveStorageAccountUsage AccountUsage;

        /// <summary>
        /// The account name of the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The Name of the storage account",
            DontShow = false)]
        public String AccountName;
        
        /// <summary>
        /// The unencrypted account key of the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Unencrypted account key.",
            DontShow = false)]
        public String AccountKey;

        /// <summary>
        /// The name of the main container in the storage account.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The name of the primary blob container to use in the storage account.\n            Even though one account can have multiple containers, we assume a 1:1 mapping as we always\n            have a single container and this avoids adding yet another table we have to link into.",
            DontShow = false)]
        public String PrimaryContainerName;

        /// <summary>
        /// The URL suffix to access to the storage account (e.g. .blob.core.windows.net/)
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The URL suffix of the object (e.g. .blob.core.windows.net/)",
            DontShow = false)]
        public String UrlSuffix;

        /// <summary>
        /// The access level.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "True if the entity is built by a query containing only some columns.",
            DontShow = false)]
        public string AccessLevel;

        /// <summary>
        /// Executes the data processing for the cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            // The entities changed in the loop and sent in the update are the ones returned by
            // CloneObject, not the ones originally bound, because the field is overwritten here
            // before any setter runs.
            this.archivestorageaccount = WelsaDex.LinqUtils.CloneObject(this.archivestorageaccount);

            // Every entity in the batch receives the same values, so passing one AccountName with
            // three entities sets that name on all three.
            foreach (var entity in this.archivestorageaccount)
            {
                // Checking BoundParameters matters here because DateTime, Guid and enum fields
                // always hold a value. Without this check, an unset CreateDate would overwrite
                // each entity with DateTime's default. With only -AccountName given, this branch
                // and the other unrelated branches are skipped and those properties keep their
                // current values.
                if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate") == true)
                {
                    entity.CreateDate = this.CreateDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate") == true)
                {
                    entity.UpdateDate = this.UpdateDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SourceMailboxId") == true)
                {
                    // A Guid passed explicitly is written as given, including an all-zero value if
                    // that is what the caller bound.
                    entity.SourceMailboxId = this.SourceMailboxId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SourceConnectorId") == true)
                {
                    entity.SourceConnectorId = this.SourceConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccountType") == true)
                {
                    entity.AccountType = this.AccountType;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccountUsage") == true)
                {
                    entity.AccountUsage = this.AccountUsage;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccountName") == true)
                {
                    entity.AccountName = this.AccountName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccountKey") == true)
                {
                    // The plain key is written to AccountKey. AccountKeyEncrypted is not set by
                    // this cmdlet.
                    entity.AccountKey = this.AccountKey;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryContainerName") == true)
                {
                    entity.PrimaryContainerName = this.PrimaryContainerName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UrlSuffix") == true)
                {
                    entity.UrlSuffix = this.UrlSuffix;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel") == true)
                {
                    // AccessLevel is passed through as a plain string, with no check on its value.
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // Assemble the request.
            var updateRequest = new UpdateRequest();
            // All entities go out in one request, so the whole batch is sent in a single call
            // rather than one call per entity.
            updateRequest.Ticket = this.Ticket;
            updateRequest.Entities = archivestorageaccount;
            var updateResponse = this.ExecuteRequest(updateRequest) as UpdateResponse;
            // Passing true enumerates the returned collection, writing each updated entity to the
            // pipeline separately instead of one array object.
            this.WriteObject(updateResponse.Entities, true);
        }
    }
}
