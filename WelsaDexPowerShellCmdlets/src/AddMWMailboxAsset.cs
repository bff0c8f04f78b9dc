using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Security;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Adds new entities of type MailboxAsset to the given connection.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_MailboxAsset")]
    [Description("Represents a mailbox asset.")]
    public class AddMWMailboxAsset : MWBaseCmdLet
    {
        /// <summary>
        /// Run cmdlet
        /// </summary>
        protected override void InternalProcess()
        {
            // Every field is copied whether or not it was bound, so omitted parameters are sent as
            // their defaults (Guid.Empty, DateTime.MinValue, 0, false, null), unlike the Set
            // cmdlet, which copies only bound parameters.
            var mailboxasset = new MailboxAsset();
            // Id defaults to Guid.Empty when not given; any assignment of a real id is left to the
            // service.
            mailboxasset.Id = this.Id;
            // ConnectorId is mandatory, so PowerShell prompts for it or fails before this method
            // runs if it is missing.
            mailboxasset.ConnectorId = this.ConnectorId;
            mailboxasset.MailboxId = this.MailboxId;
            mailboxasset.AssetType = this.AssetType;
            mailboxasset.AssetName = this.AssetName;
            mailboxasset.AssetUri = this.AssetUri;
            // An omitted expiry date reaches the service as DateTime.MinValue, not null.
            mailboxasset.AssetUriExpiryDate = this.AssetUriExpiryDate;
            mailboxasset.CreateDate = this.CreateDate;
            mailboxasset.UpdateDate = this.UpdateDate;
            // IsDeleted is a plain bool, not a SwitchParameter, so it takes an explicit value such
            // as -IsDeleted $true and is false when omitted.
            mailboxasset.IsDeleted = this.IsDeleted;
            mailboxasset.MimeType = this.MimeType;
            mailboxasset.Size = this.Size;
            mailboxasset.AssetStatus = this.AssetStatus;
            mailboxasset.AccessLevel = this.AccessLevel;

            var createRequest = new CreateRequest
            {
                Ticket = this.Ticket
            };

            // The request carries one entity per invocation.
            createRequest.Entities = new Entity[] { mailboxasset };
            // The cast assumes the service answers a CreateRequest with a CreateResponse; any
            // other response type throws InvalidCastException here.
            var createResponse = (CreateResponse)this.ExecuteRequest(createRequest);
            // The entities returned by the service are written, not the local object, so values
            // filled in by the service show up in the output.
            this.WriteObject(createResponse.Entities, true);
        }

        /// <summary>
        /// Entity id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Entity id.")]
        public Guid Id = Guid.Empty;

        /// <summary>
        /// Project id or mailbox connector id.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Project id or mailbox connector id.")]
        public Guid ConnectorId = Guid.Empty;

        /// <summary>
        /// Mailbox id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox id.")]
        public Guid MailboxId;

        /// <summary>
        /// Asset type.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Asset type.")]
        public MailboxAssetType AssetType;

        /// <summary>
        /// Asset name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset name.")]
        public string AssetName;

        /// <summary>
        /// Asset uri.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri.")]
        public string AssetUri;

        /// <summary>
        /// Asset uri expiry date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri expiry date.")]
        public DateTime AssetUriExpiryDate;

        /// <summary>
        /// Asset create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset create date.")]
        public DateTime CreateDate;

        /// <summary>
        /// Asset update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset update date.")]
        public DateTime UpdateDate;

        /// <summary>
        /// Is deleted flag.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted flag.")]
        public bool IsDeleted;

        /// <summary>
        /// Asset file mime type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file mime type.")]
        public string MimeType;

        /// <summary>
        /// Asset file size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file size.")]
        public long Size;

        /// <summary>
        /// Asset status.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset status.")]
        public MailboxAssetStatus AssetStatus;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;
    }
}
