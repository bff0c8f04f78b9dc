namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using WelsaDex.PowerShell.DTOs.BT;
    using MigrationProxy.WebApi;
    using ManagementProxy.ManagementService;

    public partial class GetBTCustomerGroup : BTBaseCmdLet
    {
        /// <summary>
        /// Maps a (source entity, related entity) pair to the (source field, related field) whose
        /// values must match to join them. Example: CustomerDevice to CustomerDeviceUser joins a
        /// device's Id with the user's DeviceId. Each pair appears at most once; a duplicate key
        /// would make the initializer throw when the cmdlet is constructed.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>() {
            { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") },
            { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") },
            { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") },
            { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
            { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") },
            { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") },
            { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
            { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
            { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") },
        };
        /// <summary>
        /// Resolves a related-entity name used as an alias to the entity type actually queried, so
        /// AssignedToUser is fetched as SystemUser. Names absent here are used as they stand. An
        /// alias keeps its own join fields in the key map, as ActiveSubscription does with
        /// ActiveSubscriptionId.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>() {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        #region Parameters

        /// <summary>
        /// Results are fetched page by page, so a larger value means fewer requests but bigger
        /// responses.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
        #endregion
    }
}
