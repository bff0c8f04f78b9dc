/*
 * Exposes a named extended property attached to another entity by ReferenceEntityType and
 * ReferenceEntityId, with its value unwrapped into a plain object. The constructor copies the
 * fields and lifts the inner value out of the service wrapper. CreateInternalObject reverses this,
 * wrapping the value as an invariant-culture string in a new ValueString. Because of that step, a
 * value read in and sent back keeps its text but not necessarily its CLR type.
 */
using System;
using System.Globalization;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ExtendedPropertyDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public string ReferenceEntityType { get; set; }

        public Guid ReferenceEntityId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Holds the unwrapped inner value. A caller may store any object here, but it goes back to
        /// the service only as text.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Copied as a flag only; this class does no encryption or decryption of Value.
        /// </summary>
        public bool IsEncrypted { get; set; }

        public Guid WorkgroupOrganizationId { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ExtendedPropertyDTO() {}

        public ExtendedPropertyDTO(ExtendedProperty extendedProperty) {
            Errors.AssertNotNull(extendedProperty);

            this.Id = extendedProperty.Id;
            this.IsDeleted = extendedProperty.IsDeleted;
            this.Created = extendedProperty.Created;
            this.Updated = extendedProperty.Updated;
            this.Version = extendedProperty.Version;
            this.SystemUserId = extendedProperty.SystemUserId;
            this.ReferenceEntityType = extendedProperty.ReferenceEntityType;
            this.ReferenceEntityId = extendedProperty.ReferenceEntityId;
            this.Name = extendedProperty.Name;
            // A null wrapper gives a null Value instead of dereferencing the missing wrapper.
            this.Value = extendedProperty.Value == null ? null : extendedProperty.Value.Value;
            this.IsEncrypted = extendedProperty.IsEncrypted;
            this.WorkgroupOrganizationId = extendedProperty.WorkgroupOrganizationId;
            this.AccessLevel = extendedProperty.AccessLevel;
            AfterCreate(extendedProperty);
        }

        public override object CreateInternalObject() {
            var extendedProperty = new ExtendedProperty();
            extendedProperty.Id = this.Id;
            extendedProperty.IsDeleted = this.IsDeleted;
            extendedProperty.Created = this.Created;
            extendedProperty.Updated = this.Updated;
            extendedProperty.Version = this.Version;
            extendedProperty.SystemUserId = this.SystemUserId;
            extendedProperty.ReferenceEntityType = this.ReferenceEntityType;
            extendedProperty.ReferenceEntityId = this.ReferenceEntityId;
            extendedProperty.Name = this.Name;
            // Null stays null. Anything else goes through Convert.ToString with the invariant
            // culture, so 1.5 becomes "1.5" whatever the current culture, and true becomes "True".
            extendedProperty.Value = this.Value == null ? null : new ValueString { Value = Convert.ToString(this.Value, CultureInfo.InvariantCulture) };
            extendedProperty.IsEncrypted = this.IsEncrypted;
            extendedProperty.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            extendedProperty.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(extendedProperty);
        }
    }
}
