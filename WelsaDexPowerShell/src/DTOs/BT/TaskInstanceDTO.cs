/*
 * Converts a task instance between the management service proxy type TaskInstance and a settable
 * object. The constructor copies fifty-one properties and then calls AfterCreate with the source.
 * CreateInternalObject writes the same fifty-one properties into a new TaskInstance and returns
 * what AfterCreateInternalObject produces. Embedded proxy objects such as TaskMetadata,
 * OfferingInstance and AdvancedSettings, and all arrays, are assigned by reference, not converted
 * or cloned. No property is derived from another here: due dates, running time and ids are carried
 * exactly as stored.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class TaskInstanceDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty unless assigned.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public string Name { get; set; }

        public string KeyName { get; set; }

        public string OfferingToTaskKeyName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// ParentId and LinkedTaskId are bare ids; nothing here checks that they name existing
        /// tasks or differ from Id.
        /// </summary>
        public Guid ParentId { get; set; }

        public Guid LinkedTaskId { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid AssignedToUserId { get; set; }

        public Guid AssignedToTeamId { get; set; }

        public Guid TriggeredViaUserId { get; set; }

        /// <summary>
        /// The id and the embedded TaskMetadata object are copied independently. Changing
        /// TaskMetadataId on a DTO does not swap the object, and replacing the object does not
        /// update the id.
        /// </summary>
        public Guid TaskMetadataId { get; set; }

        /// <summary>
        /// Holds the proxy type itself rather than a DTO, so it is passed through without any
        /// mapping of its own.
        /// </summary>
        public TaskMetadata TaskMetadata { get; set; }

        /// <summary>
        /// Status, AutomationStatus and CallbackStatus are separate enums copied as they are;
        /// nothing here keeps them consistent with each other or with CompletedAt.
        /// </summary>
        public TaskStatus Status { get; set; }

        public string StatusMessage { get; set; }

        public AutomationStatus AutomationStatus { get; set; }

        public ErrorCode ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// The array is shared with the source. An element changed through the DTO is seen through
        /// the proxy object too, and null stays null.
        /// </summary>
        public NamedParameter[] ErrorParameters { get; set; }

        public CallbackStatus CallbackStatus { get; set; }

        public ReleaseMode ReleaseMode { get; set; }

        /// <summary>
        /// Nullable, unlike the other enums. A null Category or Priority round-trips as null
        /// instead of becoming the enum's zero value.
        /// </summary>
        public TaskCategory? Category { get; set; }

        public Priority? Priority { get; set; }

        /// <summary>
        /// Non-nullable, so an unset StartedAt is default(DateTime). The same holds for CompletedAt
        /// and ResumedAt, whereas DueBy and ReminderAt can be null.
        /// </summary>
        public DateTime StartedAt { get; set; }

        /// <summary>
        /// DueByType, DueBy and DueByMinutesFromStart are three nullable values copied
        /// independently. For example, with StartedAt set and DueByMinutesFromStart at 90, DueBy
        /// keeps whatever it held, since nothing here adds the minutes to the start time.
        /// </summary>
        public DateRepresentType? DueByType { get; set; }

        public DateTime? DueBy { get; set; }

        public int? DueByMinutesFromStart { get; set; }

        public DateTime CompletedAt { get; set; }

        public DateTime? ReminderAt { get; set; }

        /// <summary>
        /// Shared by reference; an empty array and null are both passed on unchanged.
        /// </summary>
        public string[] Keywords { get; set; }

        public TaskCompletionType CompletionType { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// A double, so fractional values such as 1.5 are kept without rounding.
        /// </summary>
        public double ExecutionOrder { get; set; }

        public string GeneratedByInformation { get; set; }

        /// <summary>
        /// OfferingInstanceId and the embedded OfferingInstance are copied separately, with the
        /// same independence as TaskMetadataId and TaskMetadata.
        /// </summary>
        public Guid OfferingInstanceId { get; set; }

        public OfferingInstance OfferingInstance { get; set; }

        public DateTime ResumedAt { get; set; }

        /// <summary>
        /// A long copied unchanged. ResumedAt is not used to add elapsed time to it here.
        /// </summary>
        public long TotalRunningTime { get; set; }

        public string Instructions { get; set; }

        public CallableMetadataCreationType CreationType { get; set; }

        public MetadataVisibility Visibility { get; set; }

        /// <summary>
        /// These three arrays and AdvancedSettings are proxy objects shared by reference with the
        /// source or target instance.
        /// </summary>
        public TaskInstanceVariableMapping[] InputVariables { get; set; }

        public EntityTypeDependency[] EntityTypeDependencies { get; set; }

        public TaskAdvancedSettings AdvancedSettings { get; set; }

        public TaskVariable[] TaskVariables { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public TaskInstanceDTO() {}

        public TaskInstanceDTO(TaskInstance taskInstance) {
            // Validates the source before its first member is read; a null would otherwise fail at
            // the Id read.
            Errors.AssertNotNull(taskInstance);

            this.Id = taskInstance.Id;
            this.IsDeleted = taskInstance.IsDeleted;
            this.Created = taskInstance.Created;
            this.Updated = taskInstance.Updated;
            this.Version = taskInstance.Version;
            this.Name = taskInstance.Name;
            this.KeyName = taskInstance.KeyName;
            this.OfferingToTaskKeyName = taskInstance.OfferingToTaskKeyName;
            this.Description = taskInstance.Description;
            this.ParentId = taskInstance.ParentId;
            this.LinkedTaskId = taskInstance.LinkedTaskId;
            this.SystemUserId = taskInstance.SystemUserId;
            this.OrganizationId = taskInstance.OrganizationId;
            this.AssignedToUserId = taskInstance.AssignedToUserId;
            this.AssignedToTeamId = taskInstance.AssignedToTeamId;
            this.TriggeredViaUserId = taskInstance.TriggeredViaUserId;
            this.TaskMetadataId = taskInstance.TaskMetadataId;
            this.TaskMetadata = taskInstance.TaskMetadata;
            this.Status = taskInstance.Status;
            this.StatusMessage = taskInstance.StatusMessage;
            this.AutomationStatus = taskInstance.AutomationStatus;
            this.ErrorCode = taskInstance.ErrorCode;
            this.ErrorMessage = taskInstance.ErrorMessage;
            this.ErrorParameters = taskInstance.ErrorParameters;
            this.CallbackStatus = taskInstance.CallbackStatus;
            this.ReleaseMode = taskInstance.ReleaseMode;
            this.Category = taskInstance.Category;
            this.Priority = taskInstance.Priority;
            this.StartedAt = taskInstance.StartedAt;
            this.DueByType = taskInstance.DueByType;
            this.DueBy = taskInstance.DueBy;
            this.DueByMinutesFromStart = taskInstance.DueByMinutesFromStart;
            this.CompletedAt = taskInstance.CompletedAt;
            this.ReminderAt = taskInstance.ReminderAt;
            this.Keywords = taskInstance.Keywords;
            this.CompletionType = taskInstance.CompletionType;
            this.Notes = taskInstance.Notes;
            this.ExecutionOrder = taskInstance.ExecutionOrder;
            this.GeneratedByInformation = taskInstance.GeneratedByInformation;
            this.OfferingInstanceId = taskInstance.OfferingInstanceId;
            this.OfferingInstance = taskInstance.OfferingInstance;
            this.ResumedAt = taskInstance.ResumedAt;
            this.TotalRunningTime = taskInstance.TotalRunningTime;
            this.Instructions = taskInstance.Instructions;
            this.CreationType = taskInstance.CreationType;
            this.Visibility = taskInstance.Visibility;
            this.InputVariables = taskInstance.InputVariables;
            this.EntityTypeDependencies = taskInstance.EntityTypeDependencies;
            this.AdvancedSettings = taskInstance.AdvancedSettings;
            this.TaskVariables = taskInstance.TaskVariables;
            this.AccessLevel = taskInstance.AccessLevel;
            // Called only after all fifty-one properties are set, so the hook sees the complete
            // DTO.
            AfterCreate(taskInstance);
        }

        /// <summary>
        /// Mirrors the constructor's assignments one for one. A property added to only one of the
        /// two lists would be dropped on a round trip.
        /// </summary>
        public override object CreateInternalObject() {
            var taskInstance = new TaskInstance();
            taskInstance.Id = this.Id;
            taskInstance.IsDeleted = this.IsDeleted;
            taskInstance.Created = this.Created;
            taskInstance.Updated = this.Updated;
            taskInstance.Version = this.Version;
            taskInstance.Name = this.Name;
            taskInstance.KeyName = this.KeyName;
            taskInstance.OfferingToTaskKeyName = this.OfferingToTaskKeyName;
            taskInstance.Description = this.Description;
            taskInstance.ParentId = this.ParentId;
            taskInstance.LinkedTaskId = this.LinkedTaskId;
            taskInstance.SystemUserId = this.SystemUserId;
            taskInstance.OrganizationId = this.OrganizationId;
            taskInstance.AssignedToUserId = this.AssignedToUserId;
            taskInstance.AssignedToTeamId = this.AssignedToTeamId;
            taskInstance.TriggeredViaUserId = this.TriggeredViaUserId;
            taskInstance.TaskMetadataId = this.TaskMetadataId;
            taskInstance.TaskMetadata = this.TaskMetadata;
            taskInstance.Status = this.Status;
            taskInstance.StatusMessage = this.StatusMessage;
            taskInstance.AutomationStatus = this.AutomationStatus;
            taskInstance.ErrorCode = this.ErrorCode;
            taskInstance.ErrorMessage = this.ErrorMessage;
            taskInstance.ErrorParameters = this.ErrorParameters;
            taskInstance.CallbackStatus = this.CallbackStatus;
            taskInstance.ReleaseMode = this.ReleaseMode;
            taskInstance.Category = this.Category;
            taskInstance.Priority = this.Priority;
            taskInstance.StartedAt = this.StartedAt;
            taskInstance.DueByType = this.DueByType;
            taskInstance.DueBy = this.DueBy;
            taskInstance.DueByMinutesFromStart = this.DueByMinutesFromStart;
            taskInstance.CompletedAt = this.CompletedAt;
            taskInstance.ReminderAt = this.ReminderAt;
            taskInstance.Keywords = this.Keywords;
            taskInstance.CompletionType = this.CompletionType;
            taskInstance.Notes = this.Notes;
            taskInstance.ExecutionOrder = this.ExecutionOrder;
            taskInstance.GeneratedByInformation = this.GeneratedByInformation;
            taskInstance.OfferingInstanceId = this.OfferingInstanceId;
            taskInstance.OfferingInstance = this.OfferingInstance;
            taskInstance.ResumedAt = this.ResumedAt;
            taskInstance.TotalRunningTime = this.TotalRunningTime;
            taskInstance.Instructions = this.Instructions;
            taskInstance.CreationType = this.CreationType;
            taskInstance.Visibility = this.Visibility;
            taskInstance.InputVariables = this.InputVariables;
            taskInstance.EntityTypeDependencies = this.EntityTypeDependencies;
            taskInstance.AdvancedSettings = this.AdvancedSettings;
            taskInstance.TaskVariables = this.TaskVariables;
            taskInstance.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object, which is not necessarily the TaskInstance built
            // above.
            return AfterCreateInternalObject(taskInstance);
        }
    }
}
