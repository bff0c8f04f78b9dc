/*
 * Carries an OfferingMetadata from the management service into PowerShell and back. The
 * constructor that takes an OfferingMetadata copies twenty-five properties and then calls the base
 * AfterCreate hook. CreateInternalObject copies the same twenty-five onto a new OfferingMetadata
 * and returns the result of AfterCreateInternalObject. Keywords is shared by reference; the
 * remaining properties are strings, Guids, numbers, enums and dates copied as they stand. Any new
 * property must be added to both methods to survive a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OfferingMetadataDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        /// <summary>
        /// Version and EditVersion are separate ints. Each is copied to its own counterpart, and
        /// neither is derived from the other.
        /// </summary>
        public int Version { get; set; }

        public int EditVersion { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public string CallbackHandlerName { get; set; }

        /// <summary>
        /// Held as a single string, not an array. It is copied whole in both directions with no
        /// splitting or joining.
        /// </summary>
        public string AdditionalCallbackHandlerNames { get; set; }

        public string Name { get; set; }

        public Guid SystemUserId { get; set; }

        public string KeyName { get; set; }

        /// <summary>
        /// An int copied unchanged: 90 on the source is 90 on the DTO and 90 again after
        /// CreateInternalObject, with no conversion to other units.
        /// </summary>
        public int DurationInMinutes { get; set; }

        public string Vendor { get; set; }

        /// <summary>
        /// The array reference is shared with the source object. Changing an element after
        /// conversion changes it for both.
        /// </summary>
        public string[] Keywords { get; set; }

        public string Notes { get; set; }

        public Guid DefaultAssignedToUserId { get; set; }

        public Guid DefaultAssignedToTeamId { get; set; }

        /// <summary>
        /// Nullable, so a source without a default date gives null. CreateInternalObject writes
        /// that null back instead of DateTime.MinValue.
        /// </summary>
        public DateTime? DefaultDueBy { get; set; }

        public string Description { get; set; }

        public bool IsSystemAdded { get; set; }

        public MetadataVisibility Visibility { get; set; }

        /// <summary>
        /// Typed as MetadataReleaseMode, unlike OfferingInstanceDTO, whose ReleaseMode property
        /// uses the ReleaseMode type. Each DTO copies its own enum type straight across.
        /// </summary>
        public MetadataReleaseMode ReleaseMode { get; set; }

        public Guid OriginalMetadataId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OfferingMetadataDTO() {}

        /// <summary>
        /// Errors.AssertNotNull runs before any property is read. AfterCreate is called after all
        /// twenty-five assignments, so it sees the full DTO.
        /// </summary>
        public OfferingMetadataDTO(OfferingMetadata offeringMetadata) {
            Errors.AssertNotNull(offeringMetadata);

            this.Id = offeringMetadata.Id;
            this.IsDeleted = offeringMetadata.IsDeleted;
            this.Created = offeringMetadata.Created;
            this.Updated = offeringMetadata.Updated;
            this.Version = offeringMetadata.Version;
            this.EditVersion = offeringMetadata.EditVersion;
            this.WorkgroupOrganizationId = offeringMetadata.WorkgroupOrganizationId;
            this.CallbackHandlerName = offeringMetadata.CallbackHandlerName;
            this.AdditionalCallbackHandlerNames = offeringMetadata.AdditionalCallbackHandlerNames;
            this.Name = offeringMetadata.Name;
            this.SystemUserId = offeringMetadata.SystemUserId;
            this.KeyName = offeringMetadata.KeyName;
            this.DurationInMinutes = offeringMetadata.DurationInMinutes;
            this.Vendor = offeringMetadata.Vendor;
            this.Keywords = offeringMetadata.Keywords;
            this.Notes = offeringMetadata.Notes;
            this.DefaultAssignedToUserId = offeringMetadata.DefaultAssignedToUserId;
            this.DefaultAssignedToTeamId = offeringMetadata.DefaultAssignedToTeamId;
            this.DefaultDueBy = offeringMetadata.DefaultDueBy;
            this.Description = offeringMetadata.Description;
            this.IsSystemAdded = offeringMetadata.IsSystemAdded;
            this.Visibility = offeringMetadata.Visibility;
            this.ReleaseMode = offeringMetadata.ReleaseMode;
            this.OriginalMetadataId = offeringMetadata.OriginalMetadataId;
            this.AccessLevel = offeringMetadata.AccessLevel;
            AfterCreate(offeringMetadata);
        }

        /// <summary>
        /// Creates a new OfferingMetadata on each call. Id is copied like every other property, so
        /// a DTO still holding Guid.Empty produces a service object with Guid.Empty.
        /// </summary>
        public override object CreateInternalObject() {
            var offeringMetadata = new OfferingMetadata();
            offeringMetadata.Id = this.Id;
            offeringMetadata.IsDeleted = this.IsDeleted;
            offeringMetadata.Created = this.Created;
            offeringMetadata.Updated = this.Updated;
            offeringMetadata.Version = this.Version;
            offeringMetadata.EditVersion = this.EditVersion;
            offeringMetadata.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            offeringMetadata.CallbackHandlerName = this.CallbackHandlerName;
            offeringMetadata.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
            offeringMetadata.Name = this.Name;
            offeringMetadata.SystemUserId = this.SystemUserId;
            offeringMetadata.KeyName = this.KeyName;
            offeringMetadata.DurationInMinutes = this.DurationInMinutes;
            offeringMetadata.Vendor = this.Vendor;
            offeringMetadata.Keywords = this.Keywords;
            offeringMetadata.Notes = this.Notes;
            offeringMetadata.DefaultAssignedToUserId = this.DefaultAssignedToUserId;
            offeringMetadata.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId;
            offeringMetadata.DefaultDueBy = this.DefaultDueBy;
            offeringMetadata.Description = this.Description;
            offeringMetadata.IsSystemAdded = this.IsSystemAdded;
            offeringMetadata.Visibility = this.Visibility;
            offeringMetadata.ReleaseMode = this.ReleaseMode;
            offeringMetadata.OriginalMetadataId = this.OriginalMetadataId;
            offeringMetadata.AccessLevel = this.AccessLevel;

            // The caller gets whatever AfterCreateInternalObject returns.
            return AfterCreateInternalObject(offeringMetadata);
        }
    }
}
