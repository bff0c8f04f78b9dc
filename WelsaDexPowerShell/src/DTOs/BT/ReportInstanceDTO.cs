/*
 * Carries one generated report between the management service proxy type ReportInstance and a
 * settable object. The constructor copies twenty-two properties and then calls AfterCreate.
 * CreateInternalObject writes the same twenty-two properties into a new ReportInstance and returns
 * what AfterCreateInternalObject returns. The column and parameter arrays are shared by reference,
 * not cloned. The instance holds its own Category, Columns, parameters and RequiresAggregation,
 * with the same types as ReportMetadataDTO, and nothing here fills them from the metadata named by
 * ReportMetadataId.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ReportInstanceDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        /// <summary>
        /// Only the id is kept. The matching metadata is not loaded or compared here.
        /// </summary>
        public Guid ReportMetadataId { get; set; }

        public Guid CustomerId { get; set; }

        public string Name { get; set; }

        public ReportCategory Category { get; set; }

        /// <summary>
        /// Columns and both parameter arrays are assigned by reference. An edit to an element
        /// through the DTO is therefore visible through the proxy object, and null stays null.
        /// </summary>
        public ReportColumn[] Columns { get; set; }

        public ReportParameter[] GeneratingParameters { get; set; }

        public ReportParameter[] ViewingParameters { get; set; }

        /// <summary>
        /// ReadyToView and GenerationState are copied separately. Nothing here checks that a report
        /// marked ready is in a finished generation state.
        /// </summary>
        public bool ReadyToView { get; set; }

        public ReportGenerationState GenerationState { get; set; }

        public DateTime GeneratedOn { get; set; }

        /// <summary>
        /// StartAt and EndAt are not checked against each other, so an EndAt earlier than StartAt
        /// passes through unchanged.
        /// </summary>
        public DateTime StartAt { get; set; }

        public DateTime EndAt { get; set; }

        /// <summary>
        /// Non-nullable, so a DTO built by hand sends default(DateTime) as Expires unless it is
        /// set. The same holds for GeneratedOn, StartAt and EndAt.
        /// </summary>
        public DateTime Expires { get; set; }

        public bool RequiresAggregation { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ReportInstanceDTO() {}

        public ReportInstanceDTO(ReportInstance reportInstance) {
            // Guards against a missing source before its first member is read.
            Errors.AssertNotNull(reportInstance);

            this.Id = reportInstance.Id;
            this.IsDeleted = reportInstance.IsDeleted;
            this.Created = reportInstance.Created;
            this.Updated = reportInstance.Updated;
            this.Version = reportInstance.Version;
            this.SystemUserId = reportInstance.SystemUserId;
            this.WorkgroupOrganizationId = reportInstance.WorkgroupOrganizationId;
            this.ReportMetadataId = reportInstance.ReportMetadataId;
            this.CustomerId = reportInstance.CustomerId;
            this.Name = reportInstance.Name;
            this.Category = reportInstance.Category;
            this.Columns = reportInstance.Columns;
            this.GeneratingParameters = reportInstance.GeneratingParameters;
            this.ViewingParameters = reportInstance.ViewingParameters;
            this.ReadyToView = reportInstance.ReadyToView;
            this.GenerationState = reportInstance.GenerationState;
            this.GeneratedOn = reportInstance.GeneratedOn;
            this.StartAt = reportInstance.StartAt;
            this.EndAt = reportInstance.EndAt;
            this.Expires = reportInstance.Expires;
            this.RequiresAggregation = reportInstance.RequiresAggregation;
            this.AccessLevel = reportInstance.AccessLevel;
            // Called only once all twenty-two properties are copied.
            AfterCreate(reportInstance);
        }

        public override object CreateInternalObject() {
            var reportInstance = new ReportInstance();
            reportInstance.Id = this.Id;
            reportInstance.IsDeleted = this.IsDeleted;
            reportInstance.Created = this.Created;
            reportInstance.Updated = this.Updated;
            reportInstance.Version = this.Version;
            reportInstance.SystemUserId = this.SystemUserId;
            reportInstance.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            reportInstance.ReportMetadataId = this.ReportMetadataId;
            reportInstance.CustomerId = this.CustomerId;
            reportInstance.Name = this.Name;
            reportInstance.Category = this.Category;
            reportInstance.Columns = this.Columns;
            reportInstance.GeneratingParameters = this.GeneratingParameters;
            reportInstance.ViewingParameters = this.ViewingParameters;
            reportInstance.ReadyToView = this.ReadyToView;
            reportInstance.GenerationState = this.GenerationState;
            reportInstance.GeneratedOn = this.GeneratedOn;
            reportInstance.StartAt = this.StartAt;
            reportInstance.EndAt = this.EndAt;
            reportInstance.Expires = this.Expires;
            reportInstance.RequiresAggregation = this.RequiresAggregation;
            reportInstance.AccessLevel = this.AccessLevel;

            // The hook's return value is what the caller receives, typed as object.
            return AfterCreateInternalObject(reportInstance);
        }
    }
}
