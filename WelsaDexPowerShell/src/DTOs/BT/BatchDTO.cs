/*
 * Converts a Batch proxy entity to a settable DTO and back. The entity constructor checks the
 * entity, copies nineteen properties in declaration order and then calls AfterCreate.
 * CreateInternalObject builds a new Batch from the same nineteen properties and returns the result
 * of AfterCreateInternalObject. A new property has to be added to both lists, or a DTO-to-entity
 * round trip drops it.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class BatchDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        public Guid EndpointId { get; set; }

        /// <summary>
        /// This type uses CreateDate and UpdateDate where several sibling DTOs use Created and
        /// Updated.
        /// </summary>
        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public DateTime LastViewedEventLogDate { get; set; }

        /// <summary>
        /// Nullable, unlike the other dates. A null passes through both directions as null, not as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? SyncScheduledDate { get; set; }

        public DateTime? FinalizeScheduledDate { get; set; }

        public int Version { get; set; }

        public string Name { get; set; }

        public HybridMigrationStatus Status { get; set; }

        public string StatusMessage { get; set; }

        /// <summary>
        /// The three settings objects are assigned as they are in both directions; nothing here
        /// builds or checks them.
        /// </summary>
        public HybridPreferences Preferences { get; set; }

        public HybridSyncSettings SyncSettings { get; set; }

        public HybridFinalizeSettings FinalizeSettings { get; set; }

        /// <summary>
        /// Has the same type as Status but is copied on its own; nothing here keeps the two
        /// related.
        /// </summary>
        public HybridMigrationStatus LastSuccessfulStatus { get; set; }

        public bool IsMRSBatchCreated { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public BatchDTO() {}

        public BatchDTO(Batch batch) {
            // Checked before any property of the batch is read.
            Errors.AssertNotNull(batch);

            this.Id = batch.Id;
            this.IsDeleted = batch.IsDeleted;
            this.ConnectorId = batch.ConnectorId;
            this.EndpointId = batch.EndpointId;
            this.CreateDate = batch.CreateDate;
            this.UpdateDate = batch.UpdateDate;
            this.LastViewedEventLogDate = batch.LastViewedEventLogDate;
            this.SyncScheduledDate = batch.SyncScheduledDate;
            this.FinalizeScheduledDate = batch.FinalizeScheduledDate;
            this.Version = batch.Version;
            this.Name = batch.Name;
            this.Status = batch.Status;
            this.StatusMessage = batch.StatusMessage;
            this.Preferences = batch.Preferences;
            this.SyncSettings = batch.SyncSettings;
            this.FinalizeSettings = batch.FinalizeSettings;
            this.LastSuccessfulStatus = batch.LastSuccessfulStatus;
            this.IsMRSBatchCreated = batch.IsMRSBatchCreated;
            this.AccessLevel = batch.AccessLevel;
            // Called only after all nineteen properties are set.
            AfterCreate(batch);
        }

        public override object CreateInternalObject() {
            var batch = new Batch();
            batch.Id = this.Id;
            batch.IsDeleted = this.IsDeleted;
            batch.ConnectorId = this.ConnectorId;
            batch.EndpointId = this.EndpointId;
            batch.CreateDate = this.CreateDate;
            batch.UpdateDate = this.UpdateDate;
            batch.LastViewedEventLogDate = this.LastViewedEventLogDate;
            batch.SyncScheduledDate = this.SyncScheduledDate;
            batch.FinalizeScheduledDate = this.FinalizeScheduledDate;
            batch.Version = this.Version;
            batch.Name = this.Name;
            batch.Status = this.Status;
            batch.StatusMessage = this.StatusMessage;
            batch.Preferences = this.Preferences;
            batch.SyncSettings = this.SyncSettings;
            batch.FinalizeSettings = this.FinalizeSettings;
            batch.LastSuccessfulStatus = this.LastSuccessfulStatus;
            batch.IsMRSBatchCreated = this.IsMRSBatchCreated;
            batch.AccessLevel = this.AccessLevel;

            // The caller receives the return value of AfterCreateInternalObject, not necessarily
            // the local batch.
            return AfterCreateInternalObject(batch);
        }
    }
}
