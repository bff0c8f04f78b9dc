/*
 * Moves a recurrent workflow rule between the management service proxy type and a settable object.
 * The constructor copies nineteen properties from a RecurrentWorkflowRule and then calls
 * AfterCreate. CreateInternalObject assigns the same nineteen properties to a new
 * RecurrentWorkflowRule and returns the result of AfterCreateInternalObject. Scheduling values are
 * only carried here; no occurrence time is calculated and no interval or frequency is checked.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class RecurrentWorkflowRuleDTO : EntityDTO {
        /// <summary>
        /// Guid.Empty unless assigned, both for a DTO built by hand and before the constructor
        /// copies the source Id.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Type is a string and RuleType an enum, and the two are copied independently. Nothing
        /// here keeps them consistent.
        /// </summary>
        public string Type { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so a DTO built by hand sends default(DateTime) unless a start
        /// time is set.
        /// </summary>
        public DateTime RecurrenceStartTime { get; set; }

        /// <summary>
        /// Stored, not derived. For example, changing RecurrenceInterval from 1 to 2 on a DTO
        /// leaves NextOccurrenceTime at its old value when CreateInternalObject runs.
        /// </summary>
        public DateTime NextOccurrenceTime { get; set; }

        public RecurrenceFrequency RecurrenceFrequency { get; set; }

        /// <summary>
        /// A plain int with no range check. Zero or negative values pass through in both
        /// directions.
        /// </summary>
        public int RecurrenceInterval { get; set; }

        public bool AllowConcurrentInstances { get; set; }

        public string WorkflowType { get; set; }

        public string WorkflowReferenceId { get; set; }

        /// <summary>
        /// An opaque string, passed on without parsing. Null and empty strings both survive the
        /// round trip.
        /// </summary>
        public string WorkflowData { get; set; }

        public RecurrentWorkflowRuleType RuleType { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public RecurrentWorkflowRuleDTO() {}

        public RecurrentWorkflowRuleDTO(RecurrentWorkflowRule recurrentWorkflowRule) {
            // Checks the source before the first member access, which would otherwise fail on a
            // null at the Id read.
            Errors.AssertNotNull(recurrentWorkflowRule);

            this.Id = recurrentWorkflowRule.Id;
            this.IsDeleted = recurrentWorkflowRule.IsDeleted;
            this.Created = recurrentWorkflowRule.Created;
            this.Updated = recurrentWorkflowRule.Updated;
            this.Version = recurrentWorkflowRule.Version;
            this.SystemUserId = recurrentWorkflowRule.SystemUserId;
            this.OrganizationId = recurrentWorkflowRule.OrganizationId;
            this.Type = recurrentWorkflowRule.Type;
            this.Enabled = recurrentWorkflowRule.Enabled;
            this.RecurrenceStartTime = recurrentWorkflowRule.RecurrenceStartTime;
            this.NextOccurrenceTime = recurrentWorkflowRule.NextOccurrenceTime;
            this.RecurrenceFrequency = recurrentWorkflowRule.RecurrenceFrequency;
            this.RecurrenceInterval = recurrentWorkflowRule.RecurrenceInterval;
            this.AllowConcurrentInstances = recurrentWorkflowRule.AllowConcurrentInstances;
            this.WorkflowType = recurrentWorkflowRule.WorkflowType;
            this.WorkflowReferenceId = recurrentWorkflowRule.WorkflowReferenceId;
            this.WorkflowData = recurrentWorkflowRule.WorkflowData;
            this.RuleType = recurrentWorkflowRule.RuleType;
            this.AccessLevel = recurrentWorkflowRule.AccessLevel;
            // Runs after all nineteen assignments, so the hook sees the complete DTO.
            AfterCreate(recurrentWorkflowRule);
        }

        /// <summary>
        /// Writes each property copied in the constructor back out in the same order; keeping the
        /// two lists matched is what lets a rule round-trip.
        /// </summary>
        public override object CreateInternalObject() {
            var recurrentWorkflowRule = new RecurrentWorkflowRule();
            recurrentWorkflowRule.Id = this.Id;
            recurrentWorkflowRule.IsDeleted = this.IsDeleted;
            recurrentWorkflowRule.Created = this.Created;
            recurrentWorkflowRule.Updated = this.Updated;
            recurrentWorkflowRule.Version = this.Version;
            recurrentWorkflowRule.SystemUserId = this.SystemUserId;
            recurrentWorkflowRule.OrganizationId = this.OrganizationId;
            recurrentWorkflowRule.Type = this.Type;
            recurrentWorkflowRule.Enabled = this.Enabled;
            recurrentWorkflowRule.RecurrenceStartTime = this.RecurrenceStartTime;
            recurrentWorkflowRule.NextOccurrenceTime = this.NextOccurrenceTime;
            recurrentWorkflowRule.RecurrenceFrequency = this.RecurrenceFrequency;
            recurrentWorkflowRule.RecurrenceInterval = this.RecurrenceInterval;
            recurrentWorkflowRule.AllowConcurrentInstances = this.AllowConcurrentInstances;
            recurrentWorkflowRule.WorkflowType = this.WorkflowType;
            recurrentWorkflowRule.WorkflowReferenceId = this.WorkflowReferenceId;
            recurrentWorkflowRule.WorkflowData = this.WorkflowData;
            recurrentWorkflowRule.RuleType = this.RuleType;
            recurrentWorkflowRule.AccessLevel = this.AccessLevel;

            // Returns whatever the hook gives back, not necessarily the rule built above.
            return AfterCreateInternalObject(recurrentWorkflowRule);
        }
    }
}
