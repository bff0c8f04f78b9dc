/*
 * Converts a readiness issue type between the management service proxy and a settable object. The
 * constructor copies nine properties, then calls AfterCreate. CreateInternalObject fills a new
 * ReadinessIssueType with the same nine properties and returns what AfterCreateInternalObject
 * yields. Code and Severity are the proxy's enums, copied without translation.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ReadinessIssueTypeDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public ReadinessIssueCode Code { get; set; }

        /// <summary>
        /// Copied as is; nothing here ties a severity to a given Code.
        /// </summary>
        public ReadinessIssueSeverity Severity { get; set; }

        /// <summary>
        /// A string, not a number. Leading zeros or other formatting survive unchanged, and null
        /// stays null.
        /// </summary>
        public string KbArticleNumber { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ReadinessIssueTypeDTO() {}

        public ReadinessIssueTypeDTO(ReadinessIssueType readinessIssueType) {
            // The source is checked before its members are read; a null would otherwise fail at
            // the Id read.
            Errors.AssertNotNull(readinessIssueType);

            this.Id = readinessIssueType.Id;
            this.IsDeleted = readinessIssueType.IsDeleted;
            this.Created = readinessIssueType.Created;
            this.Updated = readinessIssueType.Updated;
            this.Version = readinessIssueType.Version;
            this.Code = readinessIssueType.Code;
            this.Severity = readinessIssueType.Severity;
            this.KbArticleNumber = readinessIssueType.KbArticleNumber;
            this.AccessLevel = readinessIssueType.AccessLevel;
            // Last step, so the hook sees every property already set.
            AfterCreate(readinessIssueType);
        }

        public override object CreateInternalObject() {
            var readinessIssueType = new ReadinessIssueType();
            readinessIssueType.Id = this.Id;
            readinessIssueType.IsDeleted = this.IsDeleted;
            readinessIssueType.Created = this.Created;
            readinessIssueType.Updated = this.Updated;
            readinessIssueType.Version = this.Version;
            readinessIssueType.Code = this.Code;
            readinessIssueType.Severity = this.Severity;
            readinessIssueType.KbArticleNumber = this.KbArticleNumber;
            readinessIssueType.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object.
            return AfterCreateInternalObject(readinessIssueType);
        }
    }
}
