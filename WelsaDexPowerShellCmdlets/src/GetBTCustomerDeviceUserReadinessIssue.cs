/*
 * Queries readiness-issue records from the management service by turning each bound cmdlet
 * parameter into a filter or a sort order on a single RetrieveRequest. InternalProcess collects
 * Filter objects through the inherited RetrieveFiltersForParameter helper and at most one Order
 * from the SortBy_ switches. It also builds inner joins from joinFilterDictionary, resolving
 * entity aliases through entityAliasToEntityNameDictionary. The request carries the inherited
 * Ticket, PageOffset and PageSize. It is handed to RetrieveEntities together with a converter that
 * wraps each returned entity in a DTO, the RetrieveAll switch and the unmasking flag.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    #region Namespaces
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using ManagementProxy.ManagementService;
    using WelsaDex.Powershell;
    using PowerShellCore;
    using ObteNix;
    using WelsaDex.PowerShell.DTOs.BT;
    using System.ComponentModel;
    #endregion

    [Cmdlet(VerbsCommon.Get, "BT_CustomerDeviceUserReadinessIssue")]
    [Description("Represents the readiness issues for a user, a device, or a device user.")]
    public class GetBTCustomerDeviceUserReadinessIssue : BTBaseCmdLet
    {
        #region Parameters

        //
        // Page size value, indicates the max amount of entities retrieved in one request.
        //
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public Int32 PageSize = 100;

        //
        // Page offset value.
        //
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public Int32 PageOffset;

        /// <summary>
        /// RetrieveAll, PageSize and ShouldUnmaskProperties do not become filters. They are passed
        /// through to RetrieveEntities at the end, and PageSize also becomes request.Count.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        //
        // Whether passwords are unmasked.
        //

        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public Boolean ShouldUnmaskProperties;

        //
        // Represents the readiness issues for a user, a device, or a device user.
        //

        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public Object[] Id;

        /// <summary>
        /// IsDeleted is taken as a single string, not a bool, so it goes to the filter helper with
        /// the String value type. Created and Updated take string arrays and use StringArray.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public String IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        [Alias("FilterBy_DateTime_Created")]
        public String[] Created;

        /// <summary>
        /// A sort switch adds an Order only when it is bound. The two directions for one property
        /// are separate switches, and supplying more than one switch of any kind makes
        /// InternalProcess throw.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        [Alias("FilterBy_DateTime_Updated")]
        public String[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Object[] parameters such as Version accept one or many values. The _IN alias is another
        /// name for the same parameter, and PowerShell records it under "Version" in
        /// BoundParameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public Object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public Object[] SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public Object[] OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the user this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Users using this Device.")]
        [Alias("FilterBy_Guid_EndUserId", "FilterBy_Guid_EndUserId_IN")]
        public Object[] EndUserId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the device this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Devices used by the User.")]
        [Alias("FilterBy_Guid_DeviceId", "FilterBy_Guid_DeviceId_IN")]
        public Object[] DeviceId;

        /// <summary>
        /// IssueCode filters take strings rather than ReadinessIssueCode values. They are sent with
        /// the EnumArray value type and the enum's assembly-qualified type name instead of a short
        /// tag such as "Guid".
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by IssueCode.")]
        [Alias("FilterBy_IssueCode")]
        public String[] IssueCode;

        #endregion

        // Internal.
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
            { new Tuple<string, string>("Customer", "ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("Customer", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId") },
            { new Tuple<string, string>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId") },
            { new Tuple<string, string>("CustomerDevice", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId") },
            { new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId") },
            { new Tuple<string, string>("CustomerEndUser", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id") },
            { new Tuple<string, string>("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerEndUser", "Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerGroup", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("CustomerResource", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("Endpoint", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
            { new Tuple<string, string>("OfferingInstance", "AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id") },
            { new Tuple<string, string>("OfferingInstance", "OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id") },
            { new Tuple<string, string>("OfferingInstance", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
            { new Tuple<string, string>("OrganizationMember", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
            { new Tuple<string, string>("OrganizationMember", "Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId") },
            { new Tuple<string, string>("TeamMembership", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
            { new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") },
        };

        /// <summary>
        /// Maps a join target that is an alias to its real entity name; for example,
        /// "AssignedToUser" resolves to "SystemUser". Names not listed here are treated by the join
        /// loop as real entity names.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        protected override void InternalProcess()
        {
            // Initialize collections that will be used to build the request.
			List<Filter> filters = new List<Filter>();
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Each key pairs a source entity name with a join target name or alias, and each value
            // holds the filters for that join. The loop below turns every key into one inner join.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // Each filter block runs only for a parameter the caller bound, so an empty field
            // never becomes a filter. The helper's arguments are the value type, parameter name,
            // type name, property name and value. Each call's filters are appended to one flat
            // list.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Array elements can arrive wrapped in PSObject, for example values taken from
                // pipeline output or variables. Replacing each with its BaseObject hands the
                // helper the raw value, and the unwrapped array is stored back into the field.
                // Version, SystemUserId, OrganizationId, EndUserId and DeviceId repeat this step.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "IsDeleted", "Boolean", "IsDeleted", this.IsDeleted));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.StringArray, "Created", "DateTime", "Created", this.Created));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Created",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Created",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.StringArray, "Updated", "DateTime", "Updated", this.Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Updated",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Updated",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
            {
                this.EndUserId = this.EndUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "EndUserId", "Guid", "EndUserId", this.EndUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
            {
                this.DeviceId = this.DeviceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Object, "DeviceId", "Guid", "DeviceId", this.DeviceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IssueCode"))
            {
                // Unlike the Object parameters, the IssueCode strings are not unwrapped first;
                // they go straight to the helper with the EnumArray value type.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumArray, "IssueCode", "ManagementProxy.ManagementService.ReadinessIssueCode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "IssueCode", this.IssueCode));
            }

            // Only one ordering is allowed. For example, -SortBy_Created_Ascending with
            // -SortBy_Version_Descending gives two Orders and throws, and so does passing both
            // directions for Created. With no switch, Orders is sent as an empty array.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Form the request.
            RetrieveRequest request = new RetrieveRequest();
            // PageOffset defaults to 0 and PageSize to 100, so a call without paging parameters
            // sends offset 0 and count 100.
            request.Ticket = this.Ticket;
            // EntityName comes from the proxy class name, so it follows any rename of
            // CustomerDeviceUserReadinessIssue.
            request.EntityName = typeof(CustomerDeviceUserReadinessIssue).Name;
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;
            // With IsOrCondition false the filters are not OR-combined. When no filter parameter
            // was bound, the condition carries an empty filter array.
            request.Condition = new Condition() { IsOrCondition = false, Filters = filters.ToArray() };

            // Create the inner joins
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> kvp in joinFilterDictionary)
            {
                // Item2 of the key is the join target, which may be a real entity name or an
                // alias; this loop never reads Item1.
                Tuple<string, string> entityPair = kvp.Key;

                // Check if the entity name or an alias was provided.
                string otherEntityName;
                string otherEntityAlias = null;
                // If Item2 is an alias key, TryGetValue sets otherEntityName to the real name and
                // the alias is kept. For example, "ActiveSubscription" gives OtherEntityName
                // "Subscription" and OtherEntityAlias "ActiveSubscription". Otherwise the alias
                // stays null and Item2 is used as the name.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityPair.Item2, out otherEntityName))
                {
                    // An alias was provided, so use this alias.
                    otherEntityAlias = entityPair.Item2;
                }
                else
                {
                    // The entity name was provided.
                    otherEntityName = entityPair.Item2;
                }

                // Every join is an inner join, so rows with no match on the other entity are
                // dropped. The join condition is that key's filter list, with IsOrCondition left
                // at its default.
                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = kvp.Value.ToArray()
                    },
                });
            }

            // Joins and Orders are always set, as empty arrays when nothing was added, before
            // ApplyDistinct is decided from the join array.
            request.Joins = joins.ToArray();

            request.Orders = orders.ToArray();

            // If we have joins, we might need to eliminate duplicate rows.
            if (Utils.HasData(request.Joins))
            {
                // Specify that 'distinct' results are applied.
                // This is an extra safeguard in case two or more inner joins end up duplicating results.
                request.ApplyDistinct = true;
            }

            // Now we can retrieve entities.
            base.RetrieveEntities(
                request,
                (CustomerDeviceUserReadinessIssue entity) => new CustomerDeviceUserReadinessIssueDTO(entity),
                this.RetrieveAll,
                this.PageSize,
                this.ShouldUnmaskProperties);
        }

    }
}
