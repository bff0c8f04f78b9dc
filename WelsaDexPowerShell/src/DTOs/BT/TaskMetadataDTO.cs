/*
 * Mirrors a management-service TaskMetadata as a flat set of settable properties, so it can be
 * built from a service object and turned back into one. The constructor copies each service
 * property onto the DTO and then calls AfterCreate. CreateInternalObject does the reverse: it
 * fills a new TaskMetadata and passes it through AfterCreateInternalObject before returning it.
 * Both directions read and write the same properties under the same names. A property added to the
 * class must therefore also be added to the constructor and to CreateInternalObject, or it is
 * dropped in that direction without any error.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    /// <summary>
    /// Overriding Id means EntityDTO declares Id as virtual or abstract. AfterCreate and
    /// AfterCreateInternalObject are called unqualified, so they come from EntityDTO or this class.
    /// </summary>
    public class TaskMetadataDTO : EntityDTO {
        /// <summary>
        /// An unset Id stays Guid.Empty and is passed unchanged to the TaskMetadata that
        /// CreateInternalObject builds.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        /// <summary>
        /// After the parameterless constructor, Created and Updated stay DateTime.MinValue until
        /// set, and CreateInternalObject copies that value out as is.
        /// </summary>
        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// EditVersion is copied separately from Version; nothing here compares or increments
        /// either one.
        /// </summary>
        public int EditVersion { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public Guid DefaultAssignedToUserId { get; set; }

        public Guid DefaultAssignedToTeamId { get; set; }

        public string CallbackHandlerName { get; set; }

        public string AdditionalCallbackHandlerNames { get; set; }

        public string Name { get; set; }

        public string KeyName { get; set; }

        public string Description { get; set; }

        public string Instructions { get; set; }

        public TaskCategory DefaultCategory { get; set; }

        public Priority DefaultPriority { get; set; }

        public int DefaultReminderPeriodInMinutes { get; set; }

        /// <summary>
        /// DefaultKeywords is an array, so assigning it in either direction shares one array
        /// instance with the service object rather than copying it. Changing an element through the
        /// DTO also changes it on the source TaskMetadata.
        /// </summary>
        public string[] DefaultKeywords { get; set; }

        /// <summary>
        /// DefaultDueByType, DefaultDueBy, DefaultDueByMinutesFromStart and DefaultReminderAt are
        /// nullable. A missing value therefore stays null in both directions instead of turning
        /// into a default date or zero.
        /// </summary>
        public DateRepresentType? DefaultDueByType { get; set; }

        public DateTime? DefaultDueBy { get; set; }

        public int? DefaultDueByMinutesFromStart { get; set; }

        public DateTime? DefaultReminderAt { get; set; }

        public TaskCompletionType CompletionType { get; set; }

        public string WorkflowType { get; set; }

        public string ActivityName { get; set; }

        public int RetryCount { get; set; }

        public bool IsSystemAdded { get; set; }

        public TaskLibraryReleaseLevel LibraryReleaseLevel { get; set; }

        public MetadataVisibility Visibility { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Input, Output, the two computed business-type arrays and EntityTypeDependencies are
        /// arrays too, shared by reference with the service object just like DefaultKeywords.
        /// </summary>
        public TaskVariableDescriptor[] Input { get; set; }

        public TaskVariableDescriptor[] Output { get; set; }

        public PropertyBusinessType[] InputBusinessTypesComputed { get; set; }

        public PropertyBusinessType[] OutputBusinessTypesComputed { get; set; }

        public EntityTypeDependency[] EntityTypeDependencies { get; set; }

        public TaskAdvancedSettings AdvancedSettings { get; set; }

        public bool ShouldAutomaticallyStart { get; set; }

        public AllowedExecutionEnvironmentType AllowedExecutionEnvironment { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves every property at its type default until the caller sets it: null for references
        /// and nullables, zero for numbers, false for bools, DateTime.MinValue for dates and
        /// Guid.Empty for ids.
        /// </summary>
        public TaskMetadataDTO() {}

        /// <summary>
        /// Fills the DTO from an existing service object, one property per line, in the same order
        /// as the declarations.
        /// </summary>
        public TaskMetadataDTO(TaskMetadata taskMetadata) {
            // The argument is checked before any property is read; otherwise the first copy below
            // would dereference a null reference.
            Errors.AssertNotNull(taskMetadata);

            this.Id = taskMetadata.Id;
            this.IsDeleted = taskMetadata.IsDeleted;
            this.Created = taskMetadata.Created;
            this.Updated = taskMetadata.Updated;
            this.Version = taskMetadata.Version;
            this.EditVersion = taskMetadata.EditVersion;
            this.SystemUserId = taskMetadata.SystemUserId;
            this.WorkgroupOrganizationId = taskMetadata.WorkgroupOrganizationId;
            this.DefaultAssignedToUserId = taskMetadata.DefaultAssignedToUserId;
            this.DefaultAssignedToTeamId = taskMetadata.DefaultAssignedToTeamId;
            this.CallbackHandlerName = taskMetadata.CallbackHandlerName;
            this.AdditionalCallbackHandlerNames = taskMetadata.AdditionalCallbackHandlerNames;
            this.Name = taskMetadata.Name;
            this.KeyName = taskMetadata.KeyName;
            this.Description = taskMetadata.Description;
            this.Instructions = taskMetadata.Instructions;
            this.DefaultCategory = taskMetadata.DefaultCategory;
            this.DefaultPriority = taskMetadata.DefaultPriority;
            this.DefaultReminderPeriodInMinutes = taskMetadata.DefaultReminderPeriodInMinutes;
            this.DefaultKeywords = taskMetadata.DefaultKeywords;
            this.DefaultDueByType = taskMetadata.DefaultDueByType;
            this.DefaultDueBy = taskMetadata.DefaultDueBy;
            this.DefaultDueByMinutesFromStart = taskMetadata.DefaultDueByMinutesFromStart;
            this.DefaultReminderAt = taskMetadata.DefaultReminderAt;
            this.CompletionType = taskMetadata.CompletionType;
            this.WorkflowType = taskMetadata.WorkflowType;
            this.ActivityName = taskMetadata.ActivityName;
            this.RetryCount = taskMetadata.RetryCount;
            this.IsSystemAdded = taskMetadata.IsSystemAdded;
            this.LibraryReleaseLevel = taskMetadata.LibraryReleaseLevel;
            this.Visibility = taskMetadata.Visibility;
            this.GroupName = taskMetadata.GroupName;
            this.Input = taskMetadata.Input;
            this.Output = taskMetadata.Output;
            this.InputBusinessTypesComputed = taskMetadata.InputBusinessTypesComputed;
            this.OutputBusinessTypesComputed = taskMetadata.OutputBusinessTypesComputed;
            this.EntityTypeDependencies = taskMetadata.EntityTypeDependencies;
            this.AdvancedSettings = taskMetadata.AdvancedSettings;
            this.ShouldAutomaticallyStart = taskMetadata.ShouldAutomaticallyStart;
            this.AllowedExecutionEnvironment = taskMetadata.AllowedExecutionEnvironment;
            this.AccessLevel = taskMetadata.AccessLevel;
            // AfterCreate runs only after every property has been assigned, so it sees the fully
            // populated DTO. Any DTO value it sets replaces the copied one.
            AfterCreate(taskMetadata);
        }

        /// <summary>
        /// Each call starts from a new TaskMetadata and overwrites every property from the DTO, so
        /// nothing from an earlier call carries over, except the arrays, which are still shared by
        /// reference.
        /// </summary>
        public override object CreateInternalObject() {
            var taskMetadata = new TaskMetadata();
            taskMetadata.Id = this.Id;
            taskMetadata.IsDeleted = this.IsDeleted;
            taskMetadata.Created = this.Created;
            taskMetadata.Updated = this.Updated;
            taskMetadata.Version = this.Version;
            taskMetadata.EditVersion = this.EditVersion;
            taskMetadata.SystemUserId = this.SystemUserId;
            taskMetadata.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            taskMetadata.DefaultAssignedToUserId = this.DefaultAssignedToUserId;
            taskMetadata.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId;
            taskMetadata.CallbackHandlerName = this.CallbackHandlerName;
            taskMetadata.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
            taskMetadata.Name = this.Name;
            taskMetadata.KeyName = this.KeyName;
            taskMetadata.Description = this.Description;
            taskMetadata.Instructions = this.Instructions;
            taskMetadata.DefaultCategory = this.DefaultCategory;
            taskMetadata.DefaultPriority = this.DefaultPriority;
            taskMetadata.DefaultReminderPeriodInMinutes = this.DefaultReminderPeriodInMinutes;
            taskMetadata.DefaultKeywords = this.DefaultKeywords;
            taskMetadata.DefaultDueByType = this.DefaultDueByType;
            taskMetadata.DefaultDueBy = this.DefaultDueBy;
            taskMetadata.DefaultDueByMinutesFromStart = this.DefaultDueByMinutesFromStart;
            taskMetadata.DefaultReminderAt = this.DefaultReminderAt;
            taskMetadata.CompletionType = this.CompletionType;
            taskMetadata.WorkflowType = this.WorkflowType;
            taskMetadata.ActivityName = this.ActivityName;
            taskMetadata.RetryCount = this.RetryCount;
            taskMetadata.IsSystemAdded = this.IsSystemAdded;
            taskMetadata.LibraryReleaseLevel = this.LibraryReleaseLevel;
            taskMetadata.Visibility = this.Visibility;
            taskMetadata.GroupName = this.GroupName;
            taskMetadata.Input = this.Input;
            taskMetadata.Output = this.Output;
            taskMetadata.InputBusinessTypesComputed = this.InputBusinessTypesComputed;
            taskMetadata.OutputBusinessTypesComputed = this.OutputBusinessTypesComputed;
            taskMetadata.EntityTypeDependencies = this.EntityTypeDependencies;
            taskMetadata.AdvancedSettings = this.AdvancedSettings;
            taskMetadata.ShouldAutomaticallyStart = this.ShouldAutomaticallyStart;
            taskMetadata.AllowedExecutionEnvironment = this.AllowedExecutionEnvironment;
            taskMetadata.AccessLevel = this.AccessLevel;

            // The caller gets whatever AfterCreateInternalObject returns, typed as object, not
            // necessarily the local taskMetadata. Callers must cast the result.
            return AfterCreateInternalObject(taskMetadata);
        }
    }
}
