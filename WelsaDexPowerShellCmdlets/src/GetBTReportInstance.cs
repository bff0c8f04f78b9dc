/*
 * Implements the Get-BT_ReportInstance PowerShell cmdlet, which turns the parameters a caller
 * actually passed into filter and sort criteria for one retrieve request on ReportInstance
 * entities. InternalProcess checks MyInvocation.BoundParameters for each filter or sort parameter.
 * Filter values are handed to the inherited RetrieveFiltersForParameter helper, and each sort
 * switch becomes an Order; more than one Order is refused. It then builds a single RetrieveRequest
 * from Ticket, the paging fields and the collected filters. That request goes to RetrieveEntities
 * together with a ReportInstance-to-ReportInstanceDTO mapping and the RetrieveAll, PageSize and
 * ShouldUnmaskProperties settings.
 */
using System;
using ObteNix;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementService = ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The Cmdlet attribute registers the command with the Get verb and the noun BT_ReportInstance,
    /// so PowerShell exposes it as Get-BT_ReportInstance. Every public field marked with Parameter
    /// below becomes an optional, named parameter of that command, since none sets Mandatory to
    /// true or gives a Position.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_ReportInstance")]
    [Description("Describes an actual generated report.")]
    public class GetBTReportInstance : BTBaseCmdLet
    {
        //Entity Related Properties
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;
        /// <summary>
        /// Copied into the request's Count and passed again to RetrieveEntities. With PageOffset
        /// left at 0 and PageSize at 100, the request asks for entities starting at offset 0 with a
        /// count of 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;
        /// <summary>
        /// A switch, so it is false unless the caller writes -RetrieveAll. Nothing in this class
        /// reads it besides the hand-off to RetrieveEntities, so its effect on how many entities
        /// come back is decided there.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        /// <summary>
        /// A plain Boolean rather than a switch, so callers must give a value, as in
        /// -ShouldUnmaskProperties $true. Like RetrieveAll, it does not shape the filters or orders
        /// built here and is only forwarded to RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public Boolean ShouldUnmaskProperties = false;


#pragma warning disable CS1591 // Missing XML comment


        /// <summary>
        /// Id ID property for the entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public Object[] Id;
        /// <summary>
        /// IsDeleted Designates the instance as logically deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public String IsDeleted;
        /// <summary>
        /// Created The time the report instance was created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        [Alias("FilterBy_DateTime_Created")]
        public String[] Created;
        /// <summary>
        /// Sorts the retrieved Created in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;
        /// <summary>
        /// Sorts the retrieved Created in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;
        /// <summary>
        /// Updated The last time the report instance was updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        [Alias("FilterBy_DateTime_Updated")]
        public String[] Updated;
        /// <summary>
        /// Sorts the retrieved Updated in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;
        /// <summary>
        /// Sorts the retrieved Updated in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;
        /// <summary>
        /// Version Used for optimistic concurrency.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public Object[] Version;
        /// <summary>
        /// Sorts the retrieved Version in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        /// <summary>
        /// Sorts the retrieved Version in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        /// <summary>
        /// SystemUserId The user who requested a report to be generated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this instance.", DontShow = false)]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public Object[] SystemUserId;
        /// <summary>
        /// WorkgroupOrganizationId Organization Id of the workgroup associated to the user for this report instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup who owns this instance.", DontShow = false)]
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        public Object[] WorkgroupOrganizationId;
        /// <summary>
        /// ReportMetadataId The report metadata Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The report metadata Id.", DontShow = false)]
        [Alias("FilterBy_Guid_ReportMetadataId", "FilterBy_Guid_ReportMetadataId_IN")]
        public Object[] ReportMetadataId;
        /// <summary>
        /// CustomerId The customer Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The customer Id.", DontShow = false)]
        [Alias("FilterBy_Guid_CustomerId", "FilterBy_Guid_CustomerId_IN")]
        public Object[] CustomerId;
        /// <summary>
        /// Name Name of this report instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public Object[] Name;
        /// <summary>
        /// Sorts the retrieved Name in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;
        /// <summary>
        /// Sorts the retrieved Name in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;
        /// <summary>
        /// Category Category of this report instance.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by Category.", DontShow = false)]
        [Alias("FilterBy_Category")]
        public String[] Category;
        /// <summary>
        /// ReadyToView Whether the report can be viewed or not.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Ready to view.", DontShow = false)]
        [Alias("FilterBy_Boolean_ReadyToView")]
        public String ReadyToView;
        /// <summary>
        /// GenerationState Filter by GenerationState.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by GenerationState.", DontShow = false)]
        [Alias("FilterBy_GenerationState")]
        public String[] GenerationState;
        /// <summary>
        /// GeneratedOn The time that this report was generated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Generated on.", DontShow = false)]
        [Alias("FilterBy_DateTime_GeneratedOn")]
        public String[] GeneratedOn;
        /// <summary>
        /// Sorts the retrieved GeneratedOn in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedOn.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedOn_Ascending;
        /// <summary>
        /// Sorts the retrieved GeneratedOn in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedOn.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedOn_Descending;
        /// <summary>
        /// StartAt Start time of the window the report was opened for.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Start date.", DontShow = false)]
        [Alias("FilterBy_DateTime_StartAt")]
        public String[] StartAt;
        /// <summary>
        /// Sorts the retrieved StartAt in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartAt.", DontShow = false)]
        public SwitchParameter SortBy_StartAt_Ascending;
        /// <summary>
        /// Sorts the retrieved StartAt in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by StartAt.", DontShow = false)]
        public SwitchParameter SortBy_StartAt_Descending;
        /// <summary>
        /// EndAt End time of the window the report was opened for.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "End date.", DontShow = false)]
        [Alias("FilterBy_DateTime_EndAt")]
        public String[] EndAt;
        /// <summary>
        /// Sorts the retrieved EndAt in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by EndAt.", DontShow = false)]
        public SwitchParameter SortBy_EndAt_Ascending;
        /// <summary>
        /// Sorts the retrieved EndAt in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by EndAt.", DontShow = false)]
        public SwitchParameter SortBy_EndAt_Descending;
        /// <summary>
        /// Expires The time at which this report will be deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Expiration date.", DontShow = false)]
        [Alias("FilterBy_DateTime_Expires")]
        public String[] Expires;
        /// <summary>
        /// Sorts the retrieved Expires in ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Expires.", DontShow = false)]
        public SwitchParameter SortBy_Expires_Ascending;
        /// <summary>
        /// Sorts the retrieved Expires in descending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Expires.", DontShow = false)]
        public SwitchParameter SortBy_Expires_Descending;
        /// <summary>
        /// RequiresAggregation Denotes whether this report requires aggregation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Denotes report requires aggregation.", DontShow = false)]
        [Alias("FilterBy_Boolean_RequiresAggregation")]
        public String RequiresAggregation;


#pragma warning restore CS1591

        private Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>
        {
            {new Tuple<String, String>("Customer", "ProjectStats"), new Tuple<String, String>("OrganizationId", "OrganizationId")},
            {new Tuple<String, String>("Customer", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("CustomerDevice", "CustomerDeviceUser"), new Tuple<String, String>("Id", "DeviceId")},
            {new Tuple<String, String>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<String, String>("Id", "DeviceId")},
            {new Tuple<String, String>("CustomerDevice", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<String, String>("Id", "EndUserId")},
            {new Tuple<String, String>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<String, String>("Id", "EndUserId")},
            {new Tuple<String, String>("CustomerEndUser", "Customer"), new Tuple<String, String>("OrganizationId", "OrganizationId")},
            {new Tuple<String, String>("CustomerEndUser", "ActiveSubscription"), new Tuple<String, String>("ActiveSubscriptionId", "Id")},
            {new Tuple<String, String>("CustomerEndUser", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("CustomerEndUser", "Subscription"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("CustomerGroup", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("CustomerResource", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("Endpoint", "ExtendedProperty"), new Tuple<String, String>("Id", "ReferenceEntityId")},
            {new Tuple<String, String>("OfferingInstance", "AssignedToUser"), new Tuple<String, String>("AssignedToUserId", "Id")},
            {new Tuple<String, String>("OfferingInstance", "OfferingMetadata"), new Tuple<String, String>("OfferingMetadataId", "Id")},
            {new Tuple<String, String>("OfferingInstance", "Customer"), new Tuple<String, String>("OrganizationId", "OrganizationId")},
            {new Tuple<String, String>("OrganizationMember", "SystemUser"), new Tuple<String, String>("SystemUserId", "Id")},
            {new Tuple<String, String>("OrganizationMember", "Workgroup"), new Tuple<String, String>("OrganizationId", "WorkgroupOrganizationId")},
            {new Tuple<String, String>("TeamMembership", "SystemUser"), new Tuple<String, String>("SystemUserId", "Id")},
            {new Tuple<String, String>("Workgroup", "Customer"), new Tuple<String, String>("Id", "WorkgroupId")}
        };
        private Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>
        {
            {"ActiveSubscription", "Subscription"},
            {"AssignedToUser", "SystemUser"}
        };

        /// <summary>
        /// Criteria are chosen from BoundParameters, not from field values. A parameter the caller
        /// leaves out adds nothing, even though its field still holds a default such as null. A
        /// parameter passed explicitly always adds its filter or order.
        /// </summary>
        protected override void InternalProcess()
        {
            // Filters on ReportInstance's own properties. Every one of them ends up in the single
            // top-level Condition of the request.
            List<ManagementService.Filter> filters = new List<ManagementService.Filter>();
            // Sort orders gathered from the SortBy_ switches. The check after all parameters are
            // read lets at most one of them through.
            List<ManagementService.Order> orders = new List<ManagementService.Order>();
            List<ManagementService.Join> joins = new List<ManagementService.Join>();
            Dictionary<Tuple<String, String>, List<ManagementService.Filter>> joinFilters = new Dictionary<Tuple<string, string>, List<ManagementService.Filter>>();
            // BoundParameters is keyed by parameter name and holds only the parameters the caller
            // named. An alias such as FilterBy_Guid_Id_IN is still recorded under Id, so this test
            // covers every spelling of the parameter.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values from pipelines or variables can arrive wrapped in PSObject. Replacing
                // each wrapped value with its BaseObject hands the helper the underlying Guid or
                // string, while values that are not wrapped pass through as they are. The field
                // itself is reassigned, so any later read of Id sees the unwrapped array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The helper gets the value kind, the parameter and property names, the type name
                // Guid and all the given values in one call. It returns a sequence of filters,
                // which AddRange appends, so one Id and a list of Ids take the same path.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Id", "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is declared as a single String, not an array, so it is wrapped in a
                // one-element array to fit the helper's values argument. The text itself, for
                // example "true", is passed on unparsed together with the Boolean kind.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new[] {IsDeleted}));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created accepts several strings, all sent with the DateTime kind. How each
                // string is parsed, and what several of them mean together, is decided inside the
                // helper rather than here.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
            }
            // Only presence counts for a switch. Passing -SortBy_Created_Ascending:$false still
            // puts the key into BoundParameters and still adds an ascending order on Created.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                // Giving both the ascending and the descending Created switch adds two orders,
                // which the count check below rejects.
                orders.Add(new ManagementService.Order { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                // Updated uses the same DateTime filtering as Created, and its two sort switches
                // follow the same one-order-each pattern.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Version values are unwrapped from PSObject the same way as Id before filtering.
                // The property type name passed with them is Int32.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Version", "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Version", IsAscending = false });
            }
            // SystemUserId, WorkgroupOrganizationId, ReportMetadataId and CustomerId all follow
            // the Id pattern. Each one unwraps its values in place, then adds the filters for its
            // Guid property through one helper call.
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ReportMetadataId"))
            {
                ReportMetadataId = ReportMetadataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "ReportMetadataId", "Guid", "ReportMetadataId", ReportMetadataId));
            }
            if (MyInvocation.BoundParameters.ContainsKey("CustomerId"))
            {
                CustomerId = CustomerId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "CustomerId", "Guid", "CustomerId", CustomerId));
            }
            // Name values are unwrapped like the Guid parameters and sent with the String property
            // type name. A list of names therefore also needs only one helper call.
            if (MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Guid, "Name", "String", "Name", Name));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Name", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Name", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Category"))
            {
                // Category is filtered as an enum. Instead of a short name like Guid, the helper
                // receives the assembly-qualified name of ManagementService.ReportCategory in the
                // ManagementProxy assembly. The Category strings themselves are passed exactly as
                // given.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Category", "ManagementProxy.ManagementService.ReportCategory, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Category", Category));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ReadyToView"))
            {
                // ReadyToView is a single string, like IsDeleted, so it is wrapped into a
                // one-element array for the Boolean filter.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "ReadyToView", "Boolean", "ReadyToView", new[] {ReadyToView}));
            }
            if (MyInvocation.BoundParameters.ContainsKey("GenerationState"))
            {
                // GenerationState mirrors Category. Its strings are passed with the enum kind and
                // the assembly-qualified name of ManagementService.ReportGenerationState.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "GenerationState", "ManagementProxy.ManagementService.ReportGenerationState, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "GenerationState", GenerationState));
            }
            if (MyInvocation.BoundParameters.ContainsKey("GeneratedOn"))
            {
                // GeneratedOn, StartAt, EndAt and Expires below are all DateTime filters built the
                // same way as Created. Each is followed by its own pair of sort switches.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "GeneratedOn", "DateTime", "GeneratedOn", GeneratedOn));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedOn_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "GeneratedOn", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedOn_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "GeneratedOn", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("StartAt"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "StartAt", "DateTime", "StartAt", StartAt));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartAt_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "StartAt", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartAt_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "StartAt", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("EndAt"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "EndAt", "DateTime", "EndAt", EndAt));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_EndAt_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "EndAt", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_EndAt_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "EndAt", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Expires"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Expires", "DateTime", "Expires", Expires));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Expires_Ascending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Expires", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Expires_Descending"))
            {
                orders.Add(new ManagementService.Order { PropertyName = "Expires", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("RequiresAggregation"))
            {
                // RequiresAggregation is the last single-string Boolean filter. It is wrapped in a
                // one-element array just as IsDeleted and ReadyToView are.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "RequiresAggregation", "Boolean", "RequiresAggregation", new[] {RequiresAggregation}));
            }
            // The check runs only after every parameter has been read, so the count covers every
            // SortBy_ switch together. For example, -SortBy_Name_Ascending with
            // -SortBy_Expires_Descending yields two orders and throws before any request is built.
            // Giving no switch leaves the list empty, which is allowed.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // One request is built for the query. EntityName comes from typeof(...).Name, which is
            // the bare class name ReportInstance without its namespace. Offset and Count come
            // straight from PageOffset and PageSize. All collected filters sit in one Condition
            // with IsOrCondition set to false. With no filter parameters, Filters is an empty
            // array.
            ManagementService.RetrieveRequest request = new ManagementService.RetrieveRequest
            {
                Ticket = Ticket,
                EntityName = typeof(ManagementService.ReportInstance).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new ManagementService.Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };

            foreach (KeyValuePair<Tuple<String, String>, List<ManagementService.Filter>> joinFilterKVP in joinFilters)
            {
                Tuple<String, String> key = joinFilterKVP.Key;
                String otherEntityName;
                String otherEntityAlias = null;

                if (entityAliasToEntityNameDictionary.TryGetValue(key.Item2, out otherEntityName))
                {
                    otherEntityAlias = key.Item2;
                }
                else
                {
                    otherEntityName = key.Item2;
                }
                joins.Add(new ManagementService.Join()
                {
                    Type = ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementService.Condition()
                    {
                        Filters = joinFilterKVP.Value.ToArray()
                    }
                });
            }

            request.Joins = joins.ToArray();
            // Orders is assigned after the count check, so it holds zero or one entries. When no
            // switch was given, it is an empty array rather than null.
            request.Orders = orders.ToArray();

            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // The lambda tells RetrieveEntities how to turn each returned ReportInstance into a
            // ReportInstanceDTO. The request, the RetrieveAll switch, PageSize and
            // ShouldUnmaskProperties are passed through unchanged, so any later paging or
            // unmasking happens inside that inherited method.
            RetrieveEntities<ManagementService.ReportInstance, ReportInstanceDTO>(request, (entity) => new ReportInstanceDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

    }
}
