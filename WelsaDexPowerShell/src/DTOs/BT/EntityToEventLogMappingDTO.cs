/*
 * Carries a record that links an entity and a connector to an event log by EntityId, ConnectorId
 * and EventLogId. It moves this record between the management service and this DTO. The
 * constructor copies each property and calls AfterCreate. CreateInternalObject builds a new
 * EntityToEventLogMapping from the same properties and returns the result of
 * AfterCreateInternalObject.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class EntityToEventLogMappingDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid EventLogId { get; set; }

        public Guid ConnectorId { get; set; }

        public Guid EntityId { get; set; }

        /// <summary>
        /// This type uses CreateDate and UpdateDate where others in the set use Created and
        /// Updated, matching the service type's names. It also has no SystemUserId or
        /// OrganizationId.
        /// </summary>
        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Version { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves the three ids at Guid.Empty and both dates at DateTime.MinValue until they are
        /// set.
        /// </summary>
        public EntityToEventLogMappingDTO() {}

        public EntityToEventLogMappingDTO(EntityToEventLogMapping entityToEventLogMapping) {
            Errors.AssertNotNull(entityToEventLogMapping);

            this.Id = entityToEventLogMapping.Id;
            this.IsDeleted = entityToEventLogMapping.IsDeleted;
            this.EventLogId = entityToEventLogMapping.EventLogId;
            this.ConnectorId = entityToEventLogMapping.ConnectorId;
            this.EntityId = entityToEventLogMapping.EntityId;
            this.CreateDate = entityToEventLogMapping.CreateDate;
            this.UpdateDate = entityToEventLogMapping.UpdateDate;
            this.Version = entityToEventLogMapping.Version;
            this.AccessLevel = entityToEventLogMapping.AccessLevel;
            AfterCreate(entityToEventLogMapping);
        }

        public override object CreateInternalObject() {
            var entityToEventLogMapping = new EntityToEventLogMapping();
            entityToEventLogMapping.Id = this.Id;
            entityToEventLogMapping.IsDeleted = this.IsDeleted;
            entityToEventLogMapping.EventLogId = this.EventLogId;
            entityToEventLogMapping.ConnectorId = this.ConnectorId;
            entityToEventLogMapping.EntityId = this.EntityId;
            entityToEventLogMapping.CreateDate = this.CreateDate;
            entityToEventLogMapping.UpdateDate = this.UpdateDate;
            entityToEventLogMapping.Version = this.Version;
            entityToEventLogMapping.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(entityToEventLogMapping);
        }
    }
}
