/*
 * Turns the parameters a caller binds on a PowerShell command line into one RetrieveRequest for
 * CustomerDeviceUserModule entities, then hands it to the inherited RetrieveEntities along with a
 * converter that builds a CustomerDeviceUserModuleDTO from an entity. InternalProcess walks the
 * parameters in a fixed sequence. Each bound filter parameter becomes Filter objects through the
 * inherited RetrieveFiltersForParameter, and each bound SortBy_ switch becomes one Order. A
 * parameter adds nothing unless it appears in MyInvocation.BoundParameters, even when its field
 * holds a default value. Joins are built from a per-call dictionary of filter lists, using a
 * class-level table to turn an entity alias into its entity name, and the paging values, the
 * RetrieveAll switch and the unmasking flag are passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ObteNix;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The attribute registers the command as Get-BT_CustomerDeviceUserModule, because PowerShell
    /// joins the verb "Get" and the noun "BT_" plus nameof(CustomerDeviceUserModule) with a hyphen.
    /// Every parameter below is declared with Mandatory = false. Ticket,
    /// RetrieveFiltersForParameter and RetrieveEntities are used unqualified and are inherited.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_" + nameof(CustomerDeviceUserModule))]
    [Description("Represents the module settings, status and results for a given user on a given device.")]
    public class GetBTCustomerDeviceUserModule : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Used both as the request's Count and as the page size argument to RetrieveEntities, so
        /// it caps how many entities one request asks for. When nothing is bound it stays 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Copied into the request's Offset. When unbound it is 0, the int default, so retrieval
        /// starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Passed straight to RetrieveEntities together with PageSize, and not read anywhere else
        /// in this class.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed as the last argument of RetrieveEntities and has no effect on the filters or
        /// orders built here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Declared as object[] so that one value or several can be passed. The aliases let the
        /// same field be bound as FilterBy_Guid_Id or FilterBy_Guid_Id_IN, since nameof(Id) yields
        /// "Id" and the concatenations give exactly those two names.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_"+nameof(Id), "FilterBy_Guid_" + nameof(Id)+"_IN")]
        public object[] Id;

        /// <summary>
        /// Taken as a string rather than a bool and handed on with the BooleanSimple kind, so
        /// turning the text into a filter happens inside RetrieveFiltersForParameter. Unlike the
        /// object[] parameters, it has a single alias and no _IN form.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_"+nameof(IsDeleted))]
        public string IsDeleted;

        /// <summary>
        /// An array of strings handed on with the TimeSimpleRange kind, so how one or more values
        /// form a time range is decided by RetrieveFiltersForParameter, not here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        [Alias("FilterBy_DateTime_"+nameof(Created))]
        public string[] Created;

        /// <summary>
        /// Each bound SortBy_ switch adds one Order. The ascending and descending switches for a
        /// property are separate, so binding both still yields two orders and triggers the
        /// exception near the end of InternalProcess.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        [Alias("FilterBy_DateTime_"+nameof(Updated))]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_"+nameof(Version), "FilterBy_Int32_" + nameof(Version)+"_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// SystemUserId and OrganizationId have no SortBy_ switches, so they can only filter and
        /// never name an Order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        [Alias("FilterBy_Guid_"+nameof(SystemUserId), "FilterBy_Guid_" + nameof(SystemUserId)+"_IN")]
        public object[] SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        [Alias("FilterBy_Guid_"+nameof(OrganizationId), "FilterBy_Guid_" + nameof(OrganizationId)+"_IN")]
        public object[] OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Name of the module.")]
        [Alias("FilterBy_String_"+nameof(ModuleName), "FilterBy_String_" + nameof(ModuleName)+"_IN")]
        public object[] ModuleName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleName.")]
        public SwitchParameter SortBy_ModuleName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleName.")]
        public SwitchParameter SortBy_ModuleName_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Version of the module.")]
        [Alias("FilterBy_String_"+nameof(ModuleVersion), "FilterBy_String_" + nameof(ModuleVersion)+"_IN")]
        public object[] ModuleVersion;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleVersion.")]
        public SwitchParameter SortBy_ModuleVersion_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ModuleVersion.")]
        public SwitchParameter SortBy_ModuleVersion_Descending;

        [Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.")]
        [Alias("FilterBy_Guid_"+nameof(EndUserId), "FilterBy_Guid_" + nameof(EndUserId)+"_IN")]
        public object[] EndUserId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.")]
        [Alias("FilterBy_Guid_"+nameof(DeviceId), "FilterBy_Guid_" + nameof(DeviceId)+"_IN")]
        public object[] DeviceId;

        /// <summary>
        /// State has one alias, FilterBy_State, with no type segment. Its strings go out with the
        /// EnumSimple kind and the ModuleState type name given in InternalProcess.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by State.")]
        [Alias("FilterBy_State")]
        public string[] State;

        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.")]
        [Alias("FilterBy_String_"+nameof(StatusMessage), "FilterBy_String_" + nameof(StatusMessage)+"_IN")]
        public object[] StatusMessage;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.")]
        public SwitchParameter SortBy_StatusMessage_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StatusMessage.")]
        public SwitchParameter SortBy_StatusMessage_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Installation date of the module.")]
        [Alias("FilterBy_DateTime_"+nameof(InstallationDate))]
        public string[] InstallationDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by InstallationDate.")]
        public SwitchParameter SortBy_InstallationDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by InstallationDate.")]
        public SwitchParameter SortBy_InstallationDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.")]
        [Alias("FilterBy_DateTime_"+nameof(LastUpdatedDate))]
        public string[] LastUpdatedDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastUpdatedDate.")]
        public SwitchParameter SortBy_LastUpdatedDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastUpdatedDate.")]
        public SwitchParameter SortBy_LastUpdatedDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.")]
        [Alias("FilterBy_DateTime_"+nameof(UninstallationDate))]
        public string[] UninstallationDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UninstallationDate.")]
        public SwitchParameter SortBy_UninstallationDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UninstallationDate.")]
        public SwitchParameter SortBy_UninstallationDate_Descending;

        /// <summary>
        /// Like IsDeleted, this is a single string passed with the BooleanSimple kind and the
        /// Boolean type name, and it has no matching sort switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.")]
        [Alias("FilterBy_Boolean_"+nameof(LicenseConsumed))]
        public string LicenseConsumed;

        [Parameter(Mandatory = false, HelpMessage = "Scheduled start date.")]
        [Alias("FilterBy_DateTime_"+nameof(ScheduledStartDate))]
        public string[] ScheduledStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ScheduledStartDate.")]
        public SwitchParameter SortBy_ScheduledStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ScheduledStartDate.")]
        public SwitchParameter SortBy_ScheduledStartDate_Descending;

        /// <summary>
        /// DesiredState and LatestOutcome are string arrays filtered with the EnumSimple kind, like
        /// State. Each names its own enum type in InternalProcess: ModuleDesiredState and
        /// ModuleOutcome respectively.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by DesiredState.")]
        [Alias("FilterBy_DesiredState")]
        public string[] DesiredState;

        [Parameter(Mandatory = false, HelpMessage = "Filter by LatestOutcome.")]
        [Alias("FilterBy_LatestOutcome")]
        public string[] LatestOutcome;

        #endregion

        /// <summary>
        /// Each key is a pair of entity names and each value a pair of property names; for example,
        /// (CustomerDevice, CustomerDeviceUserModule) maps to (Id, DeviceId). Tuple compares by
        /// value, so a freshly built Tuple finds its entry. Because a collection initializer calls
        /// Add, a duplicate key would throw when the cmdlet object is constructed.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
            {
                new Tuple<string, string>( "Customer", "ProjectStats"),
                new Tuple<string, string>("OrganizationId", "OrganizationId")
            },
            {
                new Tuple<string, string>( "Customer", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "CustomerDevice", "CustomerDeviceUser"),
                new Tuple<string, string>("Id", "DeviceId")
            },
            {
                new Tuple<string, string>( "CustomerDevice", "CustomerDeviceUserModule"),
                new Tuple<string, string>("Id", "DeviceId")
            },
            {
                new Tuple<string, string>( "CustomerDevice", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "CustomerDeviceUser"),
                new Tuple<string, string>("Id", "EndUserId")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "CustomerDeviceUserModule"),
                new Tuple<string, string>("Id", "EndUserId")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "Customer"),
                new Tuple<string, string>("OrganizationId", "OrganizationId")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "ActiveSubscription"),
                new Tuple<string, string>("ActiveSubscriptionId", "Id")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "CustomerEndUser", "Subscription"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "CustomerGroup", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "CustomerResource", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "Endpoint", "ExtendedProperty"),
                new Tuple<string, string>("Id", "ReferenceEntityId")
            },
            {
                new Tuple<string, string>( "OfferingInstance", "AssignedToUser"),
                new Tuple<string, string>("AssignedToUserId", "Id")
            },
            {
                new Tuple<string, string>( "OfferingInstance", "OfferingMetadata"),
                new Tuple<string, string>("OfferingMetadataId", "Id")
            },
            {
                new Tuple<string, string>( "OfferingInstance", "Customer"),
                new Tuple<string, string>("OrganizationId", "OrganizationId")
            },
            {
                new Tuple<string, string>( "OrganizationMember", "SystemUser"),
                new Tuple<string, string>("SystemUserId", "Id")
            },
            {
                new Tuple<string, string>( "OrganizationMember", "Workgroup"),
                new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId")
            },
            {
                new Tuple<string, string>( "TeamMembership", "SystemUser"),
                new Tuple<string, string>("SystemUserId", "Id")
            },
            {
                new Tuple<string, string>( "Workgroup", "Customer"),
                new Tuple<string, string>("Id", "WorkgroupId")
            },
        };

        /// <summary>
        /// A pair's second name that appears here is replaced by the mapped entity name, and the
        /// original is kept as the join's alias. For example, ActiveSubscription becomes entity
        /// Subscription with alias ActiveSubscription.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Collects filters and orders from the bound parameters and rejects more than one sort. It
        /// then assembles the request with joins and paging and leaves retrieval and output to
        /// RetrieveEntities, since nothing is written to the pipeline here.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter in this list ends up in the request's top-level Condition, so the
            // sequence of checks below is also the sequence of filters sent.
            List<Filter> filters = new List<Filter>();
            // The count check after the parameter blocks lets at most one entry reach the request.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();
            // Keyed by a pair whose second item is the other entity's name or alias. Each list
            // becomes the Condition of one Join in the loop after the request is built.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilterDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            // ContainsKey is true only for parameters the caller supplied, by name or by one of
            // its aliases, because BoundParameters keys use the parameter name. A field that
            // merely holds a value is not enough to add a filter.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Id)))
            {
                // PowerShell can pass values wrapped in PSObject. Replacing each wrapper with its
                // BaseObject hands the raw values to the filter builder, while other items pass
                // through as they are, and the field is overwritten with the resulting array.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(Id), "Guid", "Id", Id));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(IsDeleted)))
            {
                // IsDeleted is a single string, not an object array, so it goes to the filter
                // builder without the unwrapping step.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanSimple, nameof(IsDeleted), "Boolean", "IsDeleted", IsDeleted));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Created)))
            {
                // TimeSimpleRange is the kind used for every DateTime parameter in this method:
                // Created, Updated, InstallationDate, LastUpdatedDate, UninstallationDate and
                // ScheduledStartDate.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(Created), "DateTime", "Created", Created));
            }
            // A SwitchParameter counts as bound even when written as
            // -SortBy_Created_Ascending:$false, so that form still adds an ascending order on
            // Created.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Created_Ascending)))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Created_Descending)))
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Updated)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(Updated), "DateTime", "Updated", Updated));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Updated_Ascending)))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Updated_Descending)))
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }
            // Version gets the same unwrapping as Id, and its values go out with the Int32 type
            // name, the only numeric filter in this method.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(Version)))
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(Version), "Int32", "Version", Version));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Version_Ascending)))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_Version_Descending)))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SystemUserId)))
            {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(SystemUserId), "Guid", "SystemUserId", SystemUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(OrganizationId)))
            {
                OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(OrganizationId), "Guid", "OrganizationId", OrganizationId));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ModuleName)))
            {
                ModuleName = ModuleName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ModuleName and ModuleVersion use the Simple kind, as the Guid and Int32
                // parameters do, and differ from them only in the String type name.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(ModuleName), "String", "ModuleName", ModuleName));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ModuleName_Ascending)))
            {
                orders.Add(new Order { PropertyName = "ModuleName", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ModuleName_Descending)))
            {
                orders.Add(new Order { PropertyName = "ModuleName", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ModuleVersion)))
            {
                ModuleVersion = ModuleVersion.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(ModuleVersion), "String", "ModuleVersion", ModuleVersion));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ModuleVersion_Ascending)))
            {
                orders.Add(new Order { PropertyName = "ModuleVersion", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ModuleVersion_Descending)))
            {
                orders.Add(new Order { PropertyName = "ModuleVersion", IsAscending = false });
            }
            // EndUserId and DeviceId are the property names that entityToOtherEntityKeyDictionary
            // lists opposite Id for CustomerEndUser and CustomerDevice when paired with
            // CustomerDeviceUserModule.
            if (MyInvocation.BoundParameters.ContainsKey(nameof(EndUserId)))
            {
                EndUserId = EndUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(EndUserId), "Guid", "EndUserId", EndUserId));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(DeviceId)))
            {
                DeviceId = DeviceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(DeviceId), "Guid", "DeviceId", DeviceId));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(State)))
            {
                // The type is given as an assembly-qualified name string for the ModuleState enum
                // in the ManagementProxy assembly, passed alongside the State strings.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumSimple, nameof(State), "ManagementProxy.ManagementService.ModuleState, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "State", State));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(StatusMessage)))
            {
                StatusMessage = StatusMessage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Simple, nameof(StatusMessage), "String", "StatusMessage", StatusMessage));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_StatusMessage_Ascending)))
            {
                orders.Add(new Order { PropertyName = "StatusMessage", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_StatusMessage_Descending)))
            {
                orders.Add(new Order { PropertyName = "StatusMessage", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(InstallationDate)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(InstallationDate), "DateTime", "InstallationDate", InstallationDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_InstallationDate_Ascending)))
            {
                orders.Add(new Order { PropertyName = "InstallationDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_InstallationDate_Descending)))
            {
                orders.Add(new Order { PropertyName = "InstallationDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(LastUpdatedDate)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(LastUpdatedDate), "DateTime", "LastUpdatedDate", LastUpdatedDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_LastUpdatedDate_Ascending)))
            {
                orders.Add(new Order { PropertyName = "LastUpdatedDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_LastUpdatedDate_Descending)))
            {
                orders.Add(new Order { PropertyName = "LastUpdatedDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(UninstallationDate)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(UninstallationDate), "DateTime", "UninstallationDate", UninstallationDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_UninstallationDate_Ascending)))
            {
                orders.Add(new Order { PropertyName = "UninstallationDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_UninstallationDate_Descending)))
            {
                orders.Add(new Order { PropertyName = "UninstallationDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(LicenseConsumed)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanSimple, nameof(LicenseConsumed), "Boolean", "LicenseConsumed", LicenseConsumed));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ScheduledStartDate)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.TimeSimpleRange, nameof(ScheduledStartDate), "DateTime", "ScheduledStartDate", ScheduledStartDate));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ScheduledStartDate_Ascending)))
            {
                orders.Add(new Order { PropertyName = "ScheduledStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(SortBy_ScheduledStartDate_Descending)))
            {
                orders.Add(new Order { PropertyName = "ScheduledStartDate", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(DesiredState)))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumSimple, nameof(DesiredState), "ManagementProxy.ManagementService.ModuleDesiredState, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DesiredState", DesiredState));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(LatestOutcome)))
            {
                // As with State and DesiredState, the enum is named by an assembly-qualified
                // string, here ModuleOutcome.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.EnumSimple, nameof(LatestOutcome), "ManagementProxy.ManagementService.ModuleOutcome, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LatestOutcome", LatestOutcome));
            }
            // Sorting is limited to one property per request. For example, binding
            // SortBy_Created_Ascending and SortBy_Version_Descending makes orders.Count 2, so this
            // throws before any request is built and nothing is retrieved. Zero orders pass.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName becomes "CustomerDeviceUserModule" from typeof(...).Name. PageOffset and
            // PageSize become Offset and Count, and Joins and Orders are assigned after the join
            // loop.
            RetrieveRequest request = new RetrieveRequest
            {
                Ticket = Ticket,
                EntityName = typeof(CustomerDeviceUserModule).Name,
                Offset = PageOffset,
                Count = PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };
            // Each dictionary entry turns into one Join whose Condition holds that entry's
            // filters. The entity name or alias comes from the key's second item.
            foreach(KeyValuePair<Tuple<string, string>, List<Filter>> kvp in joinFilterDictionary)
            {
                Tuple<string, string> tuple = kvp.Key;
                // otherEntityAlias starts as null and is set only when the name is a known alias.
                // otherEntityName is assigned either by TryGetValue or by the else branch.
                string otherEntityName, otherEntityAlias = null;
                // For a second item of AssignedToUser, the lookup yields SystemUser as the entity
                // name and AssignedToUser as the alias. For CustomerDevice the lookup fails, and
                // the else branch uses CustomerDevice as the name with no alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(tuple.Item2, out otherEntityName))
                {
                    otherEntityAlias = tuple.Item2;
                }
                else
                {
                    otherEntityName = tuple.Item2;
                }
                // Every join uses JoinType.Default, and the filters of one dictionary entry form
                // that join's whole Condition.
                joins.Add(
                    new Join
                    {
                        Type = JoinType.Default,
                        OtherEntityName = otherEntityName,
                        OtherEntityAlias = otherEntityAlias,
                        Condition = new Condition
                        {
                            Filters = kvp.Value.ToArray()
                        }
                    }
                );
            }
            // ToArray never returns null, so Joins and Orders are set even when empty, with Orders
            // holding zero or one entry.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            if (request.Joins.HasData())
            {
                // If there are joins, we need to ensure distinct results since this is somewhat equivalent to doing a SQL LEFT JOIN
                request.ApplyDistinct = true;
            }
            // The lambda is the converter given to RetrieveEntities, building a
            // CustomerDeviceUserModuleDTO from a CustomerDeviceUserModule. The same PageSize that
            // set request.Count is passed again, along with RetrieveAll and
            // ShouldUnmaskProperties.
            RetrieveEntities<CustomerDeviceUserModule, WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO>(request, entity => new WelsaDex.PowerShell.DTOs.BT.CustomerDeviceUserModuleDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
