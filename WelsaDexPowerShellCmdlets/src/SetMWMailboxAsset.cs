/*
 * Applies the bound parameter values to every MailboxAsset passed in and saves them in one call.
 * InternalProcess first replaces the input array with the result of LinqUtils.CloneObject. For
 * each entity it then overwrites only those properties whose parameters were bound on the command
 * line, leaving the rest as they arrived. All entities go in a single UpdateRequest with the base
 * class Ticket, and the entities from the UpdateResponse are written to the pipeline one at a
 * time.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Sets one or more MailboxAsset entities. 
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_MailboxAsset")]
    [Description("Represents a mailbox asset.")]
    public class SetMWMailboxAsset : MWBaseCmdLet
    {
        /// <summary>
        /// Gets or sets the entities to update. 
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxAsset[] mailboxasset;

        /// <summary>
        /// Gets or sets the ConnectorId. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Project id or mailbox connector id.", DontShow = false)]
        public Guid ConnectorId;

        /// <summary>
        /// Gets or sets the MailboxId. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox id.", DontShow = false)]
        public Guid MailboxId;

        /// <summary>
        /// Gets or sets the AssetType. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset type.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxAssetType AssetType;

        /// <summary>
        /// Gets or sets the AssetName. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset name.", DontShow = false)]
        public string AssetName;

        /// <summary>
        /// Gets or sets the AssetUri. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri.", DontShow = false)]
        public string AssetUri;

        /// <summary>
        /// Gets or sets the AssetUriExpiryDate. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri expiry date.", DontShow = false)]
        public DateTime AssetUriExpiryDate;

        /// <summary>
        /// Gets or sets the UpdateDate. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// Gets or sets the IsDeleted. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted flag.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Gets or sets the MimeType. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file mime type.", DontShow = false)]
        public string MimeType;

        /// <summary>
        /// Gets or sets the Size. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file size.", DontShow = false)]
        public long Size;

        /// <summary>
        /// Gets or sets the AssetStatus. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset status.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxAssetStatus AssetStatus;

        /// <summary>
        /// Gets or sets the AccessLevel. 
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;


        protected override void InternalProcess()
        {
            // The edits below go to the array returned here, which is also the array the request
            // sends, so this assignment must come before the loop.
            this.mailboxasset = LinqUtils.CloneObject(this.mailboxasset);

            // Every entity gets the same values because there is no per-entity input; setting
            // AssetName on three entities gives all three the same name.
            foreach (MigrationProxy.WebApi.MailboxAsset entity in this.mailboxasset)
            {
                // Presence in BoundParameters, not the field value, decides each update, because
                // value-type fields such as Guid, DateTime, bool and long hold their defaults when
                // unset. For example, -IsDeleted:$false is bound and sets IsDeleted to false,
                // while omitting IsDeleted keeps each entity's existing flag. Likewise an omitted
                // ConnectorId is Guid.Empty but is never written.
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    entity.ConnectorId = this.ConnectorId;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
                {
                    entity.MailboxId = this.MailboxId;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("AssetType"))
                {
                    entity.AssetType = this.AssetType;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("AssetName"))
                {
                    entity.AssetName = this.AssetName;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("AssetUri"))
                {
                    entity.AssetUri = this.AssetUri;
                }


                // The DateTime is assigned exactly as bound; this method does no time zone
                // conversion.
                if (this.MyInvocation.BoundParameters.ContainsKey("AssetUriExpiryDate"))
                {
                    entity.AssetUriExpiryDate = this.AssetUriExpiryDate;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                {
                    entity.UpdateDate = this.UpdateDate;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    entity.IsDeleted = this.IsDeleted;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("MimeType"))
                {
                    entity.MimeType = this.MimeType;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("Size"))
                {
                    entity.Size = this.Size;
                }


                if (this.MyInvocation.BoundParameters.ContainsKey("AssetStatus"))
                {
                    entity.AssetStatus = this.AssetStatus;
                }

                // AccessLevel is copied as a plain string, with no parsing or checking here.
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            // One request holds all entities, so they are sent in a single ExecuteRequest call
            // rather than one call per entity.
            var request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = this.mailboxasset
            };

            var response = this.ExecuteRequest(request) as UpdateResponse;
            // Passing true enumerates the returned collection, so each updated entity becomes its
            // own pipeline object instead of a single array.
            this.WriteObject(response.Entities, true);
        }
    }
}
