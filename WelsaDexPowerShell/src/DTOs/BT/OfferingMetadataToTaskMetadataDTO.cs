/*
 * Mirrors an OfferingMetadataToTaskMetadata from the management service as a PowerShell object and
 * rebuilds one from it. The constructor that takes the service object copies twenty-four
 * properties and then calls the base AfterCreate hook. CreateInternalObject sets the same
 * twenty-four on a new instance and returns the result of AfterCreateInternalObject. The Input and
 * Output arrays are shared by reference. The nullable due-date and auto-start fields keep null
 * distinct from a value in both directions. Any property added here has to go into both methods,
 * or it disappears on a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class OfferingMetadataToTaskMetadataDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public bool IsSystemAdded { get; set; }

        /// <summary>
        /// OfferingMetadataId and TaskMetadataId are plain Guids copied independently. Nothing here
        /// looks up or checks the records they name.
        /// </summary>
        public Guid OfferingMetadataId { get; set; }

        public Guid TaskMetadataId { get; set; }

        /// <summary>
        /// A double copied without rounding, so a fractional value such as 1.5 is carried unchanged
        /// into the DTO and back.
        /// </summary>
        public double TaskDefaultExecutionOrder { get; set; }

        /// <summary>
        /// ParentId and LinkedTaskId are non-nullable Guids. A DTO from the parameterless
        /// constructor holds Guid.Empty in both until a caller sets them.
        /// </summary>
        public Guid ParentId { get; set; }

        public Guid LinkedTaskId { get; set; }

        public TaskVisibility Visibility { get; set; }

        /// <summary>
        /// Input and Output take the array references as they are, null included. Element changes
        /// after conversion are seen by both the DTO and the service object.
        /// </summary>
        public TaskVariableBinding[] Input { get; set; }

        public TaskVariableBinding[] Output { get; set; }

        public string KeyName { get; set; }

        public string Name { get; set; }

        public Guid AssignedToUserId { get; set; }

        public Guid AssignedToTeamId { get; set; }

        /// <summary>
        /// A nullable bool, so three states pass through: null, false and true. A null in the
        /// source stays null and is not turned into false.
        /// </summary>
        public bool? ShouldAutomaticallyStart { get; set; }

        /// <summary>
        /// DueByType, DueBy and DueByMinutesFromStart are each copied on their own. Whatever
        /// combination the source holds carries over unchanged; for example, a null DueBy with a
        /// DueByMinutesFromStart of 60 stays exactly that.
        /// </summary>
        public DateRepresentType? DueByType { get; set; }

        public DateTime? DueBy { get; set; }

        public int? DueByMinutesFromStart { get; set; }

        public ExecutionEnvironmentType ExecutionEnvironment { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public OfferingMetadataToTaskMetadataDTO() {}

        /// <summary>
        /// The null check runs before the first property is read. AfterCreate is called only after
        /// all twenty-four assignments.
        /// </summary>
        public OfferingMetadataToTaskMetadataDTO(OfferingMetadataToTaskMetadata offeringMetadataToTaskMetadata) {
            Errors.AssertNotNull(offeringMetadataToTaskMetadata);

            this.Id = offeringMetadataToTaskMetadata.Id;
            this.IsDeleted = offeringMetadataToTaskMetadata.IsDeleted;
            this.Created = offeringMetadataToTaskMetadata.Created;
            this.Updated = offeringMetadataToTaskMetadata.Updated;
            this.Version = offeringMetadataToTaskMetadata.Version;
            this.IsSystemAdded = offeringMetadataToTaskMetadata.IsSystemAdded;
            this.OfferingMetadataId = offeringMetadataToTaskMetadata.OfferingMetadataId;
            this.TaskMetadataId = offeringMetadataToTaskMetadata.TaskMetadataId;
            this.TaskDefaultExecutionOrder = offeringMetadataToTaskMetadata.TaskDefaultExecutionOrder;
            this.ParentId = offeringMetadataToTaskMetadata.ParentId;
            this.LinkedTaskId = offeringMetadataToTaskMetadata.LinkedTaskId;
            this.Visibility = offeringMetadataToTaskMetadata.Visibility;
            this.Input = offeringMetadataToTaskMetadata.Input;
            this.Output = offeringMetadataToTaskMetadata.Output;
            this.KeyName = offeringMetadataToTaskMetadata.KeyName;
            this.Name = offeringMetadataToTaskMetadata.Name;
            this.AssignedToUserId = offeringMetadataToTaskMetadata.AssignedToUserId;
            this.AssignedToTeamId = offeringMetadataToTaskMetadata.AssignedToTeamId;
            this.ShouldAutomaticallyStart = offeringMetadataToTaskMetadata.ShouldAutomaticallyStart;
            this.DueByType = offeringMetadataToTaskMetadata.DueByType;
            this.DueBy = offeringMetadataToTaskMetadata.DueBy;
            this.DueByMinutesFromStart = offeringMetadataToTaskMetadata.DueByMinutesFromStart;
            this.ExecutionEnvironment = offeringMetadataToTaskMetadata.ExecutionEnvironment;
            this.AccessLevel = offeringMetadataToTaskMetadata.AccessLevel;
            AfterCreate(offeringMetadataToTaskMetadata);
        }

        /// <summary>
        /// Builds a new instance per call. The Input and Output arrays it receives are the same
        /// references this DTO holds.
        /// </summary>
        public override object CreateInternalObject() {
            var offeringMetadataToTaskMetadata = new OfferingMetadataToTaskMetadata();
            offeringMetadataToTaskMetadata.Id = this.Id;
            offeringMetadataToTaskMetadata.IsDeleted = this.IsDeleted;
            offeringMetadataToTaskMetadata.Created = this.Created;
            offeringMetadataToTaskMetadata.Updated = this.Updated;
            offeringMetadataToTaskMetadata.Version = this.Version;
            offeringMetadataToTaskMetadata.IsSystemAdded = this.IsSystemAdded;
            offeringMetadataToTaskMetadata.OfferingMetadataId = this.OfferingMetadataId;
            offeringMetadataToTaskMetadata.TaskMetadataId = this.TaskMetadataId;
            offeringMetadataToTaskMetadata.TaskDefaultExecutionOrder = this.TaskDefaultExecutionOrder;
            offeringMetadataToTaskMetadata.ParentId = this.ParentId;
            offeringMetadataToTaskMetadata.LinkedTaskId = this.LinkedTaskId;
            offeringMetadataToTaskMetadata.Visibility = this.Visibility;
            offeringMetadataToTaskMetadata.Input = this.Input;
            offeringMetadataToTaskMetadata.Output = this.Output;
            offeringMetadataToTaskMetadata.KeyName = this.KeyName;
            offeringMetadataToTaskMetadata.Name = this.Name;
            offeringMetadataToTaskMetadata.AssignedToUserId = this.AssignedToUserId;
            offeringMetadataToTaskMetadata.AssignedToTeamId = this.AssignedToTeamId;
            offeringMetadataToTaskMetadata.ShouldAutomaticallyStart = this.ShouldAutomaticallyStart;
            offeringMetadataToTaskMetadata.DueByType = this.DueByType;
            offeringMetadataToTaskMetadata.DueBy = this.DueBy;
            offeringMetadataToTaskMetadata.DueByMinutesFromStart = this.DueByMinutesFromStart;
            offeringMetadataToTaskMetadata.ExecutionEnvironment = this.ExecutionEnvironment;
            offeringMetadataToTaskMetadata.AccessLevel = this.AccessLevel;

            // Returns what AfterCreateInternalObject yields rather than the local instance
            // directly.
            return AfterCreateInternalObject(offeringMetadataToTaskMetadata);
        }
    }
}
