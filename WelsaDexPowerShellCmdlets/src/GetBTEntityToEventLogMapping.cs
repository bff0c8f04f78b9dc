/*
 * Implements the Get-BT_EntityToEventLogMapping cmdlet, which turns the parameters a caller
 * actually bound into a paged retrieve request for EntityToEventLogMapping records and hands it to
 * the base class. InternalProcess reads each filter parameter and adds filters from
 * RetrieveFiltersForParameter to one condition. It reads each sort switch and adds an Order,
 * rejecting more than one. It builds joins from a lookup dictionary, resolving aliases through
 * entityAliasToEntityNameDictionary. RetrieveEntities then runs the request and maps each result
 * to an EntityToEventLogMappingDTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShell;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Retrieves the information about an entity to event log mapping.</para>
    /// 
    /// <para type="description">The Get-BT_EntityToEventLogMapping cmdlet retrieves information about an entity to event log mapping.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_EntityToEventLogMapping")]
    [Description("Represents a entity to event log mapping in MigrationWiz.")]
    public class GetBTEntityToEventLogMapping : BTBaseCmdLet
    {
        /// <summary>
        /// Used twice: as the Count of the first request and as the page size handed to
        /// RetrieveEntities.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", 
            DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Starting offset of the request; it is 0 unless the caller binds it.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Page offset value.", 
            DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Passed straight to RetrieveEntities along with PageSize, so paging beyond the first
        /// request is decided there.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Retrieve all results.", 
            DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Only forwarded to RetrieveEntities; this class does not read it itself.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Whether passwords are unmasked.", 
            DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Typed object[] so that pipeline input, which may arrive wrapped in PSObject, can bind.
        /// The aliases let the FilterBy_Guid_Id names bind to the same field.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "ID.", 
            DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Kept as a string and filtered with the BooleanString value type, so parsing the text
        /// into a boolean happens inside RetrieveFiltersForParameter.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Is deleted.", 
            DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Filtered the same way as Id: PSObject wrappers are removed, then the value goes through
        /// the Identifier value type with type name Guid.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_EventLogId", "FilterBy_Guid_EventLogId_IN" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Event Log ID.", 
            DontShow = false)]
        public object[] EventLogId;

        /// <summary>
        /// Same handling as EventLogId, on the ConnectorId property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Connector ID.", 
            DontShow = false)]
        public object[] ConnectorId;

        /// <summary>
        /// Same handling as EventLogId, on the EntityId property.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_EntityId", "FilterBy_Guid_EntityId_IN" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Entity ID.", 
            DontShow = false)]
        public object[] EntityId;

        /// <summary>
        /// Date text is passed to the DateTimeString value type, so its format is checked by
        /// RetrieveFiltersForParameter rather than by parameter binding.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Create date.", 
            DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Each sort switch adds an Order when it appears in BoundParameters, so even
        /// -SortBy_CreateDate_Ascending:$false adds one.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by CreateDate.", 
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by CreateDate.", 
            DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Handled like CreateDate, on the UpdateDate property.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Update date.", 
            DontShow = false)]
        public string[] UpdateDate;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UpdateDate.", 
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by UpdateDate.", 
            DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// An Int32 property that is still sent through the Identifier value type, with type name
        /// Int32 instead of Guid.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Version.", 
            DontShow = false)]
        public object[] Version;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by Version.", 
            DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(
            Mandatory = false, 
            HelpMessage = "Sort by Version.", 
            DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps a join alias to the real entity name. For example, a join key whose second item is
        /// AssignedToUser produces a join with OtherEntityName SystemUser and OtherEntityAlias
        /// AssignedToUser.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            {"ActiveSubscription", "Subscription"},
            {"AssignedToUser", "SystemUser"}
        };


        /// <summary>
        /// <para type="description">Core internal process method implementation.</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects filters from every bound parameter; they all end up in a single Condition
            // with IsOrCondition false.
            var filters = new List<ManagementProxy.ManagementService.Filter>();
            // At most one entry is allowed; the check after the sort switches throws when more
            // than one was added.
            var orders = new List<ManagementProxy.ManagementService.Order>();
            var joins = new List<ManagementProxy.ManagementService.Join>();
            // Each key is an (entity, other entity) pair whose value holds the filters for one
            // inner join. Item2 of the key names the joined entity or its alias.
            var dictionaryOfEntityPropertyNameToExternalEntityNameAndPropertyName = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // Uses BoundParameters rather than a null check, so only parameters the caller
            // actually supplied become filters.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject with its BaseObject so the filter code sees the
                // underlying values; non-wrapped values are kept as they are.
                Id = Id.Select(
                    delegate (object obj)
                    {
                        return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                    }).ToArray();

                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Identifier, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The single string is wrapped in a one-element array to fit the same signature as
                // the multi-value parameters.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanString, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            if (MyInvocation.BoundParameters.ContainsKey("EventLogId"))
            {
                EventLogId = EventLogId.Select(
                    delegate (object obj)
                    {
                        return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                    }).ToArray();

                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Identifier, "EventLogId", "Guid", "EventLogId", EventLogId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(
                    delegate (object obj)
                    {
                        return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                    }).ToArray();

                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Identifier, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("EntityId"))
            {
                EntityId = EntityId.Select(
                    delegate (object obj)
                    {
                        return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                    }).ToArray();

                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Identifier, "EntityId", "Guid", "EntityId", EntityId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // string[] converts to object[] through array covariance, so no element copying is
                // needed.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeString, "CreateDate", "DateTime", "CreateDate", (object[])CreateDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeString, "UpdateDate", "DateTime", "UpdateDate", (object[])UpdateDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as Id, since Version is object[] and may hold PSObject wrappers.
                Version = Version.Select(
                    delegate (object obj)
                    {
                        return obj is PSObject ? ((PSObject)obj).BaseObject : obj;
                    }).ToArray();

                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Identifier, "Version", "Int32", "Version", Version));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            // Rejects conflicting sorts before any request is sent. For example, binding both
            // SortBy_CreateDate_Ascending and SortBy_Version_Descending gives two orders and
            // throws.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The entity name comes from the proxy type's Name. The first page starts at
            // PageOffset and holds up to PageSize rows.
            var retrieveRequest = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(ManagementProxy.ManagementService.EntityToEventLogMapping).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition =
                  new Condition
                  {
                      IsOrCondition = false,
                      Filters = filters.ToArray()
                  }
            };

            // Turns each dictionary entry into one inner join. The key's second item is resolved
            // against entityAliasToEntityNameDictionary.
            foreach (var kvp in dictionaryOfEntityPropertyNameToExternalEntityNameAndPropertyName)
            {
                Tuple<string, string> internalEntityNameToPropertyName = kvp.Key;
                string externalEntityName;
                string externalEntityAlias = null;
                // When the name is a known alias, the real entity name comes out of the dictionary
                // and the alias is kept for the join. Otherwise the name is used directly and the
                // alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(internalEntityNameToPropertyName.Item2, out externalEntityName))
                {
                    externalEntityAlias = internalEntityNameToPropertyName.Item2;
                }
                else
                {
                    externalEntityName = internalEntityNameToPropertyName.Item2;
                }

                // The entry's filters become the join's own Condition, separate from the main
                // request filters.
                joins.Add(new ManagementProxy.ManagementService.Join
                {
                    Type = JoinType.InnerJoin,
                    OtherEntityName = externalEntityName,
                    OtherEntityAlias = externalEntityAlias,
                    Condition = new Condition() { Filters = kvp.Value.ToArray() }
                });
            }

            // Joins and orders are attached only after all lists are complete, because ToArray
            // takes a snapshot of the list at that moment.
            retrieveRequest.Joins = joins.ToArray();
            retrieveRequest.Orders = orders.ToArray();

            // When the request carries joins, ApplyDistinct is set so that rows repeated by an
            // inner join can be collapsed.
            if (retrieveRequest.Joins.HasData())
            {
                retrieveRequest.ApplyDistinct = true;
            }

            // Retrieve entities
            RetrieveEntities<ManagementProxy.ManagementService.EntityToEventLogMapping, WelsaDex.PowerShell.DTOs.BT.EntityToEventLogMappingDTO>(
              retrieveRequest,
              (entity) => { return new WelsaDex.PowerShell.DTOs.BT.EntityToEventLogMappingDTO(entity); },
              RetrieveAll,
              PageSize,
              ShouldUnmaskProperties);
        }
    }
}
