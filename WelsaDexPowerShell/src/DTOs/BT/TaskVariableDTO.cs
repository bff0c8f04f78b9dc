/*
 * Converts between the management service's TaskVariable and this DTO in both directions. The
 * constructor copies each property and then calls AfterCreate. CreateInternalObject fills a new
 * TaskVariable and returns it through AfterCreateInternalObject. Besides plain values, the DTO
 * carries OfferingInstance and SourceTaskInstance objects next to their id properties, plus
 * several arrays, all passed across by assignment. Every property must appear in the declarations
 * and in both copy methods to survive a conversion.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class TaskVariableDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// OfferingInstanceId and OfferingInstance are copied independently, so nothing here keeps
        /// them in agreement if either one is changed on the DTO.
        /// </summary>
        public Guid OfferingInstanceId { get; set; }

        public OfferingInstance OfferingInstance { get; set; }

        /// <summary>
        /// SourceTaskInstanceId and SourceTaskInstance are likewise copied as separate values with
        /// no consistency check between them.
        /// </summary>
        public Guid SourceTaskInstanceId { get; set; }

        public TaskInstance SourceTaskInstance { get; set; }

        public string SourceDataName { get; set; }

        public string SourceDataId { get; set; }

        public PropertyClass Class { get; set; }

        public PropertyBusinessType BusinessType { get; set; }

        public TaskVariableType VariableType { get; set; }

        public Cardinality Cardinality { get; set; }

        /// <summary>
        /// AvailableProperties, Filters and DefaultInputValues are arrays assigned by reference in
        /// both directions. The DTO and the service object share the same array instances.
        /// </summary>
        public string[] AvailableProperties { get; set; }

        public TaskFilter[] Filters { get; set; }

        public string[] DefaultInputValues { get; set; }

        /// <summary>
        /// IsRequired is only carried across; nothing here checks DefaultInputValues against it.
        /// </summary>
        public bool IsRequired { get; set; }

        public TaskOutputDisplaySettings DisplaySettings { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public TaskVariableDTO() {}

        public TaskVariableDTO(TaskVariable taskVariable) {
            // Checked before any property of taskVariable is read below.
            Errors.AssertNotNull(taskVariable);

            this.Id = taskVariable.Id;
            this.IsDeleted = taskVariable.IsDeleted;
            this.Created = taskVariable.Created;
            this.Updated = taskVariable.Updated;
            this.Version = taskVariable.Version;
            this.SystemUserId = taskVariable.SystemUserId;
            this.OrganizationId = taskVariable.OrganizationId;
            this.Name = taskVariable.Name;
            this.OfferingInstanceId = taskVariable.OfferingInstanceId;
            this.OfferingInstance = taskVariable.OfferingInstance;
            this.SourceTaskInstanceId = taskVariable.SourceTaskInstanceId;
            this.SourceTaskInstance = taskVariable.SourceTaskInstance;
            this.SourceDataName = taskVariable.SourceDataName;
            this.SourceDataId = taskVariable.SourceDataId;
            this.Class = taskVariable.Class;
            this.BusinessType = taskVariable.BusinessType;
            this.VariableType = taskVariable.VariableType;
            this.Cardinality = taskVariable.Cardinality;
            this.AvailableProperties = taskVariable.AvailableProperties;
            this.Filters = taskVariable.Filters;
            this.DefaultInputValues = taskVariable.DefaultInputValues;
            this.IsRequired = taskVariable.IsRequired;
            this.DisplaySettings = taskVariable.DisplaySettings;
            this.AccessLevel = taskVariable.AccessLevel;
            // Runs after all properties are set, so the hook works on the complete DTO.
            AfterCreate(taskVariable);
        }

        /// <summary>
        /// Each call creates a new TaskVariable and writes every DTO property into it, including
        /// the shared arrays and embedded objects.
        /// </summary>
        public override object CreateInternalObject() {
            var taskVariable = new TaskVariable();
            taskVariable.Id = this.Id;
            taskVariable.IsDeleted = this.IsDeleted;
            taskVariable.Created = this.Created;
            taskVariable.Updated = this.Updated;
            taskVariable.Version = this.Version;
            taskVariable.SystemUserId = this.SystemUserId;
            taskVariable.OrganizationId = this.OrganizationId;
            taskVariable.Name = this.Name;
            taskVariable.OfferingInstanceId = this.OfferingInstanceId;
            taskVariable.OfferingInstance = this.OfferingInstance;
            taskVariable.SourceTaskInstanceId = this.SourceTaskInstanceId;
            taskVariable.SourceTaskInstance = this.SourceTaskInstance;
            taskVariable.SourceDataName = this.SourceDataName;
            taskVariable.SourceDataId = this.SourceDataId;
            taskVariable.Class = this.Class;
            taskVariable.BusinessType = this.BusinessType;
            taskVariable.VariableType = this.VariableType;
            taskVariable.Cardinality = this.Cardinality;
            taskVariable.AvailableProperties = this.AvailableProperties;
            taskVariable.Filters = this.Filters;
            taskVariable.DefaultInputValues = this.DefaultInputValues;
            taskVariable.IsRequired = this.IsRequired;
            taskVariable.DisplaySettings = this.DisplaySettings;
            taskVariable.AccessLevel = this.AccessLevel;

            // The hook's return value, typed as object, is what the caller receives.
            return AfterCreateInternalObject(taskVariable);
        }
    }
}
