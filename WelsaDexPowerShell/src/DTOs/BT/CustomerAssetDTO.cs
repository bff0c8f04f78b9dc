/*
 * Converts a CustomerAsset proxy entity to a settable DTO and back. The entity constructor copies
 * nine properties after a null check and then calls AfterCreate. CreateInternalObject builds a new
 * CustomerAsset from the same nine properties and returns the result of AfterCreateInternalObject.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerAssetDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid OrganizationId { get; set; }

        public CustomerAssetType Type { get; set; }

        /// <summary>
        /// Copied as a raw string in both directions; nothing here reads it according to Type.
        /// </summary>
        public string Data { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public CustomerAssetDTO() {}

        public CustomerAssetDTO(CustomerAsset customerAsset) {
            // The check precedes every property read.
            Errors.AssertNotNull(customerAsset);

            this.Id = customerAsset.Id;
            this.IsDeleted = customerAsset.IsDeleted;
            this.Created = customerAsset.Created;
            this.Updated = customerAsset.Updated;
            this.Version = customerAsset.Version;
            this.OrganizationId = customerAsset.OrganizationId;
            this.Type = customerAsset.Type;
            this.Data = customerAsset.Data;
            this.AccessLevel = customerAsset.AccessLevel;
            // Runs after all nine properties are set.
            AfterCreate(customerAsset);
        }

        public override object CreateInternalObject() {
            var customerAsset = new CustomerAsset();
            customerAsset.Id = this.Id;
            customerAsset.IsDeleted = this.IsDeleted;
            customerAsset.Created = this.Created;
            customerAsset.Updated = this.Updated;
            customerAsset.Version = this.Version;
            customerAsset.OrganizationId = this.OrganizationId;
            customerAsset.Type = this.Type;
            customerAsset.Data = this.Data;
            customerAsset.AccessLevel = this.AccessLevel;

            // The result comes from AfterCreateInternalObject, not from the local asset directly.
            return AfterCreateInternalObject(customerAsset);
        }
    }
}
