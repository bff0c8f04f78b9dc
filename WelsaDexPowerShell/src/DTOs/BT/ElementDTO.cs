/*
 * Copies an element record between the management service type Element and this settable DTO. The
 * record holds string ElementType, ElementKey and ElementValue, tied to another entity by
 * RelatedId and RelatedEntityName. The constructor reads each property and then calls AfterCreate.
 * CreateInternalObject writes the same properties onto a new Element and returns the result of
 * AfterCreateInternalObject.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ElementDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public string ElementType { get; set; }

        public string ElementKey { get; set; }

        /// <summary>
        /// Kept as a plain string; nothing here parses it or checks it against ElementType.
        /// </summary>
        public string ElementValue { get; set; }

        public Guid RelatedId { get; set; }

        public string RelatedEntityName { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ElementDTO() {}

        public ElementDTO(Element element) {
            Errors.AssertNotNull(element);

            this.Id = element.Id;
            this.IsDeleted = element.IsDeleted;
            this.Created = element.Created;
            this.Updated = element.Updated;
            this.Version = element.Version;
            this.ElementType = element.ElementType;
            this.ElementKey = element.ElementKey;
            this.ElementValue = element.ElementValue;
            this.RelatedId = element.RelatedId;
            this.RelatedEntityName = element.RelatedEntityName;
            this.AccessLevel = element.AccessLevel;
            AfterCreate(element);
        }

        /// <summary>
        /// Builds a fresh Element on each call, so later edits to the DTO do not reach an Element
        /// already returned.
        /// </summary>
        public override object CreateInternalObject() {
            var element = new Element();
            element.Id = this.Id;
            element.IsDeleted = this.IsDeleted;
            element.Created = this.Created;
            element.Updated = this.Updated;
            element.Version = this.Version;
            element.ElementType = this.ElementType;
            element.ElementKey = this.ElementKey;
            element.ElementValue = this.ElementValue;
            element.RelatedId = this.RelatedId;
            element.RelatedEntityName = this.RelatedEntityName;
            element.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(element);
        }
    }
}
