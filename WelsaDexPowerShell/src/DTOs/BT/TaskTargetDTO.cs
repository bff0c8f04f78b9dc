/*
 * Converts between the management service's TaskTarget and this DTO in both directions. The
 * constructor copies a TaskTarget's values and then calls AfterCreate. CreateInternalObject builds
 * a new TaskTarget from the DTO and returns it through AfterCreateInternalObject. The same
 * nineteen properties are handled in each direction, so any new property must be added to the
 * declarations and to both copy methods.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class TaskTargetDTO : EntityDTO {
        /// <summary>
        /// An unset Id stays Guid.Empty and is sent to the new TaskTarget as that value.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid TaskInstanceId { get; set; }

        public string Name { get; set; }

        public string DataId { get; set; }

        public TargetType Type { get; set; }

        public string ReferenceEntityType { get; set; }

        public Guid ReferenceEntityId { get; set; }

        public string GeneratedByInformation { get; set; }

        /// <summary>
        /// Validity, ValidityMessage and ValidationCode are copied as three independent values;
        /// nothing here checks that they agree with each other.
        /// </summary>
        public TargetValidity Validity { get; set; }

        public string ValidityMessage { get; set; }

        public ErrorCode ValidationCode { get; set; }

        /// <summary>
        /// OriginTaskInstanceId is kept apart from TaskInstanceId and copied separately; neither is
        /// derived from the other here.
        /// </summary>
        public Guid OriginTaskInstanceId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public TaskTargetDTO() {}

        public TaskTargetDTO(TaskTarget taskTarget) {
            // Checked before the copies below read from taskTarget, which would otherwise
            // dereference null.
            Errors.AssertNotNull(taskTarget);

            this.Id = taskTarget.Id;
            this.IsDeleted = taskTarget.IsDeleted;
            this.Created = taskTarget.Created;
            this.Updated = taskTarget.Updated;
            this.Version = taskTarget.Version;
            this.SystemUserId = taskTarget.SystemUserId;
            this.OrganizationId = taskTarget.OrganizationId;
            this.TaskInstanceId = taskTarget.TaskInstanceId;
            this.Name = taskTarget.Name;
            this.DataId = taskTarget.DataId;
            this.Type = taskTarget.Type;
            this.ReferenceEntityType = taskTarget.ReferenceEntityType;
            this.ReferenceEntityId = taskTarget.ReferenceEntityId;
            this.GeneratedByInformation = taskTarget.GeneratedByInformation;
            this.Validity = taskTarget.Validity;
            this.ValidityMessage = taskTarget.ValidityMessage;
            this.ValidationCode = taskTarget.ValidationCode;
            this.OriginTaskInstanceId = taskTarget.OriginTaskInstanceId;
            this.AccessLevel = taskTarget.AccessLevel;
            // Called last, so the hook sees every property already copied.
            AfterCreate(taskTarget);
        }

        /// <summary>
        /// Creates a new TaskTarget on each call rather than reusing one, and writes every DTO
        /// property into it.
        /// </summary>
        public override object CreateInternalObject() {
            var taskTarget = new TaskTarget();
            taskTarget.Id = this.Id;
            taskTarget.IsDeleted = this.IsDeleted;
            taskTarget.Created = this.Created;
            taskTarget.Updated = this.Updated;
            taskTarget.Version = this.Version;
            taskTarget.SystemUserId = this.SystemUserId;
            taskTarget.OrganizationId = this.OrganizationId;
            taskTarget.TaskInstanceId = this.TaskInstanceId;
            taskTarget.Name = this.Name;
            taskTarget.DataId = this.DataId;
            taskTarget.Type = this.Type;
            taskTarget.ReferenceEntityType = this.ReferenceEntityType;
            taskTarget.ReferenceEntityId = this.ReferenceEntityId;
            taskTarget.GeneratedByInformation = this.GeneratedByInformation;
            taskTarget.Validity = this.Validity;
            taskTarget.ValidityMessage = this.ValidityMessage;
            taskTarget.ValidationCode = this.ValidationCode;
            taskTarget.OriginTaskInstanceId = this.OriginTaskInstanceId;
            taskTarget.AccessLevel = this.AccessLevel;

            // Returns the hook's result as object, not the local taskTarget directly.
            return AfterCreateInternalObject(taskTarget);
        }
    }
}
