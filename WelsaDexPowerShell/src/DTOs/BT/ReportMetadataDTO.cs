/*
 * Converts report metadata between the management service proxy type ReportMetadata and a settable
 * object. The constructor copies eighteen properties and then calls AfterCreate.
 * CreateInternalObject fills a new ReportMetadata with the same eighteen properties and returns
 * the result of AfterCreateInternalObject. Unlike most sibling DTOs it carries no user or
 * organization id.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ReportMetadataDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty until assigned.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Copied alongside Name as a separate string; nothing here derives one from the other.
        /// </summary>
        public string KeyName { get; set; }

        public ReportCategory Category { get; set; }

        /// <summary>
        /// Columns and both parameter arrays are handed over by reference in both directions, so
        /// the DTO and the proxy object share them.
        /// </summary>
        public ReportColumn[] Columns { get; set; }

        public ReportParameter[] GeneratingParameters { get; set; }

        public ReportParameter[] ViewingParameters { get; set; }

        public string CallbackHandlerName { get; set; }

        /// <summary>
        /// A single string. Any list it holds is not split or checked here, and null passes
        /// through.
        /// </summary>
        public string AdditionalCallbackHandlerNames { get; set; }

        public bool IsSystemAdded { get; set; }

        public MetadataVisibility Visibility { get; set; }

        public bool RequiresAggregation { get; set; }

        /// <summary>
        /// Copied as the proxy enum; nothing here compares it with any plan.
        /// </summary>
        public WorkgroupPlanType MinimumRequiredPlanType { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ReportMetadataDTO() {}

        public ReportMetadataDTO(ReportMetadata reportMetadata) {
            // Validates the source before the first read, which would otherwise fail on a null.
            Errors.AssertNotNull(reportMetadata);

            this.Id = reportMetadata.Id;
            this.IsDeleted = reportMetadata.IsDeleted;
            this.Created = reportMetadata.Created;
            this.Updated = reportMetadata.Updated;
            this.Version = reportMetadata.Version;
            this.Name = reportMetadata.Name;
            this.KeyName = reportMetadata.KeyName;
            this.Category = reportMetadata.Category;
            this.Columns = reportMetadata.Columns;
            this.GeneratingParameters = reportMetadata.GeneratingParameters;
            this.ViewingParameters = reportMetadata.ViewingParameters;
            this.CallbackHandlerName = reportMetadata.CallbackHandlerName;
            this.AdditionalCallbackHandlerNames = reportMetadata.AdditionalCallbackHandlerNames;
            this.IsSystemAdded = reportMetadata.IsSystemAdded;
            this.Visibility = reportMetadata.Visibility;
            this.RequiresAggregation = reportMetadata.RequiresAggregation;
            this.MinimumRequiredPlanType = reportMetadata.MinimumRequiredPlanType;
            this.AccessLevel = reportMetadata.AccessLevel;
            // Runs after all eighteen properties have been set.
            AfterCreate(reportMetadata);
        }

        public override object CreateInternalObject() {
            var reportMetadata = new ReportMetadata();
            reportMetadata.Id = this.Id;
            reportMetadata.IsDeleted = this.IsDeleted;
            reportMetadata.Created = this.Created;
            reportMetadata.Updated = this.Updated;
            reportMetadata.Version = this.Version;
            reportMetadata.Name = this.Name;
            reportMetadata.KeyName = this.KeyName;
            reportMetadata.Category = this.Category;
            reportMetadata.Columns = this.Columns;
            reportMetadata.GeneratingParameters = this.GeneratingParameters;
            reportMetadata.ViewingParameters = this.ViewingParameters;
            reportMetadata.CallbackHandlerName = this.CallbackHandlerName;
            reportMetadata.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
            reportMetadata.IsSystemAdded = this.IsSystemAdded;
            reportMetadata.Visibility = this.Visibility;
            reportMetadata.RequiresAggregation = this.RequiresAggregation;
            reportMetadata.MinimumRequiredPlanType = this.MinimumRequiredPlanType;
            reportMetadata.AccessLevel = this.AccessLevel;

            // Returns the hook's result, which need not be the object built above.
            return AfterCreateInternalObject(reportMetadata);
        }
    }
}
