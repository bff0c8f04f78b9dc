/*
 * Carries an OfferingInstance from the management service into PowerShell and back. The
 * constructor that takes an OfferingInstance copies twenty-seven properties and then calls the
 * base AfterCreate hook. CreateInternalObject copies the same twenty-seven onto a new
 * OfferingInstance and returns the result of AfterCreateInternalObject. The nested
 * OfferingMetadata, AdvancedSettings, Keywords and TaskInstances are assigned by reference rather
 * than converted to DTOs. Value properties and nullable dates are copied as they stand.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OfferingInstanceDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        /// <summary>
        /// Copied as a plain int in both directions. Nothing here increments or compares it, so the
        /// DTO carries back exactly the version it was built from unless a caller changes it.
        /// </summary>
        public int Version { get; set; }

        public string Name { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        /// <summary>
        /// OfferingMetadataId and the OfferingMetadata object below are copied independently. The
        /// DTO keeps whatever pair the source held, and a caller editing one does not change the
        /// other.
        /// </summary>
        public Guid OfferingMetadataId { get; set; }

        /// <summary>
        /// This is the service-side OfferingMetadata type, not OfferingMetadataDTO. It is passed
        /// along by reference with no conversion.
        /// </summary>
        public OfferingMetadata OfferingMetadata { get; set; }

        public string KeyName { get; set; }

        public OfferingStatus Status { get; set; }

        public CallbackStatus CallbackStatus { get; set; }

        public ReleaseMode ReleaseMode { get; set; }

        public string Vendor { get; set; }

        public string[] Keywords { get; set; }

        public string Notes { get; set; }

        public string GeneratedByInformation { get; set; }

        /// <summary>
        /// AssignedToUserId and AssignedToTeamId are non-nullable Guids. Unless a caller sets them,
        /// a DTO from the parameterless constructor sends Guid.Empty for both.
        /// </summary>
        public Guid AssignedToUserId { get; set; }

        public Guid AssignedToTeamId { get; set; }

        /// <summary>
        /// Nullable, so null in the source stays null here and is written back as null. A date
        /// value is copied unchanged.
        /// </summary>
        public DateTime? CompletedAt { get; set; }

        public DateTime? DueBy { get; set; }

        public string Description { get; set; }

        public OfferingAdvancedSettings AdvancedSettings { get; set; }

        public MetadataVisibility Visibility { get; set; }

        /// <summary>
        /// The TaskInstances array is shared by reference with the source. Element changes made
        /// after conversion show up on both sides.
        /// </summary>
        public TaskInstance[] TaskInstances { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OfferingInstanceDTO() {}

        /// <summary>
        /// The null check runs before the first property read. AfterCreate is called only after all
        /// twenty-seven assignments.
        /// </summary>
        public OfferingInstanceDTO(OfferingInstance offeringInstance) {
            Errors.AssertNotNull(offeringInstance);

            this.Id = offeringInstance.Id;
            this.IsDeleted = offeringInstance.IsDeleted;
            this.Created = offeringInstance.Created;
            this.Updated = offeringInstance.Updated;
            this.Version = offeringInstance.Version;
            this.Name = offeringInstance.Name;
            this.SystemUserId = offeringInstance.SystemUserId;
            this.OrganizationId = offeringInstance.OrganizationId;
            this.OfferingMetadataId = offeringInstance.OfferingMetadataId;
            this.OfferingMetadata = offeringInstance.OfferingMetadata;
            this.KeyName = offeringInstance.KeyName;
            this.Status = offeringInstance.Status;
            this.CallbackStatus = offeringInstance.CallbackStatus;
            this.ReleaseMode = offeringInstance.ReleaseMode;
            this.Vendor = offeringInstance.Vendor;
            this.Keywords = offeringInstance.Keywords;
            this.Notes = offeringInstance.Notes;
            this.GeneratedByInformation = offeringInstance.GeneratedByInformation;
            this.AssignedToUserId = offeringInstance.AssignedToUserId;
            this.AssignedToTeamId = offeringInstance.AssignedToTeamId;
            this.CompletedAt = offeringInstance.CompletedAt;
            this.DueBy = offeringInstance.DueBy;
            this.Description = offeringInstance.Description;
            this.AdvancedSettings = offeringInstance.AdvancedSettings;
            this.Visibility = offeringInstance.Visibility;
            this.TaskInstances = offeringInstance.TaskInstances;
            this.AccessLevel = offeringInstance.AccessLevel;
            AfterCreate(offeringInstance);
        }

        /// <summary>
        /// Builds a new OfferingInstance each time. Its nested objects and arrays are the same
        /// references this DTO holds.
        /// </summary>
        public override object CreateInternalObject() {
            var offeringInstance = new OfferingInstance();
            offeringInstance.Id = this.Id;
            offeringInstance.IsDeleted = this.IsDeleted;
            offeringInstance.Created = this.Created;
            offeringInstance.Updated = this.Updated;
            offeringInstance.Version = this.Version;
            offeringInstance.Name = this.Name;
            offeringInstance.SystemUserId = this.SystemUserId;
            offeringInstance.OrganizationId = this.OrganizationId;
            offeringInstance.OfferingMetadataId = this.OfferingMetadataId;
            offeringInstance.OfferingMetadata = this.OfferingMetadata;
            offeringInstance.KeyName = this.KeyName;
            offeringInstance.Status = this.Status;
            offeringInstance.CallbackStatus = this.CallbackStatus;
            offeringInstance.ReleaseMode = this.ReleaseMode;
            offeringInstance.Vendor = this.Vendor;
            offeringInstance.Keywords = this.Keywords;
            offeringInstance.Notes = this.Notes;
            offeringInstance.GeneratedByInformation = this.GeneratedByInformation;
            offeringInstance.AssignedToUserId = this.AssignedToUserId;
            offeringInstance.AssignedToTeamId = this.AssignedToTeamId;
            offeringInstance.CompletedAt = this.CompletedAt;
            offeringInstance.DueBy = this.DueBy;
            offeringInstance.Description = this.Description;
            offeringInstance.AdvancedSettings = this.AdvancedSettings;
            offeringInstance.Visibility = this.Visibility;
            offeringInstance.TaskInstances = this.TaskInstances;
            offeringInstance.AccessLevel = this.AccessLevel;

            // Returns what AfterCreateInternalObject gives back, typed as object.
            return AfterCreateInternalObject(offeringInstance);
        }
    }
}
