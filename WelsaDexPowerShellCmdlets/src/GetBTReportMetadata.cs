/*
 * Retrieves report metadata entities from the management service as a PowerShell cmdlet, turning
 * whichever optional parameters the caller bound into a filtered, sorted and paged query.
 * InternalProcess checks each parameter against MyInvocation.BoundParameters and builds filters
 * through the inherited RetrieveFiltersForParameter, plus at most one sort order. It then
 * assembles a RetrieveRequest carrying the inherited Ticket, the paging values, the filter
 * condition and any joins. RetrieveEntities, also inherited, runs the request and turns each
 * returned ReportMetadata into a ReportMetadataDTO for output.
 */
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using ObteNix;
    using System.Collections.Generic;
    using System.Linq;
    using ManagementProxy.ManagementService;
    using WelsaDex.PowerShell.DTOs.BT;
    using System.ComponentModel;

    /// <summary>
    /// Report metadata entity class. 
    ///             Represents an report type in the catalog.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_ReportMetadata")]
    [Description("Report metadata entity class. \n" +
            "            Represents an report type in the catalog.")]
    public class GetBTReportMetadata : BTBaseCmdLet
    {
        /// <summary>
        /// Sent as the request's Count and passed again to RetrieveEntities, so it sets both the
        /// first page's size and the page size used when RetrieveAll is set; it defaults to 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Copied into the request's Offset, so the default of 0 starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = default(int);

        /// <summary>
        /// Only forwarded to RetrieveEntities; this class does not loop over pages itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll = default(SwitchParameter);

        /// <summary>
        /// Only forwarded to RetrieveEntities, which decides how unmasking is applied to the
        /// returned entities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = default(bool);

        /// <summary>
        /// Typed as object[] so PowerShell can bind values of any type; InternalProcess unwraps
        /// PSObject wrappers before building the filter. Both aliases bind to this same parameter.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Bound as a single string rather than a bool; InternalProcess wraps it in a one-element
        /// array and asks for a Boolean filter, so text-to-boolean conversion happens in
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// Each string is handed over with the DateTime value type; parsing is left to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;

        /// <summary>
        /// Every SortBy_ switch adds one Order when it is bound, and InternalProcess rejects more
        /// than one Order, so at most one of these switches may be given per call.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending = default(SwitchParameter);

        /// <summary>
        /// Binding is tested by presence, not by value, so passing
        /// -SortBy_Created_Descending:$false still adds a descending order on Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending = default(SwitchParameter);

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending = default(SwitchParameter);

        /// <summary>
        /// Version values are sent with the Int32 type name after PSObject unwrapping, so numbers
        /// typed at the prompt reach the filter as their base objects.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending = default(SwitchParameter);

        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Report name.")]
        public object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Descending = default(SwitchParameter);

        [Alias("FilterBy_String_KeyName", "FilterBy_String_KeyName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.")]
        public object[] KeyName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
        public SwitchParameter SortBy_KeyName_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
        public SwitchParameter SortBy_KeyName_Descending = default(SwitchParameter);

        /// <summary>
        /// Unlike the object[] filters, enum filters take plain strings and are matched against the
        /// ReportCategory enum named by its assembly-qualified type name in InternalProcess.
        /// </summary>
        [Alias("FilterBy_Category")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Category.")]
        public string[] Category;

        [Alias("FilterBy_String_CallbackHandlerName", "FilterBy_String_CallbackHandlerName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Callback handler name.")]
        public object[] CallbackHandlerName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
        public SwitchParameter SortBy_CallbackHandlerName_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
        public SwitchParameter SortBy_CallbackHandlerName_Descending = default(SwitchParameter);

        /// <summary>
        /// Filtered like the other string parameters, with the String type name and the same
        /// PSObject unwrapping.
        /// </summary>
        [Alias("FilterBy_String_AdditionalCallbackHandlerNames", "FilterBy_String_AdditionalCallbackHandlerNames_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Additional callback handler names.\n" +
            "            These are used so each metadata can support\n" +
            "            more than one action handler. For operations\n" +
            "            that manage the lifecycle of the metadata, they\n" +
            "            use the default handler (specified in \n" +
            "            CallbackHandlerName).")]
        public object[] AdditionalCallbackHandlerNames;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
        public SwitchParameter SortBy_AdditionalCallbackHandlerNames_Ascending = default(SwitchParameter);

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
        public SwitchParameter SortBy_AdditionalCallbackHandlerNames_Descending = default(SwitchParameter);

        /// <summary>
        /// Bound as a string and wrapped into a one-element array for a Boolean filter, in the same
        /// way as IsDeleted.
        /// </summary>
        [Alias("FilterBy_Boolean_IsSystemAdded")]
        [Parameter(Mandatory = false, HelpMessage = "Is added by the system.")]
        public string IsSystemAdded;

        /// <summary>
        /// Converted through the MetadataVisibility enum type named in InternalProcess.
        /// </summary>
        [Alias("FilterBy_Visibility")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.")]
        public string[] Visibility;

        /// <summary>
        /// Handled as a Boolean filter from a single string, like IsDeleted and IsSystemAdded.
        /// </summary>
        [Alias("FilterBy_Boolean_RequiresAggregation")]
        [Parameter(Mandatory = false, HelpMessage = "Denotes report requires aggregation.")]
        public string RequiresAggregation;

        /// <summary>
        /// Converted through the WorkgroupPlanType enum type named in InternalProcess.
        /// </summary>
        [Alias("FilterBy_MinimumRequiredPlanType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by MinimumRequiredPlanType.")]
        public string[] MinimumRequiredPlanType;
        /// <summary>
        /// Maps a join alias to the entity it stands for. The join loop uses it so that a key such
        /// as AssignedToUser joins the SystemUser entity under that alias, while any key not listed
        /// here is joined by its own name with no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            {
                "ActiveSubscription",
                "Subscription"
            },
            {
                "AssignedToUser",
                "SystemUser"
            }
        };

        /// <summary>
        /// Parameters are handled one at a time in a fixed order, so the filters appear in the
        /// order of the checks below. The single-sort rule is only enforced after every filter has
        /// been built.
        /// </summary>
        protected override void InternalProcess()
        {
            List<Filter> filters = new List<Filter>();
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Keyed by a pair whose second item is the joined entity's name or alias; each value
            // holds the filters that become that join's condition.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();
            // ContainsKey is used because an unbound parameter and a bound empty value are
            // different cases: only bound parameters add a filter.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // A value piped in or taken from another command's output can arrive as a
                // PSObject. Replacing it with its BaseObject passes the raw value on, so a
                // PSObject wrapping a Guid becomes that Guid, while plain values pass through
                // unchanged.
                Id = Id.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                // The arguments are the value kind, the parameter name, the type name used for
                // conversion, the entity property to filter on and the values. AddRange is used
                // because one parameter may yield several filters.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The single bound string is wrapped into an object array so Boolean parameters go
                // through the same helper signature as the array-valued ones.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // Ascending and descending orders on the same property are separate switches;
                // binding both adds two Orders and triggers the exception further down.
                orders.Add(new Order
                {
                    PropertyName = "Created",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Created",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Updated",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Updated",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "Name", "String", "Name", Name));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Name",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Name",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("KeyName"))
            {
                KeyName = KeyName.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "KeyName", "String", "KeyName", KeyName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "KeyName",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "KeyName",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Category"))
            {
                // The enum is named by an assembly-qualified type name string rather than a typeof
                // reference, so this string must match the proxy's type name and assembly
                // identity.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Category", "ManagementProxy.ManagementService.ReportCategory, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Category", Category));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
            {
                CallbackHandlerName = CallbackHandlerName.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "CallbackHandlerName", "String", "CallbackHandlerName", CallbackHandlerName));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "CallbackHandlerName",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "CallbackHandlerName",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames"))
            {
                AdditionalCallbackHandlerNames = AdditionalCallbackHandlerNames.Select(delegate (object obj)
                {
                    return (obj is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)obj).BaseObject : obj;
                }).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Generic, "AdditionalCallbackHandlerNames", "String", "AdditionalCallbackHandlerNames", AdditionalCallbackHandlerNames));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "AdditionalCallbackHandlerNames",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "AdditionalCallbackHandlerNames",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsSystemAdded", "Boolean", "IsSystemAdded", new object[] { IsSystemAdded }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Visibility"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Visibility", "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Visibility", Visibility));
            }
            if (MyInvocation.BoundParameters.ContainsKey("RequiresAggregation"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "RequiresAggregation", "Boolean", "RequiresAggregation", new object[] { RequiresAggregation }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("MinimumRequiredPlanType"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "MinimumRequiredPlanType", "ManagementProxy.ManagementService.WorkgroupPlanType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "MinimumRequiredPlanType", MinimumRequiredPlanType));
            }
            // For example, binding SortBy_Created_Ascending and SortBy_Name_Descending gives a
            // count of 2 and throws before any request is built. Binding no sort switch leaves an
            // empty Orders array.
            if (orders.Count > 1)
            {
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }
            RetrieveRequest request = new RetrieveRequest();
            // Ticket is inherited from BTBaseCmdLet and is copied onto every request.
            request.Ticket = Ticket;
            // The entity name comes from the proxy type itself, here "ReportMetadata", so it
            // follows any rename of that type.
            request.EntityName = typeof(ReportMetadata).Name;
            request.Offset = PageOffset;
            request.Count = PageSize;
            Condition condition = new Condition();
            // Marking the condition as not an OR condition means every filter built above is sent
            // together as one combined condition, not as alternatives.
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;
            // Each entry becomes one join whose condition holds only that entry's filters, kept
            // apart from the main condition.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> current in joinFilters)
            {
                Tuple<string, string> key = current.Key;
                string otherEntityName;
                string otherEntityAlias = null;
                // With key Item2 "ActiveSubscription" the lookup yields entity Subscription and
                // alias ActiveSubscription; with a key not in the dictionary, TryGetValue fails,
                // the key itself becomes the entity name and the alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(key.Item2, out otherEntityName))
                {
                    otherEntityAlias = key.Item2;
                }
                else
                {
                    otherEntityName = key.Item2;
                }
                // A left outer join keeps report metadata rows that have no match in the joined
                // entity.
                joins.Add(new Join
                {
                    Type = JoinType.LeftOuter,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition
                    {
                        Filters = current.Value.ToArray()
                    }
                });
            }
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // A left outer join can return the same base row once per matching joined row, so
            // ApplyDistinct is set whenever at least one join is present. The cast reads Joins
            // through the BaseRetrieveRequest view of the request.
            if (((BaseRetrieveRequest)request).Joins.HasData())
            {
                request.ApplyDistinct = true;
            }
            // The lambda maps each retrieved entity to its DTO. Paging beyond the first request,
            // RetrieveAll handling and output are all left to RetrieveEntities, which receives
            // PageSize again for that purpose.
            RetrieveEntities<ReportMetadata, ReportMetadataDTO>(request, (ReportMetadata entity) => new ReportMetadataDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
