/*
 * Implements the Get-BT_Endpoint cmdlet. It turns the bound parameters into one retrieve request
 * for Endpoint entities and hands that request to a base-class helper, which wraps each entity and
 * its extended properties in an EndpointDTO. InternalProcess reads the parameters in a fixed
 * order. Plain Endpoint parameters become filters, SortBy_ switches become orders, and
 * ExtendedProperty-prefixed parameters go through ProcessFilterParameterForJoin, which collects
 * filters per join key in a dictionary shared by reference. It then rejects more than one sort,
 * adds an organization filter from the ticket when one is set, turns each collected join key into
 * an inner join, and asks for distinct results whenever a join exists. A parameter takes part only
 * if it appears in BoundParameters, so omitted parameters add nothing to the request.
 */
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The verb and the concatenated noun give the command name Get-BT_Endpoint. InternalProcess
    /// never reads the Description text, so changing it does not alter the request that gets built.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_" + "Endpoint")]
    [Description("Represents an external endpoint that we support in MSPC \n            (e.g. O365, G Suite, Exchange 2007, Azure Storage, DropBox…)\n            along with its configuration (admin credentials, container name, domains).")]
    public class GetBTEndpoint : BTBaseCmdLet
    {
        /// <summary>
        /// Join-key table between pairs of entities. Each entry maps an ordered pair of entity
        /// names to a pair of property names: the first property belongs to the first entity and
        /// the second to the other. For example, the Endpoint/ExtendedProperty entry pairs
        /// Endpoint.Id with ExtendedProperty.ReferenceEntityId, and the
        /// CustomerEndUser/ActiveSubscription entry pairs CustomerEndUser.ActiveSubscriptionId with
        /// ActiveSubscription.Id. Every ProcessFilterParameterForJoin call below receives the whole
        /// table, with Endpoint as the source entity name.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") },
        };

        /// <summary>
        /// Maps join-target aliases to the entity they stand for. The join loop at the end of
        /// InternalProcess looks up each join key's second item here. On a hit, the real name
        /// becomes OtherEntityName and the looked-up key becomes OtherEntityAlias. On a miss, the
        /// key itself is used as the entity name and no alias is sent.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Copied unchanged into RetrieveRequest.Offset; it is 0 when not bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Copied into RetrieveRequest.Count and also passed separately to the retrieve helper
        /// alongside RetrieveAll. The default of 100 applies whenever the parameter is not bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// InternalProcess only forwards this switch to RetrieveEntitiesWithExtendedProperties and
        /// reads it nowhere else.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded unchanged as the last argument of the retrieve helper; nothing else in this
        /// cmdlet reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Declared as object[] so it accepts Guids, strings or PSObject-wrapped values alike. Both
        /// alias spellings bind to this same field. Each element is unwrapped from PSObject before
        /// the filter helper sees it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// A string rather than a bool. It is sent with the StringValueType kind and the Boolean
        /// type name, and InternalProcess performs no conversion of the text itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;

        /// <summary>
        /// Kept as raw strings and sent with the DateTimeValueType kind; InternalProcess does not
        /// parse them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// Adds an ascending order on Created. Like every SortBy_ switch, it counts whenever it is
        /// bound, because only ContainsKey is checked, so passing it explicitly as $false still
        /// adds the order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// If both Created switches are bound, two orders are produced and the call throws before
        /// any request is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Handled the same way as Created, but against Endpoint.Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        /// <summary>
        /// Ascending order on Updated; it counts toward the single-sort limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Descending order on Updated; it counts toward the single-sort limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Sent with the Int32 type name. Apart from PSObject unwrapping, the elements reach the
        /// helper exactly as the caller supplied them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        /// <summary>
        /// Ascending order on Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Descending order on Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Filters Endpoint.SystemUserId with the Guid type name; both alias spellings bind here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public object[] SystemUserId;

        /// <summary>
        /// A caller-supplied OrganizationId filter stays in the same condition as the ticket's
        /// organization filter appended later, so both are present in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;

        /// <summary>
        /// Filters Endpoint.Name with the String type name; the values are only unwrapped, never
        /// altered.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name of the endpoint.", DontShow = false)]
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public object[] Name;

        /// <summary>
        /// Ascending order on Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Descending order on Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// String filter on Endpoint.ExternalId, unwrapped like the other object[] filters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "External Id of this endpoint.", DontShow = false)]
        [Alias("FilterBy_String_ExternalId", "FilterBy_String_ExternalId_IN")]
        public object[] ExternalId;

        /// <summary>
        /// Ascending order on ExternalId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Ascending;

        /// <summary>
        /// Descending order on ExternalId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Descending;

        /// <summary>
        /// A plain string array, so its values are not PSObject-unwrapped. Its type argument is the
        /// assembly-qualified name of the MailboxConnectorTypes enum rather than a short primitive
        /// name such as Guid.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
        [Alias("FilterBy_Type")]
        public string[] Type;

        /// <summary>
        /// Filters Endpoint.ConfigurationChecksum with the Int64 type name; the values are
        /// unwrapped but not converted here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Configuration checksum.", DontShow = false)]
        [Alias("FilterBy_Int64_ConfigurationChecksum", "FilterBy_Int64_ConfigurationChecksum_IN")]
        public object[] ConfigurationChecksum;

        /// <summary>
        /// Ascending order on ConfigurationChecksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ConfigurationChecksum_Ascending;

        /// <summary>
        /// Descending order on ConfigurationChecksum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ConfigurationChecksum_Descending;

        /// <summary>
        /// String filter on Endpoint.TenantId, unwrapped like the other object[] filters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the tenant this endpoint is attached to. \n            Multiple endpoints can point to the same tenant.", DontShow = false)]
        [Alias("FilterBy_String_TenantId", "FilterBy_String_TenantId_IN")]
        public object[] TenantId;

        /// <summary>
        /// Ascending order on TenantId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantId.", DontShow = false)]
        public SwitchParameter SortBy_TenantId_Ascending;

        /// <summary>
        /// Descending order on TenantId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantId.", DontShow = false)]
        public SwitchParameter SortBy_TenantId_Descending;

        /// <summary>
        /// String filter on Endpoint.TenantName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Tenant name.", DontShow = false)]
        [Alias("FilterBy_String_TenantName", "FilterBy_String_TenantName_IN")]
        public object[] TenantName;

        /// <summary>
        /// Ascending order on TenantName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantName.", DontShow = false)]
        public SwitchParameter SortBy_TenantName_Ascending;

        /// <summary>
        /// Descending order on TenantName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TenantName.", DontShow = false)]
        public SwitchParameter SortBy_TenantName_Descending;

        /// <summary>
        /// Guid filter on Endpoint.ClientId; this property has no sort switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the client registered in the tenant.", DontShow = false)]
        [Alias("FilterBy_Guid_ClientId", "FilterBy_Guid_ClientId_IN")]
        public object[] ClientId;

        /// <summary>
        /// Handled like Type, but with the EndpointSyncMode enum's assembly-qualified name as the
        /// type argument and no unwrapping.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by SyncMode.", DontShow = false)]
        [Alias("FilterBy_SyncMode")]
        public string[] SyncMode;

        /// <summary>
        /// Guid filter on Endpoint.GroupId; this property has no sort switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the group representing this endpoint.", DontShow = false)]
        [Alias("FilterBy_Guid_GroupId", "FilterBy_Guid_GroupId_IN")]
        public object[] GroupId;

        /// <summary>
        /// A single string sent with the Boolean type name, handled the same way as IsDeleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        [Alias("FilterBy_Boolean_IsArchived")]
        public string IsArchived;

        /// <summary>
        /// Guid filter on Endpoint.ResourceId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        [Alias("FilterBy_Guid_ResourceId", "FilterBy_Guid_ResourceId_IN")]
        public object[] ResourceId;

        /// <summary>
        /// From here on, the ExtendedProperty-prefixed parameters do not filter Endpoint columns.
        /// Each one goes through ProcessFilterParameterForJoin, and its filters land in
        /// joinToFilterListDictionary. They end up in a join's condition rather than in the main
        /// filter list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] ExtendedPropertyCreated;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on Updated, with the DateTime type name.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] ExtendedPropertyUpdated;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on SystemUserId, after PSObject unwrapping.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] ExtendedPropertySystemUserId;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on ReferenceEntityType, with the String type
        /// name.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] ExtendedPropertyReferenceEntityType;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on ReferenceEntityId, with the Guid type name.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] ExtendedPropertyReferenceEntityId;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on Name, with the String type name.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] ExtendedPropertyName;

        /// <summary>
        /// A single string, unlike the other join parameters. It is wrapped in a one-element string
        /// array when passed, because the join helper takes its values as an array.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public string ExtendedPropertyIsEncrypted;

        /// <summary>
        /// Filters the joined ExtendedProperty rows on WorkgroupOrganizationId, with the Guid type
        /// name.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] ExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// Builds and runs one retrieval, and the order of steps matters. All filters, orders and
        /// join filters are collected first. The sort count is checked before anything is built.
        /// The ticket filter is appended after the caller's filters but before they are copied into
        /// the condition. Joins are built only after every join helper call has filled the
        /// dictionary.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters on Endpoint's own properties; they are copied into the request's single
            // top-level Condition.
            var filters = new List<ManagementProxy.ManagementService.Filter>();
            // One Order per bound SortBy_ switch; more than one ends the call with an exception
            // further down.
            var orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled only by the loop over joinToFilterListDictionary near the end, then copied
            // into request.Joins.
            var joins = new List<ManagementProxy.ManagementService.Join>();
            // Filled by reference through ProcessFilterParameterForJoin. Each key left in it
            // becomes one inner join whose condition holds that key's filters, and the key's
            // second item is read as the entity to join.
            var joinToFilterListDictionary = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();
            // handle Id (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Id)))
            {
                // PowerShell can hand elements over wrapped in PSObject; replacing each one with
                // its BaseObject gives the filter helper the raw values. The field itself is
                // overwritten with the unwrapped array. For example, a Guid piped from another
                // command arrives as a PSObject whose BaseObject is that Guid.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments, in order, are the value kind, the parameter name, the type name
                // as text, the Endpoint property to filter, and the values. The helper returns a
                // collection of filters, which is why AddRange is used.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.Id), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.Id), this.Id));
            }
            // handle IsDeleted (boolean)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsDeleted)))
            {
                // Uses StringValueType with a single string, unlike the array kinds used for the
                // object[] filters.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringValueType, nameof(this.IsDeleted), "Boolean", nameof(ManagementProxy.ManagementService.Endpoint.IsDeleted), this.IsDeleted));
            }
            // handle Created (DateTime)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Created)))
            {
                // Uses DateTimeValueType with the caller's raw string array.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeValueType, nameof(this.Created), "DateTime", nameof(ManagementProxy.ManagementService.Endpoint.Created), this.Created));
            }
            // handle SortBy_Created_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Created_Ascending)))
            {
                // nameof against the Endpoint proxy type yields the member name as text and stops
                // compiling if that property is renamed, so the order's PropertyName stays in step
                // with the proxy.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Created), IsAscending = true });
            }

            // handle SortBy_Created_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Created_Descending)))
            {
                // Same property with IsAscending false. Binding both Created switches makes
                // orders.Count 2, and the check below then throws.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Created), IsAscending = false });
            }
            // handle Updated (DateTime)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Updated)))
            {
                // Mirrors the Created filter against Endpoint.Updated.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeValueType, nameof(this.Updated), "DateTime", nameof(ManagementProxy.ManagementService.Endpoint.Updated), this.Updated));
            }
            // handle SortBy_Updated_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Updated_Ascending)))
            {
                // Ascending order on Updated.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Updated), IsAscending = true });
            }

            // handle SortBy_Updated_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Updated_Descending)))
            {
                // Descending order on Updated.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Updated), IsAscending = false });
            }
            // handle Version (int)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Version)))
            {
                // Unwrapped in place before the filter helper reads the values.
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Sent with ObjectValueArrayType and the Int32 type name.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.Version), "Int32", nameof(ManagementProxy.ManagementService.Endpoint.Version), this.Version));
            }
            // handle SortBy_Version_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Version_Ascending)))
            {
                // Ascending order on Version.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Version), IsAscending = true });
            }

            // handle SortBy_Version_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Version_Descending)))
            {
                // Descending order on Version.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Version), IsAscending = false });
            }

            // handle SystemUserId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SystemUserId)))
            {
                // Unwrapped in place, as for Id.
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filter on Endpoint.SystemUserId.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.SystemUserId), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.SystemUserId), this.SystemUserId));
            }
            // handle OrganizationId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.OrganizationId)))
            {
                // Unwrapped in place, as for Id.
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // This filter and the ticket's organization filter added later can both target
                // OrganizationId. They sit side by side in the same non-OR condition.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.OrganizationId), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.OrganizationId), this.OrganizationId));
            }
            // handle Name (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Name)))
            {
                // Unwrapped in place before the helper reads the values.
                this.Name = this.Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String filter on Endpoint.Name.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.Name), "String", nameof(ManagementProxy.ManagementService.Endpoint.Name), this.Name));
            }
            // handle SortBy_Name_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Name_Ascending)))
            {
                // Ascending order on Name.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Name), IsAscending = true });
            }

            // handle SortBy_Name_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_Name_Descending)))
            {
                // Descending order on Name.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.Name), IsAscending = false });
            }
            // handle ExternalId (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExternalId)))
            {
                // Unwrapped in place.
                this.ExternalId = this.ExternalId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String filter on Endpoint.ExternalId.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.ExternalId), "String", nameof(ManagementProxy.ManagementService.Endpoint.ExternalId), this.ExternalId));
            }
            // handle SortBy_ExternalId_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_ExternalId_Ascending)))
            {
                // Ascending order on ExternalId.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.ExternalId), IsAscending = true });
            }

            // handle SortBy_ExternalId_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_ExternalId_Descending)))
            {
                // Descending order on ExternalId.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.ExternalId), IsAscending = false });
            }
            // handle Type (MailboxConnectorTypes)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.Type)))
            {
                // Uses StringValueArrayType with the string array exactly as bound. The third
                // argument is an assembly-qualified enum type name rather than a primitive name,
                // so the value text has to match that enum's names.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringValueArrayType, nameof(this.Type), "ManagementProxy.ManagementService.MailboxConnectorTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(ManagementProxy.ManagementService.Endpoint.Type), this.Type));
            }
            // handle ConfigurationChecksum (long)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ConfigurationChecksum)))
            {
                // Unwrapped in place.
                this.ConfigurationChecksum = this.ConfigurationChecksum.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Filter on Endpoint.ConfigurationChecksum, with the Int64 type name.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.ConfigurationChecksum), "Int64", nameof(ManagementProxy.ManagementService.Endpoint.ConfigurationChecksum), this.ConfigurationChecksum));
            }
            // handle SortBy_ConfigurationChecksum_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_ConfigurationChecksum_Ascending)))
            {
                // Ascending order on ConfigurationChecksum.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.ConfigurationChecksum), IsAscending = true });
            }

            // handle SortBy_ConfigurationChecksum_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_ConfigurationChecksum_Descending)))
            {
                // Descending order on ConfigurationChecksum.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.ConfigurationChecksum), IsAscending = false });
            }
            // handle TenantId (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.TenantId)))
            {
                // Unwrapped in place.
                this.TenantId = this.TenantId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String filter on Endpoint.TenantId.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.TenantId), "String", nameof(ManagementProxy.ManagementService.Endpoint.TenantId), this.TenantId));
            }
            // handle SortBy_TenantId_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_TenantId_Ascending)))
            {
                // Ascending order on TenantId.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.TenantId), IsAscending = true });
            }

            // handle SortBy_TenantId_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_TenantId_Descending)))
            {
                // Descending order on TenantId.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.TenantId), IsAscending = false });
            }
            // handle TenantName (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.TenantName)))
            {
                // Unwrapped in place.
                this.TenantName = this.TenantName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String filter on Endpoint.TenantName.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.TenantName), "String", nameof(ManagementProxy.ManagementService.Endpoint.TenantName), this.TenantName));
            }
            // handle SortBy_TenantName_Ascending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_TenantName_Ascending)))
            {
                // Ascending order on TenantName.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.TenantName), IsAscending = true });
            }

            // handle SortBy_TenantName_Descending (switch)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SortBy_TenantName_Descending)))
            {
                // Descending order on TenantName.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.TenantName), IsAscending = false });
            }
            // handle ClientId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ClientId)))
            {
                // Unwrapped in place.
                this.ClientId = this.ClientId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filter on Endpoint.ClientId.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.ClientId), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.ClientId), this.ClientId));
            }
            // handle SyncMode (EndpointSyncMode)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.SyncMode)))
            {
                // Handled the same way as Type, using the EndpointSyncMode enum's
                // assembly-qualified name.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringValueArrayType, nameof(this.SyncMode), "ManagementProxy.ManagementService.EndpointSyncMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(ManagementProxy.ManagementService.Endpoint.SyncMode), this.SyncMode));
            }
            // handle GroupId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.GroupId)))
            {
                // Unwrapped in place.
                this.GroupId = this.GroupId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filter on Endpoint.GroupId.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.GroupId), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.GroupId), this.GroupId));
            }
            // handle IsArchived (bool)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.IsArchived)))
            {
                // Single-string Boolean filter, handled like IsDeleted.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.StringValueType, nameof(this.IsArchived), "Boolean", nameof(ManagementProxy.ManagementService.Endpoint.IsArchived), this.IsArchived));
            }
            // handle ResourceId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ResourceId)))
            {
                // Unwrapped in place.
                this.ResourceId = this.ResourceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid filter on Endpoint.ResourceId; this is the last direct Endpoint filter.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.ObjectValueArrayType, nameof(this.ResourceId), "Guid", nameof(ManagementProxy.ManagementService.Endpoint.ResourceId), this.ResourceId));
            }
            // handle ExtendedProperty Created (DateTime)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyCreated)))
            {
                // The path list names the related entity first and then its property. Endpoint is
                // given as the source entity, and the key table is passed along. The arguments
                // null, false, null are identical in every join call here. The resulting filters
                // go into joinToFilterListDictionary, not into filters.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.Created) }, "DateTime", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyCreated);
            }
            // handle ExtendedProperty Updated (DateTime)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyUpdated)))
            {
                // Same shape as the Created join filter, but on ExtendedProperty.Updated.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.Updated) }, "DateTime", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyUpdated);
            }
            // handle ExtendedProperty SystemUserId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertySystemUserId)))
            {
                // Unwrapped in place before being handed to the join helper.
                this.ExtendedPropertySystemUserId = this.ExtendedPropertySystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Join filter on ExtendedProperty.SystemUserId, with the Guid type name.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.SystemUserId) }, "Guid", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertySystemUserId);
            }
            // handle ExtendedProperty ReferenceEntityType (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyReferenceEntityType)))
            {
                // Unwrapped in place.
                this.ExtendedPropertyReferenceEntityType = this.ExtendedPropertyReferenceEntityType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Join filter on ExtendedProperty.ReferenceEntityType, with the String type name.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.ReferenceEntityType) }, "String", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyReferenceEntityType);
            }
            // handle ExtendedProperty ReferenceEntityId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyReferenceEntityId)))
            {
                // Unwrapped in place.
                this.ExtendedPropertyReferenceEntityId = this.ExtendedPropertyReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Join filter on ExtendedProperty.ReferenceEntityId, with the Guid type name.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.ReferenceEntityId) }, "Guid", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyReferenceEntityId);
            }
            // handle ExtendedProperty Name (string)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyName)))
            {
                // Unwrapped in place.
                this.ExtendedPropertyName = this.ExtendedPropertyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Join filter on ExtendedProperty.Name, with the String type name.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.Name) }, "String", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyName);
            }
            // handle ExtendedProperty IsEncrypted (bool)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyIsEncrypted)))
            {
                // The lone string is wrapped in a one-element array, because the helper's value
                // argument is an array here too.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.IsEncrypted) }, "Boolean", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, new string[] { this.ExtendedPropertyIsEncrypted });
            }
            // handle ExtendedProperty WorkgroupOrganizationId (Guid)
            if (this.MyInvocation.BoundParameters.ContainsKey(nameof(this.ExtendedPropertyWorkgroupOrganizationId)))
            {
                // Unwrapped in place.
                this.ExtendedPropertyWorkgroupOrganizationId = this.ExtendedPropertyWorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // This is the last join filter; after it, joinToFilterListDictionary holds every
                // join key this call will use.
                ProcessFilterParameterForJoin(new List<string> { "ExtendedProperty", nameof(ManagementProxy.ManagementService.ExtendedProperty.WorkgroupOrganizationId) }, "Guid", nameof(ManagementProxy.ManagementService.Endpoint), this.entityToOtherEntityKeyDictionary, ref joinToFilterListDictionary, null, false, null, this.ExtendedPropertyWorkgroupOrganizationId);
            }
            // Checked only after every switch has been read. Zero orders is allowed and sends an
            // empty Orders array.
            if (orders.Count > 1)
            {
                // Thrown before any request object exists. For example, SortBy_Name_Ascending
                // together with SortBy_Version_Descending gives two orders and ends the call here.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // The request is built only after all parameter handling and the sort check have
            // passed.
            var request = new ManagementProxy.ManagementService.RetrieveRequest();
            // The request carries the value from GetNonScopedTicket, while the check below reads
            // this.Ticket rather than the value just assigned to request.Ticket.
            request.Ticket = this.GetNonScopedTicket();
            // The organization filter is added only when the ticket's OrganizationId differs from
            // Guid.Empty.
            if (Guid.Empty != this.Ticket.OrganizationId)
            {
                // Appended after the caller's filters but before filters is copied into the
                // condition. Moving this line below the ToArray call would leave the filter out of
                // the request.
                filters.Add(new ManagementProxy.ManagementService.Filter { PropertyName = nameof(ManagementProxy.ManagementService.Endpoint.OrganizationId), ComparisonOperator = ManagementProxy.ManagementService.ComparisonOperator.Equal, Value = this.Ticket.OrganizationId });
            }
            // typeof(...).Name yields the short class name, Endpoint, as the entity name.
            request.EntityName = typeof(ManagementProxy.ManagementService.Endpoint).Name;
            // Taken straight from PageOffset.
            request.Offset = this.PageOffset;
            // Taken straight from PageSize.
            request.Count = this.PageSize;
            // A single top-level condition holds every direct Endpoint filter.
            var condition = new ManagementProxy.ManagementService.Condition();
            // With IsOrCondition false, the Endpoint filters are not OR-combined, so the caller's
            // filters and the ticket filter all sit in one non-OR condition.
            condition.IsOrCondition = false;
            // ToArray takes a snapshot here, so any filter added to the list after this line would
            // not reach the request.
            condition.Filters = filters.ToArray();
            // With no filters bound and no ticket organization, the condition carries an empty
            // Filters array.
            request.Condition = condition;
            // Turns each collected join key into one inner join.
            foreach (var joinToFilterList in joinToFilterListDictionary)
            {
                // Item2 of the key is the name of the entity to join.
                var joinKey = joinToFilterList.Key;
                string entityName;
                // Stays null unless the name turns out to be an alias.
                string entityAlias = null;
                // For example, a key whose second item is ActiveSubscription yields entityName
                // Subscription and entityAlias ActiveSubscription.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(joinKey.Item2, out entityName))
                {
                    // The alias is kept so the join can still be referred to by its alias name.
                    entityAlias = joinKey.Item2;
                }
                else
                {
                    // For example, ExtendedProperty is not in the alias table, so it becomes the
                    // entity name and the alias stays null.
                    entityName = joinKey.Item2;
                }
                // An inner join keeps only endpoints with a matching extended property; which
                // endpoints match is decided by the filters the helper placed in the join condition.
                joins.Add(new ManagementProxy.ManagementService.Join { Type = ManagementProxy.ManagementService.JoinType.InnerJoin, OtherEntityName = entityName, OtherEntityAlias = entityAlias, Condition = new ManagementProxy.ManagementService.Condition { Filters = joinToFilterList.Value.ToArray() } });
            }
            // An empty array when no ExtendedProperty parameter was bound.
            request.Joins = joins.ToArray();
            // Holds at most one order, thanks to the earlier check.
            request.Orders = orders.ToArray();
            // Only the joins array is tested; the direct filters have no effect on the distinct
            // flag.
            if (WelsaDex.Utils.HasData(request.Joins))
            {
                // An inner join can pair one endpoint with several matching extended-property
                // rows, so distinct results are requested to avoid returning that endpoint more
                // than once.
                request.ApplyDistinct = true;
            }
            // The lambda builds each EndpointDTO from a retrieved Endpoint and its extended
            // properties. RetrieveAll, PageSize and ShouldUnmaskProperties are passed through
            // unchanged, so any paging beyond this first request's Offset and Count is left to
            // this helper.
            this.RetrieveEntitiesWithExtendedProperties<ManagementProxy.ManagementService.Endpoint, WelsaDex.PowerShell.DTOs.BT.EndpointDTO>(request, (entity, extendedProperties) => new WelsaDex.PowerShell.DTOs.BT.EndpointDTO(entity, extendedProperties), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
