/*
 * Converts an AutomationLog proxy entity to a settable DTO and back. The entity constructor checks
 * the entity, copies eleven properties and then calls AfterCreate. CreateInternalObject fills a
 * new AutomationLog from the same eleven properties and hands it to AfterCreateInternalObject,
 * whose result it returns. Both property lists must stay in step.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class AutomationLogDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// Assigned directly in both directions, so a null message stays null.
        /// </summary>
        public string Message { get; set; }

        public Guid OrganizationId { get; set; }

        public AutomationLogLevel LogLevel { get; set; }

        public Guid TaskInstanceId { get; set; }

        /// <summary>
        /// Kept apart from Created and copied on its own. After the parameterless constructor it
        /// holds DateTime.MinValue.
        /// </summary>
        public DateTime LoggedAt { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public AutomationLogDTO() {}

        public AutomationLogDTO(AutomationLog automationLog) {
            // The entity is checked before any of its properties is read.
            Errors.AssertNotNull(automationLog);

            this.Id = automationLog.Id;
            this.IsDeleted = automationLog.IsDeleted;
            this.Created = automationLog.Created;
            this.Updated = automationLog.Updated;
            this.Version = automationLog.Version;
            this.Message = automationLog.Message;
            this.OrganizationId = automationLog.OrganizationId;
            this.LogLevel = automationLog.LogLevel;
            this.TaskInstanceId = automationLog.TaskInstanceId;
            this.LoggedAt = automationLog.LoggedAt;
            this.AccessLevel = automationLog.AccessLevel;
            // The hook runs last, when all eleven properties have been copied.
            AfterCreate(automationLog);
        }

        public override object CreateInternalObject() {
            var automationLog = new AutomationLog();
            automationLog.Id = this.Id;
            automationLog.IsDeleted = this.IsDeleted;
            automationLog.Created = this.Created;
            automationLog.Updated = this.Updated;
            automationLog.Version = this.Version;
            automationLog.Message = this.Message;
            automationLog.OrganizationId = this.OrganizationId;
            automationLog.LogLevel = this.LogLevel;
            automationLog.TaskInstanceId = this.TaskInstanceId;
            automationLog.LoggedAt = this.LoggedAt;
            automationLog.AccessLevel = this.AccessLevel;

            // Returns whatever AfterCreateInternalObject gives back for the new AutomationLog.
            return AfterCreateInternalObject(automationLog);
        }
    }
}
