/*
 * Runs a filtered, sorted and paged retrieval of OfferingMetadata entities as a PowerShell cmdlet,
 * and hands the results back as OfferingMetadataDTO objects. InternalProcess checks which
 * parameters the caller actually bound. It turns each bound filter parameter into service Filter
 * objects through the inherited RetrieveFiltersForParameter, and each bound sort switch into an
 * Order, rejecting the call if more than one Order results. It then fills one RetrieveRequest with
 * the inherited Ticket, the entity name, the paging values and a single non-OR condition. It
 * converts any collected join filters into inner joins, resolving aliases through
 * entityAliasToEntityNameDictionary, and passes the request to the inherited RetrieveEntities.
 * System.Linq supplies the Select and ToArray calls that unwrap PowerShell-wrapped parameter
 * values.
 */
using System.Linq;

namespace WelsaDex.Powershell.Cmdlets {

    /// <summary>
    /// Registers the class with PowerShell under the standard verb Get and the noun
    /// BT_OfferingMetadata, so callers invoke it as Get-BT_OfferingMetadata; every parameter below
    /// is optional, so the bare command builds a request with no filters and no sort order.
    /// </summary>
    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Get, "BT_OfferingMetadata")]
    [System.ComponentModel.Description("Represents an item in the catalog, or a customization of an item in the catalog.")]
    public class GetBTOfferingMetadata : BTBaseCmdLet {

        #region Cmdlet Parameters

        /// <summary>
        ///  The amount of entities retrieved in one request.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Indicates the entity set start index on the global records.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Indicates whether all available records must be retrieved.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public System.Management.Automation.SwitchParameter RetrieveAll;

        /// <summary>
        /// Indicates whether the passwords of the retrieved objects should be unmasked or not.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Filter by Id.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Object[] Id;

        /// <summary>
        /// Filter by IsDeleted.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Boolean_IsDeleted")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// The datetimes on which the Created should be filtered.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_DateTime_Created")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;

        /// <summary>
        /// Sort by Created.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public System.Management.Automation.SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Sort by Created.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public System.Management.Automation.SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// The datetimes on which the Updated should be filtered.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_DateTime_Updated")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;

        /// <summary>
        /// Sort by Updated.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public System.Management.Automation.SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Sort by Updated.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public System.Management.Automation.SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Filter by Version.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Version.")]
        public System.Object[] Version;

        /// <summary>
        /// Sort by Version.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public System.Management.Automation.SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Sort by Version.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public System.Management.Automation.SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Filter by EditVersion.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Int32_EditVersion", "FilterBy_Int32_EditVersion_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "The current OfferingMetadata version in MSPC.")]
        public System.Object[] EditVersion;

        /// <summary>
        /// Sort by EditVersion.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EditVersion.")]
        public System.Management.Automation.SwitchParameter SortBy_EditVersion_Ascending;

        /// <summary>
        /// Sort by EditVersion.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EditVersion.")]
        public System.Management.Automation.SwitchParameter SortBy_EditVersion_Descending;

        /// <summary>
        /// Filter by WorkgroupOrganizationId.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.")]
        public System.Object[] WorkgroupOrganizationId;

        /// <summary>
        /// Filter by CallbackHandlerName.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_CallbackHandlerName", "FilterBy_String_CallbackHandlerName_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Callback handler name.")]
        public System.Object[] CallbackHandlerName;

        /// <summary>
        /// Sort by CallbackHandlerName.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
        public System.Management.Automation.SwitchParameter SortBy_CallbackHandlerName_Ascending;

        /// <summary>
        /// Sort by CallbackHandlerName.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
        public System.Management.Automation.SwitchParameter SortBy_CallbackHandlerName_Descending;

        /// <summary>
        /// Filter by AdditionalCallbackHandlerNames.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_AdditionalCallbackHandlerNames", "FilterBy_String_AdditionalCallbackHandlerNames_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = @"Additional callback handler names.
            These are used so each metadata can support
            more than one action handler. For operations
            that manage the lifecycle of the metadata, they
            use the default handler (specified in 
            CallbackHandlerName).")]
        public System.Object[] AdditionalCallbackHandlerNames;

        /// <summary>
        /// Sort by AdditionalCallbackHandlerNames.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalCallbackHandlerNames_Ascending;

        /// <summary>
        /// Sort by AdditionalCallbackHandlerNames.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalCallbackHandlerNames_Descending;

        /// <summary>
        /// Filter by Name.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Offering name.")]
        public System.Object[] Name;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public System.Management.Automation.SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public System.Management.Automation.SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Filter by SystemUserId.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "ID of system user who created the offering metadata.")]
        public System.Object[] SystemUserId;

        /// <summary>
        /// Filter by KeyName.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_KeyName", "FilterBy_String_KeyName_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.")]
        public System.Object[] KeyName;

        /// <summary>
        /// Sort by KeyName.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
        public System.Management.Automation.SwitchParameter SortBy_KeyName_Ascending;

        /// <summary>
        /// Sort by KeyName.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
        public System.Management.Automation.SwitchParameter SortBy_KeyName_Descending;

        /// <summary>
        /// Filter by DurationInMinutes.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Int32_DurationInMinutes", "FilterBy_Int32_DurationInMinutes_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Estimated duration in minutes.")]
        public System.Object[] DurationInMinutes;

        /// <summary>
        /// Sort by DurationInMinutes.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by DurationInMinutes.")]
        public System.Management.Automation.SwitchParameter SortBy_DurationInMinutes_Ascending;

        /// <summary>
        /// Sort by DurationInMinutes.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by DurationInMinutes.")]
        public System.Management.Automation.SwitchParameter SortBy_DurationInMinutes_Descending;

        /// <summary>
        /// Filter by Vendor.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_Vendor", "FilterBy_String_Vendor_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Vendor.")]
        public System.Object[] Vendor;

        /// <summary>
        /// Sort by Vendor.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Vendor.")]
        public System.Management.Automation.SwitchParameter SortBy_Vendor_Ascending;

        /// <summary>
        /// Sort by Vendor.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Vendor.")]
        public System.Management.Automation.SwitchParameter SortBy_Vendor_Descending;

        /// <summary>
        /// Filter by DefaultAssignedToUserId.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_DefaultAssignedToUserId", "FilterBy_Guid_DefaultAssignedToUserId_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who performs this service.")]
        public System.Object[] DefaultAssignedToUserId;

        /// <summary>
        /// Filter by DefaultAssignedToTeamId.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_DefaultAssignedToTeamId", "FilterBy_Guid_DefaultAssignedToTeamId_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = @"The ID of the default team who performs this service.
            A service can initially be assigned to a team, and then be assigned to a member of that team.")]
        public System.Object[] DefaultAssignedToTeamId;

        /// <summary>
        /// The datetimes on which the DefaultDueBy should be filtered.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_DateTime_DefaultDueBy")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Default due date (due dates are always absolute for solutions).")]
        public string[] DefaultDueBy;

        /// <summary>
        /// Sort by DefaultDueBy.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueBy.")]
        public System.Management.Automation.SwitchParameter SortBy_DefaultDueBy_Ascending;

        /// <summary>
        /// Sort by DefaultDueBy.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueBy.")]
        public System.Management.Automation.SwitchParameter SortBy_DefaultDueBy_Descending;

        /// <summary>
        /// Filter by Description.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_String_Description", "FilterBy_String_Description_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "High-level description.")]
        public System.Object[] Description;

        /// <summary>
        /// Sort by Description.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Description.")]
        public System.Management.Automation.SwitchParameter SortBy_Description_Ascending;

        /// <summary>
        /// Sort by Description.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Description.")]
        public System.Management.Automation.SwitchParameter SortBy_Description_Descending;

        /// <summary>
        /// Filter by IsSystemAdded.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Boolean_IsSystemAdded")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Is added by the system.")]
        public string IsSystemAdded;

        /// <summary>
        /// Filter by Visibility.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Visibility")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.")]
        public string[] Visibility;

        /// <summary>
        /// Filter by ReleaseMode.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_ReleaseMode")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ReleaseMode.")]
        public string[] ReleaseMode;

        /// <summary>
        /// Filter by OriginalMetadataId.
        /// </summary>
        [System.Management.Automation.Alias("FilterBy_Guid_OriginalMetadataId", "FilterBy_Guid_OriginalMetadataId_IN")]
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = @"Id of the original metadata this one was templated from. The ""original"" metadata is the
            metadata that was not created by saving a template from another one.")]
        public System.Object[] OriginalMetadataId;

        #endregion

        /// <summary>
        /// Provides a mapping between the entity names of two joined entities.
        /// It maps the entity name to the keys that will be used for the join.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Tuple<System.String, System.String>, System.Tuple<System.String, System.String>> entityToOtherEntityKeyDictionary = new System.Collections.Generic.Dictionary<System.Tuple<System.String, System.String>, System.Tuple<System.String, System.String>>() {
            { System.Tuple.Create("Customer", "ProjectStats"), System.Tuple.Create("OrganizationId", "OrganizationId") },
            { System.Tuple.Create("Customer", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("CustomerDevice", "CustomerDeviceUser"), System.Tuple.Create("Id", "DeviceId") },
            { System.Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), System.Tuple.Create("Id", "DeviceId") },
            { System.Tuple.Create("CustomerDevice", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), System.Tuple.Create("Id", "EndUserId") },
            { System.Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), System.Tuple.Create("Id", "EndUserId") },
            { System.Tuple.Create("CustomerEndUser", "Customer"), System.Tuple.Create("OrganizationId", "OrganizationId") },
            { System.Tuple.Create("CustomerEndUser", "ActiveSubscription"), System.Tuple.Create("ActiveSubscriptionId", "Id") },
            { System.Tuple.Create("CustomerEndUser", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("CustomerEndUser", "Subscription"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("CustomerGroup", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("CustomerResource", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("Endpoint", "ExtendedProperty"), System.Tuple.Create("Id", "ReferenceEntityId") },
            { System.Tuple.Create("OfferingInstance", "AssignedToUser"), System.Tuple.Create("AssignedToUserId", "Id") },
            { System.Tuple.Create("OfferingInstance", "OfferingMetadata"), System.Tuple.Create("OfferingMetadataId", "Id") },
            { System.Tuple.Create("OfferingInstance", "Customer"), System.Tuple.Create("OrganizationId", "OrganizationId") },
            { System.Tuple.Create("OrganizationMember", "SystemUser"), System.Tuple.Create("SystemUserId", "Id") },
            { System.Tuple.Create("OrganizationMember", "Workgroup"), System.Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
            { System.Tuple.Create("TeamMembership", "SystemUser"), System.Tuple.Create("SystemUserId", "Id") },
            { System.Tuple.Create("Workgroup", "Customer"), System.Tuple.Create("Id", "WorkgroupId") },
        };
        /// <summary>
        /// Provides a mapping between the entity aliases that were used and their actual entity name.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.String, System.String> entityAliasToEntityNameDictionary = new System.Collections.Generic.Dictionary<System.String, System.String>() {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };


        /// <summary>
        /// Override invoked through BTBaseCmdLet; filters, orders and joins live in local lists, so
        /// nothing carries over between calls except the parameter fields that the PSObject
        /// unwrapping steps overwrite with new arrays.
        /// </summary>
        protected override void InternalProcess() {
            // Every bound filter parameter appends whatever Filter objects
            // RetrieveFiltersForParameter returns; they all end up in one Condition with
            // IsOrCondition false, so they are not or-combined with each other.
            var filters = new System.Collections.Generic.List<ManagementProxy.ManagementService.Filter>();
            // Each bound sort switch adds exactly one Order here; the check after all parameters
            // are handled allows only zero or one entry in total.
            var orders = new System.Collections.Generic.List<ManagementProxy.ManagementService.Order>();
            // Filled only by the join loop after the request is built; it becomes request.Joins,
            // and a non-empty array turns on ApplyDistinct.
            var joins = new System.Collections.Generic.List<ManagementProxy.ManagementService.Join>();
            // Keyed by a pair of entity names; the loop below reads only Item2 of each key as the
            // joined entity name or alias, and uses the entry's filter list as that join's
            // condition.
            var joinFilters = new System.Collections.Generic.Dictionary<System.Tuple<System.String, System.String>, System.Collections.Generic.List<ManagementProxy.ManagementService.Filter>>();

            // Handle "FilterBy_Guid_Id" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
                // PowerShell can hand array elements wrapped in PSObject, for example values taken
                // from command output or the pipeline; BaseObject yields the underlying Guid or
                // string, while plain values pass through unchanged. The field is replaced by a
                // new array, so any later read of this.Id sees the unwrapped values.
                this.Id = this.Id.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Arguments are the value kind, the parameter name, the short type name "Guid",
                // the entity property name and the values; here the parameter and property names
                // are the same. A call such as -Id $a,$b sends both values in one call, and the
                // returned filters are appended as they are.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "Id", "Guid", "Id", this.Id));
            }

            // Handle "FilterBy_Boolean_IsDeleted" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
                // BoundParameters is keyed by the real parameter name, so a caller who writes the
                // alias FilterBy_Boolean_IsDeleted also reaches this branch. IsDeleted is a single
                // string, not an array, so it is wrapped in a one-element object array to fit the
                // values argument; how the text is read as a boolean is left to
                // RetrieveFiltersForParameter.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.BooleanFilter, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }

            // Handle "FilterBy_DateTime_Created" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Created")) {
                // Created is declared string[], so PowerShell has already converted each argument
                // to a string during binding and no PSObject unwrapping is needed. DateTimeFilter
                // marks these strings for date handling rather than the plain value handling used
                // for Guid and Int32 filters.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeFilter, "Created", "DateTime", "Created", this.Created));
            }
            // The test is for presence, not for the switch's value, so
            // -SortBy_Created_Ascending:$false is still bound and still adds an ascending order on
            // Created.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Created",
                    IsAscending = true
                });
            }
            // If the ascending switch for Created is also bound, this second Order makes
            // orders.Count 2 and the check below throws, so the two directions cannot be combined.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Created",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_DateTime_Updated" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) {
                // Same shape as the Created filter: string values bound from the command line, the
                // DateTimeFilter kind, and the type name "DateTime" for the Updated property.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeFilter, "Updated", "DateTime", "Updated", this.Updated));
            }
            // Adds an ascending Order on Updated; binding any other sort switch as well raises the
            // count to 2 and fails the call before a request is sent.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Updated",
                    IsAscending = true
                });
            }
            // Differs from the block above only in IsAscending being false; the Order names the
            // property directly, so a rename of the entity property must be mirrored in this
            // string.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Updated",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Int32_Version" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) {
                // Version values may arrive wrapped or as whatever type the caller typed, for
                // example 3 or "3"; unwrapping keeps that underlying type, and the type name
                // "Int32" is passed next to the values in the following call.
                this.Version = this.Version.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // NormalFilter with the "Int32" type name; the FilterBy_Int32_Version and
                // FilterBy_Int32_Version_IN aliases both bind to this same field, so this call is
                // the same whichever spelling the caller used.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "Version", "Int32", "Version", this.Version));
            }
            // Ascending order on Version; with no other sort switch bound, this is the single
            // Order sent in the request.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }
            // Descending Version; bound together with the ascending switch, it makes two orders,
            // and the count check below rejects the call.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Int32_EditVersion" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion")) {
                // Same PSObject unwrapping as for Version, applied to EditVersion; the field keeps
                // the unwrapped copy for the rest of the call.
                this.EditVersion = this.EditVersion.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // EditVersion is filtered as an Int32 property with the NormalFilter kind; a
                // caller passing 1,2 supplies two values in a single call.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "EditVersion", "Int32", "EditVersion", this.EditVersion));
            }
            // Sort switches are handled right after their own filter, but the order in which they
            // are checked has no effect, because at most one Order may survive the check.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EditVersion_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "EditVersion",
                    IsAscending = true
                });
            }
            // Descending EditVersion; IsAscending false is the only difference from the ascending
            // block.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EditVersion_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "EditVersion",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Guid_WorkgroupOrganizationId" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
                // Unwraps each element so that Guid values taken from earlier command output reach
                // the filter builder as raw objects.
                this.WorkgroupOrganizationId = this.WorkgroupOrganizationId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Guid filter on WorkgroupOrganizationId; no sort switch exists for this property,
                // so it can only narrow the results, not order them.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", this.WorkgroupOrganizationId));
            }

            // Handle "FilterBy_String_CallbackHandlerName" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName")) {
                // CallbackHandlerName values are usually strings, but they are declared as
                // Object[] like the other multi-value filters, so they are unwrapped the same way.
                this.CallbackHandlerName = this.CallbackHandlerName.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // String-typed NormalFilter on CallbackHandlerName; the type name passed is the
                // short "String", matching the FilterBy_String_ alias prefix.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "CallbackHandlerName", "String", "CallbackHandlerName", this.CallbackHandlerName));
            }
            // Ascending order on CallbackHandlerName; like every sort here, it sends only a
            // property name and a direction, with no secondary key.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "CallbackHandlerName",
                    IsAscending = true
                });
            }
            // Descending CallbackHandlerName; it conflicts with any other bound sort switch
            // through the single-order rule.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "CallbackHandlerName",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_String_AdditionalCallbackHandlerNames" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames")) {
                // Unwrap step for AdditionalCallbackHandlerNames; without it a PSObject wrapper,
                // rather than the string inside it, would be passed on to
                // RetrieveFiltersForParameter.
                this.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // The property name and the parameter name are identical, so both string arguments
                // read "AdditionalCallbackHandlerNames"; changing one without the other would
                // split the parameter lookup from the property filtered.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "AdditionalCallbackHandlerNames", "String", "AdditionalCallbackHandlerNames", this.AdditionalCallbackHandlerNames));
            }
            // Ascending order on AdditionalCallbackHandlerNames, built the same way as the other
            // sort switches.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "AdditionalCallbackHandlerNames",
                    IsAscending = true
                });
            }
            // Descending order on AdditionalCallbackHandlerNames; a second sort switch alongside
            // it is rejected further down.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "AdditionalCallbackHandlerNames",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_String_Name" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Name")) {
                // Name values are unwrapped and the field is overwritten, so anything reading
                // this.Name later in the call sees plain objects.
                this.Name = this.Name.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // -Name 'A','B' passes two string values in one call; the FilterBy_String_Name_IN
                // alias binds to this same field, so that spelling produces the identical call.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "Name", "String", "Name", this.Name));
            }
            // Ascending Name order; with -SortBy_Name_Ascending alone, orders holds one item and
            // the request is sent with it.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Name",
                    IsAscending = true
                });
            }
            // Descending Name order; bound together with -SortBy_Name_Ascending, it yields two
            // orders and the call throws.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Name",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Guid_SystemUserId" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) {
                // Unwraps SystemUserId values before filtering; Guid objects and Guid-looking
                // strings both pass through this step unchanged apart from the wrapper.
                this.SystemUserId = this.SystemUserId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Guid NormalFilter on SystemUserId; this property has no sort switch.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }

            // Handle "FilterBy_String_KeyName" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("KeyName")) {
                // Same unwrapping for KeyName; elements that are not PSObject are kept exactly as
                // given.
                this.KeyName = this.KeyName.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // String NormalFilter on KeyName; as with every filter here, only bound parameters
                // reach this point, so an unbound KeyName adds nothing.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "KeyName", "String", "KeyName", this.KeyName));
            }
            // Ascending KeyName order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "KeyName",
                    IsAscending = true
                });
            }
            // Descending KeyName order; IsAscending false sets the direction.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "KeyName",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Int32_DurationInMinutes" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("DurationInMinutes")) {
                // DurationInMinutes values are unwrapped the same way as Version and EditVersion.
                this.DurationInMinutes = this.DurationInMinutes.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Int32 NormalFilter on DurationInMinutes; an argument such as 30,60 supplies two
                // values in a single call.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "DurationInMinutes", "Int32", "DurationInMinutes", this.DurationInMinutes));
            }
            // Ascending order on DurationInMinutes.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DurationInMinutes_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "DurationInMinutes",
                    IsAscending = true
                });
            }
            // Descending order on DurationInMinutes; the single-order rule applies here as for
            // every sort switch.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DurationInMinutes_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "DurationInMinutes",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_String_Vendor" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Vendor")) {
                // Vendor values are unwrapped before being passed on.
                this.Vendor = this.Vendor.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // String NormalFilter on Vendor, passed with the same name for parameter and
                // property.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "Vendor", "String", "Vendor", this.Vendor));
            }
            // Ascending Vendor order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Vendor_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Vendor",
                    IsAscending = true
                });
            }
            // Descending Vendor order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Vendor_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Vendor",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Guid_DefaultAssignedToUserId" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId")) {
                // Unwraps DefaultAssignedToUserId values so that Guids from earlier command output
                // arrive unwrapped.
                this.DefaultAssignedToUserId = this.DefaultAssignedToUserId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Guid filter on DefaultAssignedToUserId; there is no sort switch for it.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "DefaultAssignedToUserId", "Guid", "DefaultAssignedToUserId", this.DefaultAssignedToUserId));
            }

            // Handle "FilterBy_Guid_DefaultAssignedToTeamId" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId")) {
                // Same unwrapping for DefaultAssignedToTeamId.
                this.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Guid filter on DefaultAssignedToTeamId; it is added to the same non-OR condition
                // as the user filter, so binding both does not widen the result set the way an OR
                // would.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "DefaultAssignedToTeamId", "Guid", "DefaultAssignedToTeamId", this.DefaultAssignedToTeamId));
            }

            // Handle "FilterBy_DateTime_DefaultDueBy" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy")) {
                // DefaultDueBy is string[] like Created and Updated, so it skips unwrapping and
                // uses the DateTimeFilter kind.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeFilter, "DefaultDueBy", "DateTime", "DefaultDueBy", this.DefaultDueBy));
            }
            // Ascending DefaultDueBy order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueBy_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "DefaultDueBy",
                    IsAscending = true
                });
            }
            // Descending DefaultDueBy order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueBy_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "DefaultDueBy",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_String_Description" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Description")) {
                // Description values are unwrapped before filtering.
                this.Description = this.Description.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // String NormalFilter on Description.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "Description", "String", "Description", this.Description));
            }
            // Ascending Description order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Ascending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Description",
                    IsAscending = true
                });
            }
            // Descending Description order; this is the last sort switch, so once it is processed
            // orders holds everything the count check will see.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Descending")) {
                orders.Add(new ManagementProxy.ManagementService.Order() {
                    PropertyName = "Description",
                    IsAscending = false
                });
            }

            // Handle "FilterBy_Boolean_IsSystemAdded" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded")) {
                // IsSystemAdded is a single string like IsDeleted, so it is wrapped in a
                // one-element object array and sent with the BooleanFilter kind.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.BooleanFilter, "IsSystemAdded", "Boolean", "IsSystemAdded", new object[] { this.IsSystemAdded }));
            }

            // Handle "FilterBy_Visibility" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("Visibility")) {
                // Uses EnumNormalFilter, and the type slot holds an assembly-qualified name of the
                // MetadataVisibility enum rather than a short name such as "Guid". Visibility is
                // typed string[], so values arrive as text with no unwrapping; there is no sort
                // switch for Visibility.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumNormalFilter, "Visibility", "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Visibility", this.Visibility));
            }

            // Handle "FilterBy_ReleaseMode" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("ReleaseMode")) {
                // Same enum handling as Visibility, pointing at MetadataReleaseMode; the
                // assembly-qualified string must match the loaded ManagementProxy assembly for the
                // type to resolve, so it has to follow any change to that assembly's identity.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.EnumNormalFilter, "ReleaseMode", "ManagementProxy.ManagementService.MetadataReleaseMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ReleaseMode", this.ReleaseMode));
            }

            // Handle "FilterBy_Guid_OriginalMetadataId" Parameters
            if (this.MyInvocation.BoundParameters.ContainsKey("OriginalMetadataId")) {
                // OriginalMetadataId values are unwrapped like the other Guid filters.
                this.OriginalMetadataId = this.OriginalMetadataId.Select(obj => obj is System.Management.Automation.PSObject ? ((System.Management.Automation.PSObject) obj).BaseObject : obj).ToArray();
                // Last filter added; after this line the filters list is complete and is copied
                // into the request condition below.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.NormalFilter, "OriginalMetadataId", "Guid", "OriginalMetadataId", this.OriginalMetadataId));
            }

            // Runs after every parameter is handled, so any two sort switches, whether on the same
            // property or on different ones, fail the call with a plain System.Exception before a
            // request is built. For example, -SortBy_Name_Ascending with
            // -SortBy_Version_Descending gives a count of 2 and throws, while binding no switch
            // gives 0 and passes.
            if (orders.Count > 1)
                throw new System.Exception("Only one SortBy_ switch should be specified.");

            // Built only after validation succeeds, so a rejected sort combination never reaches
            // the service.
            var request = new ManagementProxy.ManagementService.RetrieveRequest();
            // Copies the inherited Ticket value onto the request; this cmdlet does not set or
            // change it itself.
            request.Ticket = this.Ticket;
            // Type.Name gives the class name without its namespace, so EntityName is
            // "OfferingMetadata".
            request.EntityName = typeof(ManagementProxy.ManagementService.OfferingMetadata).Name;
            // PageOffset defaults to 0 and PageSize to 100 when not bound, and both pass through
            // unchanged; -PageOffset 200 -PageSize 50 sets Offset 200 and Count 50. No range check
            // is done here, so zero or negative values are sent as given.
            request.Offset = this.PageOffset;
            // PageSize is also handed to RetrieveEntities again below, together with RetrieveAll.
            request.Count = this.PageSize;
            // With no filter parameters bound, filters.ToArray() yields an empty array rather than
            // null, so the condition is sent with no filters.
            request.Condition = new ManagementProxy.ManagementService.Condition() {
                IsOrCondition = false,
                Filters = filters.ToArray(),
            };

            // Construct joins
            foreach (var item in joinFilters) {
                // Item2 of the key is the joined entity name or alias; Item1 is not read in this
                // loop.
                var entityName = item.Key.Item2;
                // Stays null when the name is not an alias, so the Join is then sent with no
                // alias.
                string alias = null;
                string actualEntityName;
                // For example, "ActiveSubscription" is found in the table, so the alias becomes
                // "ActiveSubscription" and the joined entity becomes "Subscription"; "Customer" is
                // not in the table and is used as-is with a null alias.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityName, out actualEntityName)) {
                    alias = entityName;
                    entityName = actualEntityName;
                }
                // Every join is an inner join whose condition is built from that entry's filters
                // alone; IsOrCondition is not set on it, so it keeps that property's default.
                joins.Add(new ManagementProxy.ManagementService.Join() {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = entityName,
                    OtherEntityAlias = alias,
                    Condition = new ManagementProxy.ManagementService.Condition() {
                        Filters = item.Value.ToArray(),
                    },
                });
            }

            // Assigned after the loop so the array includes every join built; an empty list gives
            // an empty array.
            request.Joins = joins.ToArray();
            // Holds zero or one Order, guaranteed by the count check above.
            request.Orders = orders.ToArray();

            // Distinct must be applied if joins are used
            if (WelsaDex.Utils.HasData(request.Joins)) {
                // An inner join can match one metadata record to several joined rows, which would
                // repeat that record in the results; ApplyDistinct is set only when
                // WelsaDex.Utils.HasData accepts the join array.
                request.ApplyDistinct = true;
            }

            // The type arguments name the service entity and the output DTO. The lambda is the
            // per-entity converter, and RetrieveAll, PageSize and ShouldUnmaskProperties are
            // forwarded so that RetrieveEntities decides how many pages to fetch and how
            // properties are presented.
            this.RetrieveEntities<ManagementProxy.ManagementService.OfferingMetadata, WelsaDex.PowerShell.DTOs.BT.OfferingMetadataDTO>(request, (entity) => {
                // Each retrieved entity is wrapped in a new OfferingMetadataDTO built by its
                // constructor; no fields are copied or changed here.
                return new WelsaDex.PowerShell.DTOs.BT.OfferingMetadataDTO(entity);
            }, this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
