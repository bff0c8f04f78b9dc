/*
 * Queries OfferingMetadataToTaskMetadata records as a PowerShell Get cmdlet. PowerShell binds the
 * public fields below from the command line, and the overridden InternalProcess reads only the
 * ones the caller actually supplied, checked through MyInvocation.BoundParameters. Each supplied
 * filter field becomes filters, and each supplied SortBy_ switch becomes an Order. Both are added
 * in the fixed order the checks appear in the method, not the order the caller typed them. After
 * every parameter has been examined, at most one sort order is allowed. A RetrieveRequest is then
 * built with paging, the combined condition, any joins and the order, and handed to the inherited
 * RetrieveEntities with a converter that wraps each returned entity in an
 * OfferingMetadataToTaskMetadataDTO.
 */
using ObteNix;
using WelsaDex.PowerShell;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Association entity between OfferingMetadata entity and TaskMetadata entity.</para>
    /// <para type="description">Association entity between OfferingMetadata entity and TaskMetadata entity.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_OfferingMetadataToTaskMetadata")]
    [System.ComponentModel.Description("Association entity between OfferingMetadata entity and TaskMetadata entity.")]
    public class GetBTOfferingMetadataToTaskMetadata : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">Page offset value.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public Int32 PageOffset;
        /// <summary>
        /// <para type="description">Page size value, indicates the max amount of entities retrieved in one request.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public Int32 PageSize = 100;
        /// <summary>
        /// <para type="description">Retrieve all results.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// <para type="description">Whether passwords are unmasked.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Object[] Id;
        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public String IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public String[] Created;
        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;
        /// <summary>
        /// <para type="description">Sort by Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public String[] Updated;
        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;
        /// <summary>
        /// <para type="description">Sort by Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Object[] Version;
        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        /// <summary>
        /// <para type="description">Sort by Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// <para type="description">Is added by the system.</para>
        /// </summary>
        [Alias("FilterBy_Boolean_IsSystemAdded")]
        [Parameter(Mandatory = false, HelpMessage = "Is added by the system.", DontShow = false)]
        public String IsSystemAdded;

        /// <summary>
        /// <para type="description">ID of associated offering metadata.</para>
        /// </summary>
        [Alias("FilterBy_Guid_OfferingMetadataId", "FilterBy_Guid_OfferingMetadataId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of associated offering metadata.", DontShow = false)]
        public Object[] OfferingMetadataId;
        /// <summary>
        /// <para type="description">ID of associated task metadata.</para>
        /// </summary>
        [Alias("FilterBy_Guid_TaskMetadataId", "FilterBy_Guid_TaskMetadataId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of associated task metadata.", DontShow = false)]
        public Object[] TaskMetadataId;

        /// <summary>
        /// <para type="description">Default execution order for this task, among the set of tasks associated with a given offering.</para>
        /// </summary>
        [Alias("FilterBy_Double_TaskDefaultExecutionOrder", "FilterBy_Double_TaskDefaultExecutionOrder_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Default execution order for this task, among the set of tasks associated with a given offering.", DontShow = false)]
        public Object[] TaskDefaultExecutionOrder;
        /// <summary>
        /// <para type="description">Sort by TaskDefaultExecutionOrder.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TaskDefaultExecutionOrder.", DontShow = false)]
        public SwitchParameter SortBy_TaskDefaultExecutionOrder_Ascending;
        /// <summary>
        /// <para type="description">Sort by TaskDefaultExecutionOrder.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by TaskDefaultExecutionOrder.", DontShow = false)]
        public SwitchParameter SortBy_TaskDefaultExecutionOrder_Descending;

        /// <summary>
        /// <para type="description">The id of the parent .</para>
        /// </summary>
        [Alias("FilterBy_Guid_ParentId", "FilterBy_Guid_ParentId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The id of the parent .", DontShow = false)]
        public Object[] ParentId;
        /// <summary>
        /// <para type="description">The id of the linked .</para>
        /// </summary>
        [Alias("FilterBy_Guid_LinkedTaskId", "FilterBy_Guid_LinkedTaskId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The id of the linked .", DontShow = false)]
        public Object[] LinkedTaskId;

        /// <summary>
        /// <para type="description">Filter by Visibility.</para>
        /// </summary>
        [Alias("FilterBy_Visibility")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.", DontShow = false)]
        public String[] Visibility;

        /// <summary>
        /// <para type="description">The key name.</para>
        /// </summary>
        [Alias("FilterBy_String_KeyName", "FilterBy_String_KeyName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The key name.", DontShow = false)]
        public Object[] KeyName;
        /// <summary>
        /// <para type="description">Sort by KeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
        public SwitchParameter SortBy_KeyName_Ascending;
        /// <summary>
        /// <para type="description">Sort by KeyName.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
        public SwitchParameter SortBy_KeyName_Descending;

        /// <summary>
        /// <para type="description">The name, inherited from 's name and overrideable.</para>
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The name, inherited from 's name and overrideable.", DontShow = false)]
        public Object[] Name;
        /// <summary>
        /// <para type="description">Sort by Name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;
        /// <summary>
        /// <para type="description">Sort by Name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// <para type="description">The id of the system user who owns executing this task, inherited from the  and overrideable.</para>
        /// </summary>
        [Alias("FilterBy_Guid_AssignedToUserId", "FilterBy_Guid_AssignedToUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The id of the system user who owns executing this task, inherited from the  and overrideable.", DontShow = false)]
        public Object[] AssignedToUserId;
        /// <summary>
        /// <para type="description">The id of the team that owns executing this task, inherited from the  and overrideable.</para>
        /// </summary>
        [Alias("FilterBy_Guid_AssignedToTeamId", "FilterBy_Guid_AssignedToTeamId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The id of the team that owns executing this task, inherited from the  and overrideable.", DontShow = false)]
        public Object[] AssignedToTeamId;
        /// <summary>
        /// <para type="description">Whether or not to automatically start the  tasks, inherited from the
        ///     and overrideable.</para>
        /// </summary>
        [Alias("FilterBy_Boolean_ShouldAutomaticallyStart")]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not to automatically start the  tasks, inherited from the \n            and overrideable.", DontShow = false)]
        public String ShouldAutomaticallyStart;

        /// <summary>
        /// <para type="description">Filter by ExecutionEnvironment.</para>
        /// </summary>
        [Alias("FilterBy_ExecutionEnvironment")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ExecutionEnvironment.", DontShow = false)]
        public String[] ExecutionEnvironment;

        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            { Tuple.Create<string, string>("Customer", "ProjectStats"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") },
            { Tuple.Create<string, string>("Customer", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "DeviceId") },
            { Tuple.Create<string, string>("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "DeviceId") },
            { Tuple.Create<string, string>("CustomerDevice", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create<string, string>("Id", "EndUserId") },
            { Tuple.Create<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create<string, string>("Id", "EndUserId") },
            { Tuple.Create<string, string>("CustomerEndUser", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") },
            { Tuple.Create<string, string>("CustomerEndUser", "ActiveSubscription"), Tuple.Create<string, string>("ActiveSubscriptionId", "Id") },
            { Tuple.Create<string, string>("CustomerEndUser", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("CustomerEndUser", "Subscription"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("CustomerGroup", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("CustomerResource", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("Endpoint", "ExtendedProperty"), Tuple.Create<string, string>("Id", "ReferenceEntityId") },
            { Tuple.Create<string, string>("OfferingInstance", "AssignedToUser"), Tuple.Create<string, string>("AssignedToUserId", "Id") },
            { Tuple.Create<string, string>("OfferingInstance", "OfferingMetadata"), Tuple.Create<string, string>("OfferingMetadataId", "Id") },
            { Tuple.Create<string, string>("OfferingInstance", "Customer"), Tuple.Create<string, string>("OrganizationId", "OrganizationId") },
            { Tuple.Create<string, string>("OrganizationMember", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") },
            { Tuple.Create<string, string>("OrganizationMember", "Workgroup"), Tuple.Create<string, string>("OrganizationId", "WorkgroupOrganizationId") },
            { Tuple.Create<string, string>("TeamMembership", "SystemUser"), Tuple.Create<string, string>("SystemUserId", "Id") },
            { Tuple.Create<string, string>("Workgroup", "Customer"), Tuple.Create<string, string>("Id", "WorkgroupId") }
        };
        /// <summary>
        /// Maps a join target that is only an alias onto the real entity name it stands for. In the
        /// join loop a hit keeps the alias as OtherEntityAlias and uses the mapped value as
        /// OtherEntityName, so "ActiveSubscription" joins Subscription under the alias
        /// ActiveSubscription. Names absent from this map are used directly as the entity name,
        /// with no alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };

        /// <summary>
        /// Builds and runs a single retrieve request from the bound parameters. Presence is tested
        /// with BoundParameters.ContainsKey rather than by inspecting field values. A parameter
        /// left unset therefore contributes nothing, even though its field holds a default. A
        /// parameter passed explicitly still counts, including a switch given as :$false.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects every filter built from the supplied parameters; all of them end up
            // together in one top-level Condition on the request.
            var filters = new List<Filter>();
            // Holds the sort orders requested through SortBy_ switches; more than one entry is
            // rejected after all parameters are processed.
            var orders = new List<Order>();
            // Filled from filterGroups by the loop below; whether it ends up with any entries
            // decides if ApplyDistinct is set on the request.
            var joins = new List<Join>();
            // Groups join filters under a pair of strings. The loop below reads the key's second
            // item as the other entity's name, or as an alias resolved through
            // entityAliasToEntityNameDictionary, and turns each group into one inner join.
            var filterGroups = new Dictionary<Tuple<String, String>, List<Filter>>();

            // BoundParameters is keyed by the parameter's real name, so binding through either
            // alias still records "Id" here and this check covers all three spellings.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can hand values over wrapped in PSObject, such as values coming from
                // a pipeline or from a variable holding command output. Replacing each wrapped
                // element with its BaseObject gives the filter builder the raw underlying value.
                // Elements that are not wrapped pass through unchanged, and the field itself is
                // overwritten with the new array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the type name, the entity
                // property name and the values. Here the parameter and property names are both
                // "Id" and the type name is "Guid", and whatever filters come back are appended in
                // order.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single String, not an array, so it is wrapped in a one-element
                // array to match the values argument used for every other parameter. It goes with
                // the Boolean value kind and type name.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }


            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created is a String[] handled with the DateTime value kind. Its strings are
                // passed as given, without the PSObject unwrapping applied to the Object[] fields.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }

            // The ascending and descending switches for the same property each add their own
            // Order. Passing both therefore yields two entries and trips the single-sort check
            // below.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = false });
            }


            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                // Same DateTime handling as Created, applied to the Updated property.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }


            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Version values are unwrapped the same way and sent with the type name "Int32".
                // For example, -Version 3,4 binds two elements, and both go to the builder in one
                // call.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Version", "Int32", "Version", Version));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
            {
                // Like IsDeleted, this single string is wrapped into a one-element array and sent
                // with the Boolean kind.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsSystemAdded", "Boolean", "IsSystemAdded", new object[] { IsSystemAdded }));
            }


            if (MyInvocation.BoundParameters.ContainsKey("OfferingMetadataId"))
            {
                // The association's offering metadata and task metadata IDs are filtered like Id,
                // each with its own unwrap step and the "Guid" type name.
                OfferingMetadataId = OfferingMetadataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "OfferingMetadataId", "Guid", "OfferingMetadataId", OfferingMetadataId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("TaskMetadataId"))
            {
                TaskMetadataId = TaskMetadataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "TaskMetadataId", "Guid", "TaskMetadataId", TaskMetadataId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("TaskDefaultExecutionOrder"))
            {
                TaskDefaultExecutionOrder = TaskDefaultExecutionOrder.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Sent with the "Double" type name, unlike Version's "Int32", even though both
                // fields are Object[] and are unwrapped identically.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "TaskDefaultExecutionOrder", "Double", "TaskDefaultExecutionOrder", TaskDefaultExecutionOrder));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TaskDefaultExecutionOrder_Ascending"))
            {
                orders.Add(new Order { PropertyName = "TaskDefaultExecutionOrder", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_TaskDefaultExecutionOrder_Descending"))
            {
                orders.Add(new Order { PropertyName = "TaskDefaultExecutionOrder", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("ParentId"))
            {
                ParentId = ParentId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ParentId and LinkedTaskId follow the same unwrap-then-Guid pattern as the other
                // ID filters.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ParentId", "Guid", "ParentId", ParentId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("LinkedTaskId"))
            {
                LinkedTaskId = LinkedTaskId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "LinkedTaskId", "Guid", "LinkedTaskId", LinkedTaskId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Visibility"))
            {
                // Uses the Enum value kind, with the assembly-qualified name of TaskVisibility
                // from ManagementProxy as the type name. Visibility is a String[], so its elements
                // are passed without unwrapping.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Visibility", "ManagementProxy.ManagementService.TaskVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Visibility", Visibility));
            }

            if (MyInvocation.BoundParameters.ContainsKey("KeyName"))
            {
                KeyName = KeyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // KeyName and Name are unwrapped and sent with the "String" type name, and each
                // has its own pair of SortBy_ switches.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "KeyName", "String", "KeyName", KeyName));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Ascending"))
            {
                orders.Add(new Order { PropertyName = "KeyName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending"))
            {
                orders.Add(new Order { PropertyName = "KeyName", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Name", "String", "Name", Name));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
            {
                AssignedToUserId = AssignedToUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // AssignedToUserId and AssignedToTeamId are Guid filters built the same way as the
                // other ID fields.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "AssignedToUserId", "Guid", "AssignedToUserId", AssignedToUserId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
            {
                AssignedToTeamId = AssignedToTeamId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "AssignedToTeamId", "Guid", "AssignedToTeamId", AssignedToTeamId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
            {
                // This is the third single-string Boolean filter, wrapped in a one-element array
                // like IsDeleted and IsSystemAdded.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "ShouldAutomaticallyStart", "Boolean", "ShouldAutomaticallyStart", new object[] { ShouldAutomaticallyStart }));
            }


            if (MyInvocation.BoundParameters.ContainsKey("ExecutionEnvironment"))
            {
                // Same Enum treatment as Visibility, naming ExecutionEnvironmentType as the enum
                // type.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ExecutionEnvironment", "ManagementProxy.ManagementService.ExecutionEnvironmentType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ExecutionEnvironment", ExecutionEnvironment));
            }


            // This check runs only after every parameter has been turned into filters and orders,
            // so the error is raised before any request is built or sent. For example,
            // -SortBy_Name_Ascending together with -SortBy_Version_Descending leaves two entries
            // here and stops the cmdlet. One switch, or none, passes.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // The request carries the inherited Ticket, the entity name, paging, the condition,
            // the joins, the orders and, when joins exist, the distinct flag.
            var request = new RetrieveRequest();
            request.Ticket = this.Ticket;
            // Type.Name gives the simple class name without its namespace, so the entity name sent
            // is "OfferingMetadataToTaskMetadata".
            request.EntityName = typeof(OfferingMetadataToTaskMetadata).Name;
            // PageOffset is 0 unless supplied, and PageSize is 100 unless supplied, through its
            // field initializer. Both are copied onto this request, and RetrieveAll and PageSize
            // are also passed separately to RetrieveEntities.
            request.Offset = this.PageOffset;
            request.Count = this.PageSize;
            var condition = new Condition();
            // The top-level condition is marked as not an OR condition and holds the whole filters
            // list. With no filter parameters, its Filters array is empty.
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;

            // Each group becomes one inner join whose condition holds that group's filters, with
            // the key's second item naming the entity to join.
            foreach (var kvp in filterGroups)
            {
                String otherEntityName;
                String joinAlias = null;
                // Alias case: for example, the key item "AssignedToUser" maps to the entity
                // "SystemUser", and "AssignedToUser" is kept as the alias so the join can be told
                // apart.
                if (entityAliasToEntityNameDictionary.TryGetValue(kvp.Key.Item2, out otherEntityName))
                {
                  joinAlias = kvp.Key.Item2;
                }
                else
                {
                  // Names that are not aliases join the entity directly, and joinAlias stays null.
                  otherEntityName = kvp.Key.Item2;
                }

                joins.Add(new Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = joinAlias,
                    Condition = new Condition()
                    {
                        Filters = kvp.Value.ToArray()
                    }
                });
            }
            // Joins and orders are converted to arrays only after the loop, so every group is
            // included. With no SortBy_ switch the orders array is empty.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // ApplyDistinct is only touched when the joins array has data; otherwise this method
            // never sets it.
            if (WelsaDex.Utils.HasData(request.Joins))
            {
                // In case we need data from other entities, make sure each result is distinct.
                request.ApplyDistinct = true;
            }

            // The generic arguments name the entity type the service returns and the DTO type
            // written out, and the lambda converts each entity through the DTO constructor.
            // RetrieveAll, PageSize and ShouldUnmaskProperties are forwarded unchanged. Paging
            // beyond this request and the unmasking of properties are therefore handled inside
            // RetrieveEntities, not here.
            RetrieveEntities<OfferingMetadataToTaskMetadata, OfferingMetadataToTaskMetadataDTO>(request, entity => new OfferingMetadataToTaskMetadataDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
