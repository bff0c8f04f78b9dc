/*
 * Builds one mailbox asset from the cmdlet's parameters, sends it to the management service in a
 * create request, and writes the created asset back to the pipeline as a DTO. InternalProcess
 * copies only the parameters the caller actually supplied into a new MailboxAssetDTO. It turns
 * that DTO into the service's MailboxAsset entity, wraps it in a CreateRequest that carries the
 * Ticket inherited from BTBaseCmdLet, and passes the request to ExecuteRequest. The response's one
 * entity is wrapped in a fresh DTO, so the output shows what the service returned rather than the
 * input values.
 */
using System;
using System.Management.Automation;
using System.Linq;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Create new entity.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_MailboxAsset")]
    [Description("Represents a mailbox asset in MigrationWiz.")]
    public class AddBTMailboxAsset : BTBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;
        /// <summary>
        /// Project id or mailbox connector id.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Project id or mailbox connector id.", DontShow = false)]
        public Guid ConnectorId;
        /// <summary>
        /// Mailbox id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox id.", DontShow = false)]
        public Guid MailboxId;
        /// <summary>
        /// Asset type.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Asset type.", DontShow = false)]
        public ManagementProxy.ManagementService.MailboxAssetType AssetType;
        /// <summary>
        /// Asset name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset name.", DontShow = false)]
        public String AssetName;
        /// <summary>
        /// Asset uri.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri.", DontShow = false)]
        public String AssetUri;
        /// <summary>
        /// Asset uri expiry date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset uri expiry date.", DontShow = false)]
        public DateTime AssetUriExpiryDate;
        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;
        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;
        /// <summary>
        /// Is deleted flag.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted flag.", DontShow = false)]
        public Boolean IsDeleted;
        /// <summary>
        /// Asset file mime type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file mime type.", DontShow = false)]
        public String MimeType;
        /// <summary>
        /// Asset file size.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset file size.", DontShow = false)]
        public Int64 Size;
        /// <summary>
        /// Asset status.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Asset status.", DontShow = false)]
        public ManagementProxy.ManagementService.MailboxAssetStatus AssetStatus;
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
            // Initialize the new entity.
            WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO MailboxAssetDTO = new WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO();
            // Each field is copied only when its name appears in BoundParameters, because the
            // cmdlet's fields hold default values when they are not supplied. Without the check,
            // Id would send Guid.Empty and CreateDate would send DateTime.MinValue; with it,
            // unbound fields keep whatever the new DTO already holds. Each key string must match
            // its field name exactly, or a supplied value is silently dropped.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                MailboxAssetDTO.Id = this.Id;
            }
            // ConnectorId and AssetType are mandatory, so whenever the cmdlet runs through the
            // PowerShell binder these two checks pass.
            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                MailboxAssetDTO.ConnectorId = this.ConnectorId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                MailboxAssetDTO.MailboxId = this.MailboxId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetType"))
            {
                MailboxAssetDTO.AssetType = this.AssetType;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetName"))
            {
                MailboxAssetDTO.AssetName = this.AssetName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetUri"))
            {
                MailboxAssetDTO.AssetUri = this.AssetUri;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetUriExpiryDate"))
            {
                MailboxAssetDTO.AssetUriExpiryDate = this.AssetUriExpiryDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                MailboxAssetDTO.CreateDate = this.CreateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                MailboxAssetDTO.UpdateDate = this.UpdateDate;
            }
            // For a Boolean this check separates -IsDeleted:$false from leaving the parameter out.
            // The cmdlet field is false in both cases, but only the first writes false into the
            // DTO.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                MailboxAssetDTO.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MimeType"))
            {
                MailboxAssetDTO.MimeType = this.MimeType;
            }
            // Passing -Size 0 is bound and sends 0, while omitting Size leaves the DTO's own value
            // untouched.
            if (this.MyInvocation.BoundParameters.ContainsKey("Size"))
            {
                MailboxAssetDTO.Size = this.Size;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AssetStatus"))
            {
                MailboxAssetDTO.AssetStatus = this.AssetStatus;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                MailboxAssetDTO.AccessLevel = this.AccessLevel;
            }
            // CreateInternalObject produces the service-side entity; the explicit cast throws
            // InvalidCastException if that entity is not a MailboxAsset.
            ManagementProxy.ManagementService.MailboxAsset intMailboxAsset = (ManagementProxy.ManagementService.MailboxAsset)MailboxAssetDTO.CreateInternalObject();

            // Invoke the request.
            ManagementProxy.ManagementService.CreateRequest createRequest = new ManagementProxy.ManagementService.CreateRequest(); ;
            // The request carries the Ticket property from the base class, and its entity array
            // holds just this one asset.
            createRequest.Ticket = this.Ticket;
            createRequest.Entities = new ManagementProxy.ManagementService.Entity[] { intMailboxAsset };
            // ExecuteRequest belongs to BTBaseCmdLet and returns a general response that is cast
            // to CreateResponse; a response of another type throws InvalidCastException here.
            ManagementProxy.ManagementService.CreateResponse createResponse = (ManagementProxy.ManagementService.CreateResponse)ExecuteRequest(createRequest);

            // Single() throws InvalidOperationException if the response holds zero entities or
            // more than one, so exactly one created asset must come back. The 'as' cast yields
            // null instead of throwing when that entity is not a MailboxAsset. With
            // enumerateCollection set to true, a lone DTO that is not itself a collection is
            // written as one object.
            this.WriteObject(new WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO(createResponse.Entities.Single() as ManagementProxy.ManagementService.MailboxAsset), enumerateCollection: true);
        }
    }
}
