/*
 * Carries a MailboxStat from the management service into PowerShell and back. The constructor that
 * takes a MailboxStat assigns twenty-three properties and then calls the base AfterCreate hook.
 * CreateInternalObject builds a fresh MailboxStat from the same twenty-three properties and
 * returns the result of AfterCreateInternalObject. Scalars such as the dates, sizes and durations
 * are copied by value. The nested MigrationSpeedStats object and the three arrays are assigned by
 * reference, with no copy made in either direction. Any property added here must go into both
 * methods to survive a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class MailboxStatDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public Guid MailboxId { get; set; }

        public string CurrentlyImportedFolderName { get; set; }

        public string CurrentlyExportedFolderName { get; set; }

        /// <summary>
        /// LastStartDate, LastCompleteDate and LastAssessmentCompleteDate are non-nullable DateTime
        /// values. A DTO built with the parameterless constructor therefore holds DateTime.MinValue
        /// in each, never null, and CreateInternalObject sends that value on.
        /// </summary>
        public DateTime LastStartDate { get; set; }

        public DateTime LastCompleteDate { get; set; }

        public DateTime LastAssessmentCompleteDate { get; set; }

        /// <summary>
        /// The size, count and duration fields are all long and copied without conversion or unit
        /// change. A value larger than int.MaxValue, such as 3000000000, keeps its exact value both
        /// ways.
        /// </summary>
        public long RemainingTransferSize { get; set; }

        public long DestinationImportSuccessSize { get; set; }

        public long DestinationImportSuccessCount { get; set; }

        public long ExportDuration { get; set; }

        public long WaitExportDuration { get; set; }

        public long ImportDuration { get; set; }

        public long WaitImportDuration { get; set; }

        public long MailboxSize { get; set; }

        /// <summary>
        /// Assigned by reference in both directions. The DTO and the service object refer to
        /// whatever instance the getter returned, so editing its members through one is visible
        /// through the other.
        /// </summary>
        public MigrationSpeedStats MigrationSpeedStats { get; set; }

        /// <summary>
        /// The three array properties take the array reference as it is, null included. No elements
        /// are copied, so changing an element after conversion affects the array both objects point
        /// at.
        /// </summary>
        public MigrationStatsInfo[] AssessmentStatsInfo { get; set; }

        public MigrationStatsInfo[] MigrationStatsInfos { get; set; }

        public PerfStatInfo[] PerfStatInfos { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public MailboxStatDTO() {}

        /// <summary>
        /// Errors.AssertNotNull is called before any property is read. AfterCreate runs after the
        /// last assignment, so it sees every copied value.
        /// </summary>
        public MailboxStatDTO(MailboxStat mailboxStat) {
            Errors.AssertNotNull(mailboxStat);

            this.Id = mailboxStat.Id;
            this.IsDeleted = mailboxStat.IsDeleted;
            this.CreateDate = mailboxStat.CreateDate;
            this.UpdateDate = mailboxStat.UpdateDate;
            this.MailboxId = mailboxStat.MailboxId;
            this.CurrentlyImportedFolderName = mailboxStat.CurrentlyImportedFolderName;
            this.CurrentlyExportedFolderName = mailboxStat.CurrentlyExportedFolderName;
            this.LastStartDate = mailboxStat.LastStartDate;
            this.LastCompleteDate = mailboxStat.LastCompleteDate;
            this.LastAssessmentCompleteDate = mailboxStat.LastAssessmentCompleteDate;
            this.RemainingTransferSize = mailboxStat.RemainingTransferSize;
            this.DestinationImportSuccessSize = mailboxStat.DestinationImportSuccessSize;
            this.DestinationImportSuccessCount = mailboxStat.DestinationImportSuccessCount;
            this.ExportDuration = mailboxStat.ExportDuration;
            this.WaitExportDuration = mailboxStat.WaitExportDuration;
            this.ImportDuration = mailboxStat.ImportDuration;
            this.WaitImportDuration = mailboxStat.WaitImportDuration;
            this.MailboxSize = mailboxStat.MailboxSize;
            // These four lines copy references, not contents. Replacing an array on the DTO later
            // does not affect the MailboxStat, but changing an element inside the shared array
            // does.
            this.MigrationSpeedStats = mailboxStat.MigrationSpeedStats;
            this.AssessmentStatsInfo = mailboxStat.AssessmentStatsInfo;
            this.MigrationStatsInfos = mailboxStat.MigrationStatsInfos;
            this.PerfStatInfos = mailboxStat.PerfStatInfos;
            this.AccessLevel = mailboxStat.AccessLevel;
            AfterCreate(mailboxStat);
        }

        /// <summary>
        /// Builds a new MailboxStat on every call, so calling it twice gives two distinct service
        /// objects. Those objects still share the nested stats object and arrays held by this DTO.
        /// </summary>
        public override object CreateInternalObject() {
            var mailboxStat = new MailboxStat();
            mailboxStat.Id = this.Id;
            mailboxStat.IsDeleted = this.IsDeleted;
            mailboxStat.CreateDate = this.CreateDate;
            mailboxStat.UpdateDate = this.UpdateDate;
            mailboxStat.MailboxId = this.MailboxId;
            mailboxStat.CurrentlyImportedFolderName = this.CurrentlyImportedFolderName;
            mailboxStat.CurrentlyExportedFolderName = this.CurrentlyExportedFolderName;
            mailboxStat.LastStartDate = this.LastStartDate;
            mailboxStat.LastCompleteDate = this.LastCompleteDate;
            mailboxStat.LastAssessmentCompleteDate = this.LastAssessmentCompleteDate;
            mailboxStat.RemainingTransferSize = this.RemainingTransferSize;
            mailboxStat.DestinationImportSuccessSize = this.DestinationImportSuccessSize;
            mailboxStat.DestinationImportSuccessCount = this.DestinationImportSuccessCount;
            mailboxStat.ExportDuration = this.ExportDuration;
            mailboxStat.WaitExportDuration = this.WaitExportDuration;
            mailboxStat.ImportDuration = this.ImportDuration;
            mailboxStat.WaitImportDuration = this.WaitImportDuration;
            mailboxStat.MailboxSize = this.MailboxSize;
            mailboxStat.MigrationSpeedStats = this.MigrationSpeedStats;
            mailboxStat.AssessmentStatsInfo = this.AssessmentStatsInfo;
            mailboxStat.MigrationStatsInfos = this.MigrationStatsInfos;
            mailboxStat.PerfStatInfos = this.PerfStatInfos;
            mailboxStat.AccessLevel = this.AccessLevel;

            // The value returned is whatever AfterCreateInternalObject produces from the filled
            // MailboxStat.
            return AfterCreateInternalObject(mailboxStat);
        }
    }
}
