/*
 * Builds and sends a paged retrieval of ReadinessIssueType entities from the cmdlet's optional
 * parameters. InternalProcess turns each bound filter parameter into Filter objects and each bound
 * SortBy_ switch into an Order, then rejects more than one order. It packs filters, paging values,
 * joins and orders into a single RetrieveRequest. Joins come from joinFiltersDictionary, with
 * entityAliasToEntityNameDictionary resolving aliased entity names, and ApplyDistinct is set
 * whenever any join exists. The request and a converter to ReadinessIssueTypeDTO are then handed
 * to RetrieveEntities together with the paging and unmasking settings.
 */
using System;
using System.Management.Automation;
using ObteNix;
using System.ComponentModel;
using ManagementProxy.ManagementService;
using System.Collections.Generic;
using System.Linq;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents the readiness issue type.
    /// <para type="description">Represents the readiness issue type.</para>
    /// <para type="description">Required modules: ObteNix.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_ReadinessIssueType"), Description("Represents the readiness issue type.")]
    public class GetBTReadinessIssueType : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">Page size value, indicates the max amount of entities retrieved in one request.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// <para type="description">Page offset value.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// <para type="description">Retrieve all results.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// <para type="description">Whether passwords are unmasked.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID."), Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public Object[] Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted."), Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created."), Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated."), Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version."), Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public Object[] Version;

        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// <para type="description">Filter by Code.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Code."), Alias("FilterBy_Code")]
        public string[] Code;

        /// <summary>
        /// <para type="description">Filter by Severity.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Severity."), Alias("FilterBy_Severity")]
        public string[] Severity;

        /// <summary>
        /// <para type="description">Related KB article number of the readiness issue type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Related KB article number of the readiness issue type."), Alias("FilterBy_String_KbArticleNumber", "FilterBy_String_KbArticleNumber_IN")]
        public Object[] KbArticleNumber;

        /// <summary>
        /// <para type="description">Sort by KbArticleNumber.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KbArticleNumber.")]
        public SwitchParameter SortBy_KbArticleNumber_Ascending;

        /// <summary>
        /// <para type="description">Sort by KbArticleNumber.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KbArticleNumber.")]
        public SwitchParameter SortBy_KbArticleNumber_Descending;

        /// <summary>
        /// Maps a pair (entity, related entity) to the pair of key properties that link them, first
        /// on the entity and then on the related one. For example ("CustomerDevice",
        /// "CustomerDeviceUser") gives ("Id", "DeviceId"), so a device row matches device-user rows
        /// whose DeviceId equals its Id. Keys are made with Tuple.Create, so lookups compare by
        /// value, and a second entry for the same pair would make the collection initializer throw.
        /// </summary>
        Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>() { { Tuple.Create<string, string>("Customer", "ProjectStats"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("Customer", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "DeviceId") }, { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "DeviceId") }, { Tuple.Create<string, string>("CustomerDevice", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "EndUserId") }, { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "EndUserId") }, { Tuple.Create<string, string>("CustomerEndUser", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("CustomerEndUser", "ActiveSubscription"), Tuple.Create<string, string>("ActiveSubscriptionId", "Id") }, { Tuple.Create<string, string>("CustomerEndUser", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerEndUser", "Subscription"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerGroup", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("CustomerResource", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("Endpoint", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") }, { Tuple.Create<string, string>("OfferingInstance", "AssignedToUser"), Tuple.Create<string, string>("AssignedToUserId", "Id") }, { Tuple.Create<string, string>("OfferingInstance", "OfferingMetadata"), Tuple.Create<string, string>("OfferingMetadataId", "Id") }, { Tuple.Create<string, string>("OfferingInstance", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") }, { Tuple.Create<string, string>("OrganizationMember", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") }, { Tuple.Create<string, string>("OrganizationMember", "Workgroup"), Tuple.Create<string, string>("OrganizationId", "WorkgroupOrganizationId") }, { Tuple.Create<string, string>("TeamMembership", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") }, { Tuple.Create<string, string>("Workgroup", "Customer"), Tuple.Create<string, string>("Id", "WorkgroupId") } };
        /// <summary>
        /// Resolves a related-entity alias to the entity it stands for. The join loop below uses it
        /// so that, for example, "AssignedToUser" is queried as a SystemUser while the alias itself
        /// is kept on the join. Names absent here are used as entity names directly.
        /// </summary>
        Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>() { { "ActiveSubscription", "Subscription" }, { "AssignedToUser", "SystemUser" } };

        /// <summary>
        /// Every parameter is checked with MyInvocation.BoundParameters.ContainsKey instead of by
        /// testing the field's value. Only parameters actually given on the command line add a
        /// filter or order, even when the given value equals the field's default.
        /// </summary>
        protected override void InternalProcess()
        {
            List<Filter> filters = new List<Filter>();
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Keyed by (entity, related entity) pairs; each entry becomes one inner join whose
            // condition holds that entry's filters.
            Dictionary<Tuple<string, string>, List<Filter>> joinFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values bound to an Object[] parameter can arrive wrapped in PSObject, for
                // instance when piped from another cmdlet's output. Unwrapping to BaseObject hands
                // the filter builder the underlying value, while unwrapped values pass through
                // unchanged. The field itself is overwritten with the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The call receives a value category, the parameter name, a type name ("Guid"), a
                // property name and the values. Whatever filters it returns are appended, so
                // several filter parameters accumulate in one list.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ValueType, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is bound as a string, not a bool, and is passed with the BooleanType
                // category rather than converted here.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanType, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created takes a string array, passed as text with the DateTimeType category; the
                // cmdlet does no date parsing itself.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeType, "Created", "DateTime", "Created", Created));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // Each SortBy_ switch adds an Order only when bound. Ascending and descending for
                // the same property both add one, which the count check further down rejects.
                orders.Add(new Order() { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeType, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same PSObject unwrapping as Id, so integers piped from other objects reach the
                // filter builder as plain values, tagged with the "Int32" type name.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ValueType, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order() { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Code"))
            {
                // Enum filters name their type with an assembly-qualified type name string rather
                // than a short name. Code is passed as strings, so the text entered is not checked
                // against the enum here.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumType, "Code", "ManagementProxy.ManagementService.ReadinessIssueCode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Code", Code));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Severity"))
            {
                // Severity follows the same enum pattern as Code, with its own enum type name.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumType, "Severity", "ManagementProxy.ManagementService.ReadinessIssueSeverity, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Severity", Severity));
            }
            if (MyInvocation.BoundParameters.ContainsKey("KbArticleNumber"))
            {
                // KbArticleNumber is unwrapped like Id but tagged "String", and it still uses the
                // ValueType category.
                KbArticleNumber = KbArticleNumber.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ValueType, "KbArticleNumber", "String", "KbArticleNumber", KbArticleNumber));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KbArticleNumber_Ascending"))
            {
                orders.Add(new Order() { PropertyName = "KbArticleNumber", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KbArticleNumber_Descending"))
            {
                orders.Add(new Order() { PropertyName = "KbArticleNumber", IsAscending = false });
            }

            // Checked only after every switch has been read. Any two switches, e.g.
            // SortBy_Created_Ascending with SortBy_Version_Descending, give a count of 2, and the
            // cmdlet throws before any request is built or sent. Zero orders is allowed and yields
            // an empty Orders array.
            if (orders.Count > 1) { throw new Exception("Only one SortBy_ switch should be specified."); }
            // PageOffset and PageSize go straight into Offset and Count; with the defaults that is
            // offset 0 and count 100. All filters share one Condition whose IsOrCondition flag is
            // false, and EntityName comes from the entity type's name.
            var request = new RetrieveRequest()
            {
                Ticket = Ticket,
                EntityName = typeof(ReadinessIssueType).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new Condition()
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray(),
                },
            };
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinFilters in joinFiltersDictionary)
            {
                Tuple<string, string> entityToOtherEntity = joinFilters.Key;

                string otherEntityName;
                string otherEntityAlias = null;
                // The related entity is Item2 of the key. For "ActiveSubscription" the lookup
                // yields otherEntityName "Subscription" and keeps "ActiveSubscription" as the
                // alias. For "ExtendedProperty" it fails, so the name is used as is and the alias
                // stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityToOtherEntity.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityToOtherEntity.Item2;
                }
                else
                {
                    otherEntityName = entityToOtherEntity.Item2;
                }

                // Every join is inner, so only rows with a match in the related entity are kept.
                // The join's condition carries only that entry's filters, separate from the main
                // Condition.
                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition() { Filters = joinFilters.Value.ToArray() },
                });
            }
            // Joins and orders are set after the loop because the request initializer above runs
            // before joins are collected.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();

            // An inner join can repeat a main row once per matching related row, so distinct
            // results are requested whenever at least one join exists.
            if (request.Joins.HasData()) { request.ApplyDistinct = true; }

            // The request goes on with a converter that wraps each ReadinessIssueType in a
            // ReadinessIssueTypeDTO. RetrieveAll, PageSize and ShouldUnmaskProperties are passed
            // along rather than applied here.
            RetrieveEntities<ReadinessIssueType, ReadinessIssueTypeDTO>(request, entity => new ReadinessIssueTypeDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
