/*
 * Updates MailboxAsset entities from DTOs passed as an argument or through the pipeline. Every
 * field whose parameter the caller supplied is overridden on each DTO. The DTOs are then converted
 * to service entities and sent together in one update request. The entities the service returns
 * are turned back into DTOs and written out one by one. The overrides are applied to the array
 * returned by LinqUtils.CloneObject, which replaces the bound array before the loop starts.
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
    using System.Collections.Generic;
    #endregion

    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Set, "BT_MailboxAsset")]
    [Description("Represents a mailbox asset in MigrationWiz.")]
    public class SetBTMailboxAsset : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// The DTOs to update; the optional parameters below only overwrite selected fields on
        /// them.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public MailboxAssetDTO[] mailboxasset = null;

        /// <summary>
        /// All override parameters start at their type default and take effect only when present in
        /// BoundParameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Project id or mailbox connector id.")]
        public System.Guid ConnectorId = default(System.Guid);

        [Parameter(Mandatory = false, HelpMessage = "Mailbox id.")]
        public System.Guid MailboxId = default(System.Guid);

        [Parameter(Mandatory = false, HelpMessage = "Asset type.")]
        public global::ManagementProxy.ManagementService.MailboxAssetType AssetType = default(global::ManagementProxy.ManagementService.MailboxAssetType);

        [Parameter(Mandatory = false, HelpMessage = "Asset name.")]
        public System.String AssetName = default(System.String);

        [Parameter(Mandatory = false, HelpMessage = "Asset uri.")]
        public System.String AssetUri = default(System.String);

        [Parameter(Mandatory = false, HelpMessage = "Asset uri expiry date.")]
        public System.DateTime AssetUriExpiryDate = default(System.DateTime);

        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public System.DateTime CreateDate = default(System.DateTime);

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public System.DateTime UpdateDate = default(System.DateTime);

        [Parameter(Mandatory = false, HelpMessage = "Is deleted flag.")]
        public System.Boolean IsDeleted = default(System.Boolean);

        [Parameter(Mandatory = false, HelpMessage = "Asset file mime type.")]
        public System.String MimeType = default(System.String);

        [Parameter(Mandatory = false, HelpMessage = "Asset file size.")]
        public System.Int64 Size = default(System.Int64);

        [Parameter(Mandatory = false, HelpMessage = "Asset status.")]
        public global::ManagementProxy.ManagementService.MailboxAssetStatus AssetStatus = default(global::ManagementProxy.ManagementService.MailboxAssetStatus);

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel = default(global::ManagementProxy.ManagementService.AccessLevel);
        #endregion

        #region Methods
        /// <summary>
        /// Builds one entity per DTO in the bound array, then issues a single update for the whole
        /// batch.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone DTO isn't to alter it
            this.mailboxasset = WelsaDex.LinqUtils.CloneObject<global::WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO[]>(this.mailboxasset);

            var entities = new List<global::ManagementProxy.ManagementService.MailboxAsset>();
            // Each bound override is applied identically to every DTO: piping three assets with
            // -AssetStatus set gives all three that same status, while their other fields keep
            // their piped values.
            foreach (var dto in this.mailboxasset)
            {
                #region Fill DTO from the cmdlet parameters

                // Because copying is gated on BoundParameters, an explicit -IsDeleted:$false or
                // -Size 0 is written, while omitting the parameter keeps the DTO's own value, even
                // though the field holds the same default in both cases.
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    dto.ConnectorId = this.ConnectorId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
                {
                    dto.MailboxId = this.MailboxId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssetType"))
                {
                    dto.AssetType = this.AssetType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssetName"))
                {
                    dto.AssetName = this.AssetName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssetUri"))
                {
                    dto.AssetUri = this.AssetUri;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssetUriExpiryDate"))
                {
                    dto.AssetUriExpiryDate = this.AssetUriExpiryDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                {
                    dto.CreateDate = this.CreateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                {
                    dto.UpdateDate = this.UpdateDate;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    dto.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("MimeType"))
                {
                    dto.MimeType = this.MimeType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Size"))
                {
                    dto.Size = this.Size;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AssetStatus"))
                {
                    dto.AssetStatus = this.AssetStatus;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    dto.AccessLevel = this.AccessLevel;
                }

                #endregion

                // CreateInternalObject turns the patched DTO into the service entity, and the cast
                // throws InvalidCastException if it yields a different entity type.
                entities.Add((MailboxAsset)dto.CreateInternalObject());
            }

            // All entities go out in one request, so a batch of N DTOs costs a single service
            // call.
            var request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = entities.ToArray()
            };

            // The general response from ExecuteRequest is cast to UpdateResponse and throws if
            // another type comes back.
            var response = (UpdateResponse)ExecuteRequest(request);

            var results = new List<MailboxAssetDTO>();
            // Results are rebuilt from what the service returned rather than from the DTOs sent;
            // each entity is cast to MailboxAsset and throws if it is another type.
            foreach (var entity in response.Entities)
            {
                results.Add(new MailboxAssetDTO((MailboxAsset)entity));
            }

            // With the enumerate flag set to true the array is unrolled, so each DTO reaches the
            // pipeline as a separate object rather than as one array.
            this.WriteObject(results.ToArray(), true);
        }
        #endregion
    }
}
