/*
 * Builds a filtered, sorted and paged retrieve request for Element entities from the cmdlet's
 * parameters and hands it to the inherited RetrieveEntities, which turns each result into an
 * ElementDTO. InternalProcess checks MyInvocation.BoundParameters, so only parameters the caller
 * actually supplied add a filter or a sort order, and array filter values are first unwrapped from
 * PSObject. A request with more than one sort switch is rejected before anything is sent. Each
 * entry of otherFilters becomes an inner join, and entityAliasToEntityNameDictionary maps a join
 * alias to the entity name it stands for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Each filter parameter carries FilterBy_ aliases, so a caller can bind the same field by its
    /// plain name or by a name such as FilterBy_String_ElementKey_IN.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Element"), System.ComponentModel.Description("Represents an element.")]
    public class GetBTElement : BTBaseCmdLet
    {
        /// <summary>
        /// Sent as the request Offset and left at 0 when not supplied.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Sent as the request Count and passed again to RetrieveEntities along with RetrieveAll,
        /// so one value sets the size of each page fetched.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Passed straight to RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed through to RetrieveEntities as its last argument; stays false unless the caller
        /// sets it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Typed as object[] so one or many values can be given; each is unwrapped from PSObject
        /// and sent with the Array value kind and type name "Guid".
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Primary ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Kept as a single string and sent with the Normal value kind and type name "Boolean", not
        /// parsed here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// Sent as a string array with the DateTime value kind; this file does not parse or check
        /// the strings.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// Each sort switch adds one Order once bound; because the test is on BoundParameters,
        /// passing -SortBy_Created_Ascending:$false still adds an ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Values go out with type name "Int32", but any conversion of the unwrapped objects
        /// happens inside RetrieveFiltersForParameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Type of element.")]
        [Alias("FilterBy_String_ElementType", "FilterBy_String_ElementType_IN")]
        public object[] ElementType;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementType.")]
        public SwitchParameter SortBy_ElementType_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementType.")]
        public SwitchParameter SortBy_ElementType_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Key of element.")]
        [Alias("FilterBy_String_ElementKey", "FilterBy_String_ElementKey_IN")]
        public object[] ElementKey;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementKey.")]
        public SwitchParameter SortBy_ElementKey_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementKey.")]
        public SwitchParameter SortBy_ElementKey_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Value of element.")]
        [Alias("FilterBy_String_ElementValue", "FilterBy_String_ElementValue_IN")]
        public object[] ElementValue;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementValue.")]
        public SwitchParameter SortBy_ElementValue_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ElementValue.")]
        public SwitchParameter SortBy_ElementValue_Descending;

        /// <summary>
        /// Unlike the other filter fields, RelatedId has no SortBy_ switches.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of related entity.")]
        [Alias("FilterBy_Guid_RelatedId", "FilterBy_Guid_RelatedId_IN")]
        public object[] RelatedId;

        [Parameter(Mandatory = false, HelpMessage = "Name of related entity.")]
        [Alias("FilterBy_String_RelatedEntityName", "FilterBy_String_RelatedEntityName_IN")]
        public object[] RelatedEntityName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RelatedEntityName.")]
        public SwitchParameter SortBy_RelatedEntityName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RelatedEntityName.")]
        public SwitchParameter SortBy_RelatedEntityName_Descending;

        /// <summary>
        /// Turns bound parameters into filters and at most one order, assembles the
        /// RetrieveRequest, adds inner joins for any entries in otherFilters, and passes the
        /// request on to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters for the Element entity itself; they all go into one Condition on the
            // request.
            List<ManagementProxy.ManagementService.Filter> filterList = new List<ManagementProxy.ManagementService.Filter>();
            List<ManagementProxy.ManagementService.Order> orderList = new List<ManagementProxy.ManagementService.Order>();
            List<ManagementProxy.ManagementService.Join> joinList = new List<ManagementProxy.ManagementService.Join>();
            // Keyed by a pair of strings whose second item names the joined entity or its alias;
            // each entry's filters become that join's condition.
            Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> otherFilters = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // ContainsKey rather than a null check, so only parameters the caller actually passed
            // add a filter.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values coming from PowerShell arrays or the pipeline can arrive wrapped in
                // PSObject; taking BaseObject replaces the field with the underlying .NET objects
                // before they are turned into filters.
                Id = (from obj in Id
                      select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                // The arguments are the value kind, the parameter name, the type name and the
                // entity property name, followed by the values; every Filter returned is appended
                // to filterList.
                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is the one field sent with the Normal value kind, as a single string.
                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Normal, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created and Updated use the DateTime value kind and pass their string arrays as
                // they were bound.
                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }
            // Ascending and descending are separate switches; giving both for one field adds two
            // orders and trips the single-sort check below.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Created", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Updated", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = (from obj in Version
                           select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "Version", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ElementType"))
            {
                ElementType = (from obj in ElementType
                               select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "ElementType", "String", "ElementType", ElementType));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementType_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementType", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementType_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementType", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ElementKey"))
            {
                ElementKey = (from obj in ElementKey
                              select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "ElementKey", "String", "ElementKey", ElementKey));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementKey_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementKey", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementKey_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementKey", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ElementValue"))
            {
                ElementValue = (from obj in ElementValue
                                select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "ElementValue", "String", "ElementValue", ElementValue));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementValue_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementValue", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ElementValue_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ElementValue", IsAscending = false });
            }

            // RelatedId and RelatedEntityName are filter-only; no order can be added for them.
            if (MyInvocation.BoundParameters.ContainsKey("RelatedId"))
            {
                RelatedId = (from obj in RelatedId
                             select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "RelatedId", "Guid", "RelatedId", RelatedId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("RelatedEntityName"))
            {
                RelatedEntityName = (from obj in RelatedEntityName
                                     select ((obj is PSObject) ? (((PSObject)obj).BaseObject) : (obj))).ToArray();

                filterList.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Array, "RelatedEntityName", "String", "RelatedEntityName", RelatedEntityName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RelatedEntityName_Ascending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RelatedEntityName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RelatedEntityName_Descending"))
            {
                orderList.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "RelatedEntityName", IsAscending = false });
            }

            // Check sort by.
            if (orderList.Count > 1)
            {
                // For example, -SortBy_Created_Ascending together with -SortBy_Version_Descending
                // leaves two entries in orderList and ends here, before any request is built.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Retrieve the requested entities.
            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name sent is the proxy type's own name, "Element".
            request.EntityName = typeof(ManagementProxy.ManagementService.Element).Name;
            // Paging comes from the parameters as given; PageOffset 0 and PageSize 100 apply when
            // neither is supplied.
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;

            // Every filter from filterList goes into this single condition, which is not marked as
            // an OR condition.
            ManagementProxy.ManagementService.Condition condition = new ManagementProxy.ManagementService.Condition();
            condition.IsOrCondition = false;
            condition.Filters = filterList.ToArray();
            request.Condition = condition;

            // add any other filters for the joined tables
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> otherFilter in otherFilters)
            {
                // The join entity can come with an alias
                Tuple<string, string> entityKey = otherFilter.Key;
                // TryGetValue sets this to null when the key is absent, so the else branch below
                // must assign it.
                string otherEntityName;
                string otherEntityAlias = null;

                // A known alias such as "ActiveSubscription" gives the entity name "Subscription"
                // and keeps "ActiveSubscription" as the join alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityKey.Item2, out otherEntityName))
                {
                    // Set an alias
                    otherEntityAlias = entityKey.Item2;
                }
                else
                {
                    // Any name not in the alias table is used as the entity name itself, with the
                    // alias left null.
                    otherEntityName = entityKey.Item2;
                }

                // Each join is an inner join whose condition holds only that entry's filters.
                joinList.Add(new ManagementProxy.ManagementService.Join()
                {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementProxy.ManagementService.Condition() { Filters = otherFilter.Value.ToArray() }
                });
            }

            // Join the retrieved Entity to this one
            request.Joins = joinList.ToArray();

            // Add the order again (if any)
            request.Orders = orderList.ToArray();

            // ApplyDistinct is set only when WelsaDex.Utils.HasData reports that the request has
            // joins; otherwise it is left untouched.
            if (WelsaDex.Utils.HasData(request.Joins))
            {
                request.ApplyDistinct = true;
            }

            // The lambda converts each retrieved Element into an ElementDTO; paging across
            // results, RetrieveAll and unmasking are all left to RetrieveEntities.
            this.RetrieveEntities<ManagementProxy.ManagementService.Element, ElementDTO>(request, entity => new ElementDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
            {{ Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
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
{ Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }};

        /// <summary>
        /// Maps a join alias to the entity it stands for; a join key found here is sent with this
        /// value as OtherEntityName and the key as OtherEntityAlias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {{ "ActiveSubscription", "Subscription" },
{ "AssignedToUser", "SystemUser" }};
    }
}
