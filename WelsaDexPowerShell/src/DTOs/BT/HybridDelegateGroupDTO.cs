/*
 * Copies a delegate group record, a connector id plus a Relationship string, between the
 * management service's HybridDelegateGroup and this DTO. The constructor copies the properties and
 * then calls AfterCreate. CreateInternalObject builds a new service object and returns the result
 * of AfterCreateInternalObject.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class HybridDelegateGroupDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        /// <summary>
        /// Kept as an opaque string; nothing in this class parses it.
        /// </summary>
        public string Relationship { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Version { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// The parameterless form leaves ConnectorId at Guid.Empty and Relationship null until they
        /// are set.
        /// </summary>
        public HybridDelegateGroupDTO() {}

        public HybridDelegateGroupDTO(HybridDelegateGroup hybridDelegateGroup) {
            Errors.AssertNotNull(hybridDelegateGroup);

            this.Id = hybridDelegateGroup.Id;
            this.IsDeleted = hybridDelegateGroup.IsDeleted;
            this.ConnectorId = hybridDelegateGroup.ConnectorId;
            this.Relationship = hybridDelegateGroup.Relationship;
            this.CreateDate = hybridDelegateGroup.CreateDate;
            this.UpdateDate = hybridDelegateGroup.UpdateDate;
            this.Version = hybridDelegateGroup.Version;
            this.AccessLevel = hybridDelegateGroup.AccessLevel;
            AfterCreate(hybridDelegateGroup);
        }

        /// <summary>
        /// Each call makes a new HybridDelegateGroup from the DTO's current values.
        /// </summary>
        public override object CreateInternalObject() {
            var hybridDelegateGroup = new HybridDelegateGroup();
            hybridDelegateGroup.Id = this.Id;
            hybridDelegateGroup.IsDeleted = this.IsDeleted;
            hybridDelegateGroup.ConnectorId = this.ConnectorId;
            hybridDelegateGroup.Relationship = this.Relationship;
            hybridDelegateGroup.CreateDate = this.CreateDate;
            hybridDelegateGroup.UpdateDate = this.UpdateDate;
            hybridDelegateGroup.Version = this.Version;
            hybridDelegateGroup.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(hybridDelegateGroup);
        }
    }
}
