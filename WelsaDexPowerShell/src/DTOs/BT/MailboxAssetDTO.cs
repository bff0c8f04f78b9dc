/*
 * Mirrors a MailboxAsset from the management service as a flat PowerShell object and converts it
 * back. The constructor that takes a MailboxAsset copies each property onto the DTO and then calls
 * the base AfterCreate hook. CreateInternalObject does the reverse: it fills a new MailboxAsset
 * from the same properties and hands it to AfterCreateInternalObject. Both directions cover the
 * same fourteen properties. A property added here must go into both methods, or it is lost on a
 * round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class MailboxAssetDTO : EntityDTO {
        /// <summary>
        /// Overrides the base Id. A DTO made with the parameterless constructor keeps Guid.Empty
        /// until a caller sets it, and CreateInternalObject passes that value through unchanged.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        public Guid MailboxId { get; set; }

        public MailboxAssetType AssetType { get; set; }

        public string AssetName { get; set; }

        public string AssetUri { get; set; }

        public DateTime AssetUriExpiryDate { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public string MimeType { get; set; }

        public long Size { get; set; }

        public MailboxAssetStatus AssetStatus { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves every property at its type default: Guid.Empty, false, zero, null strings and
        /// DateTime.MinValue. CreateInternalObject on such a DTO yields a MailboxAsset holding
        /// exactly those values.
        /// </summary>
        public MailboxAssetDTO() {}

        /// <summary>
        /// Errors.AssertNotNull runs before any property of the source is read. AfterCreate runs
        /// last, so it sees the fully populated DTO.
        /// </summary>
        public MailboxAssetDTO(MailboxAsset mailboxAsset) {
            Errors.AssertNotNull(mailboxAsset);

            this.Id = mailboxAsset.Id;
            this.IsDeleted = mailboxAsset.IsDeleted;
            this.ConnectorId = mailboxAsset.ConnectorId;
            this.MailboxId = mailboxAsset.MailboxId;
            this.AssetType = mailboxAsset.AssetType;
            this.AssetName = mailboxAsset.AssetName;
            this.AssetUri = mailboxAsset.AssetUri;
            this.AssetUriExpiryDate = mailboxAsset.AssetUriExpiryDate;
            this.CreateDate = mailboxAsset.CreateDate;
            this.UpdateDate = mailboxAsset.UpdateDate;
            this.MimeType = mailboxAsset.MimeType;
            this.Size = mailboxAsset.Size;
            this.AssetStatus = mailboxAsset.AssetStatus;
            this.AccessLevel = mailboxAsset.AccessLevel;
            AfterCreate(mailboxAsset);
        }

        public override object CreateInternalObject() {
            var mailboxAsset = new MailboxAsset();
            mailboxAsset.Id = this.Id;
            mailboxAsset.IsDeleted = this.IsDeleted;
            mailboxAsset.ConnectorId = this.ConnectorId;
            mailboxAsset.MailboxId = this.MailboxId;
            mailboxAsset.AssetType = this.AssetType;
            mailboxAsset.AssetName = this.AssetName;
            mailboxAsset.AssetUri = this.AssetUri;
            mailboxAsset.AssetUriExpiryDate = this.AssetUriExpiryDate;
            mailboxAsset.CreateDate = this.CreateDate;
            mailboxAsset.UpdateDate = this.UpdateDate;
            mailboxAsset.MimeType = this.MimeType;
            mailboxAsset.Size = this.Size;
            mailboxAsset.AssetStatus = this.AssetStatus;
            mailboxAsset.AccessLevel = this.AccessLevel;

            // The method returns whatever AfterCreateInternalObject returns, typed as object,
            // rather than the local MailboxAsset directly.
            return AfterCreateInternalObject(mailboxAsset);
        }
    }
}
