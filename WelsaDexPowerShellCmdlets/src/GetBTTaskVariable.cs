/*
 * Implements the Get-BT_TaskVariable PowerShell cmdlet, which reads TaskVariable entities from the
 * management service. InternalProcess turns each parameter the caller supplied into a filter or a
 * sort order, and it rejects a run that asks for more than one sort order. The filters go into a
 * single AND condition of a RetrieveRequest, together with the paging values. Related entities can
 * be inner-joined from a map of per-entity filter lists, and the alias dictionary turns alias
 * names into real entity names. Distinct results are requested whenever a join exists, and the
 * finished request goes to the inherited RetrieveEntities along with a converter from TaskVariable
 * to TaskVariableDTO.
 */
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// All the work happens in the InternalProcess override, which uses members inherited from
	/// BTBaseCmdLet: Ticket, RetrieveFiltersForParameter and RetrieveEntities.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_TaskVariable")]
	[Description("Describes an instance of a variable used for an .")]
    public class GetBTTaskVariable : BTBaseCmdLet
    {
        /// <summary>
        /// Sent as the request's Count and passed again to RetrieveEntities. It stays 100 when the
        /// caller omits it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Becomes the request's Offset and defaults to 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// This switch is only forwarded to RetrieveEntities. It does not change the Offset or
        /// Count set on the request here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded unchanged as the last argument of RetrieveEntities. Nothing else in this
        /// cmdlet reads it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        #region Properties

        /// <summary>
        /// Typed object[] so that several IDs can be given at once. InternalProcess strips any
        /// PSObject wrappers from the values and then sends all of them in one
        /// RetrieveFiltersForParameter call with the Guid type name.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Held as a string rather than a bool. InternalProcess wraps it in a one-element array and
        /// requests a Boolean filter, so turning the text into a truth value is left to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public String IsDeleted;

        /// <summary>
        /// These strings are handed on with the DateTime value type. How several entries combine
        /// into filters is decided by RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public String[] Created;

        /// <summary>
        /// Each SortBy_ switch that is present adds one Order in InternalProcess. A run with more
        /// than one such switch fails before any request is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public String[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Version values are unwrapped from PSObject like the Guid filters, but they are sent with
        /// the Int32 type name.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The ID of system user this task was created by.", DontShow = false)]
        public object[] SystemUserId;

        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task is for.", DontShow = false)]
        public object[] OrganizationId;

        /// <summary>
        /// Name values are sent with the String type name through the same AlphaNumeric path as the
        /// ID filters.
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The name of this variable.", DontShow = false)]
        public object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        [Alias("FilterBy_Guid_OfferingInstanceId", "FilterBy_Guid_OfferingInstanceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The ID of the  to which this variable belongs.", DontShow = false)]
        public object[] OfferingInstanceId;

        [Alias("FilterBy_Guid_SourceTaskInstanceId", "FilterBy_Guid_SourceTaskInstanceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The ID of the  that produced the data to which this variable refers.", DontShow = false)]
        public object[] SourceTaskInstanceId;

        [Alias("FilterBy_String_SourceDataName", "FilterBy_String_SourceDataName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The name given to the piece of data to which this variable refers at its source.", DontShow = false)]
        public object[] SourceDataName;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SourceDataName.", DontShow = false)]
        public SwitchParameter SortBy_SourceDataName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SourceDataName.", DontShow = false)]
        public SwitchParameter SortBy_SourceDataName_Descending;

        [Alias("FilterBy_String_SourceDataId", "FilterBy_String_SourceDataId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The id of the data referred to by this .", DontShow = false)]
        public object[] SourceDataId;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SourceDataId.", DontShow = false)]
        public SwitchParameter SortBy_SourceDataId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by SourceDataId.", DontShow = false)]
        public SwitchParameter SortBy_SourceDataId_Descending;

        /// <summary>
        /// Enum-valued filters take plain strings. InternalProcess sends them with an
        /// assembly-qualified enum type name in place of a short type name such as Guid.
        /// </summary>
        [Alias("FilterBy_Class")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Class.", DontShow = false)]
        public String[] Class;

        [Alias("FilterBy_BusinessType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by BusinessType.", DontShow = false)]
        public String[] BusinessType;

        [Alias("FilterBy_VariableType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by VariableType.", DontShow = false)]
        public String[] VariableType;

        [Alias("FilterBy_Cardinality")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Cardinality.", DontShow = false)]
        public String[] Cardinality;

        /// <summary>
        /// Handled the same way as IsDeleted: it is wrapped in a one-element array and filtered as
        /// Boolean.
        /// </summary>
        [Alias("FilterBy_Boolean_IsRequired")]
        [Parameter(Mandatory = false, HelpMessage = "True if there should be at least one  or  for the .", DontShow = false)]
        public String IsRequired;
        #endregion

        /// <summary>
        /// Each key pairs an entity name with a related entity name or alias, and each value names
        /// the linking property on each side. For example, (CustomerDevice, CustomerDeviceUser)
        /// maps to (Id, DeviceId). Two of the second names, ActiveSubscription and AssignedToUser,
        /// are aliases that entityAliasToEntityNameDictionary resolves to real entity names.
        /// </summary>
        Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
        /// Used by the join loop in InternalProcess. A name found here is sent as the join alias,
        /// and the mapped value is sent as the entity name. A name not found here is sent as the
        /// entity name with no alias.
        /// </summary>
        Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
        {         
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Builds the request in a fixed order: first filters and orders from the bound parameters,
        /// then the single-order check, then the request with paging, then joins, orders and the
        /// distinct flag. Only after all of that is RetrieveEntities called.
        /// </summary>
        protected override void InternalProcess()
        {
            // Every filter added here ends up in one condition whose IsOrCondition is false, so
            // all the filters must hold together.
            List<Filter> filters = new List<Filter>();
            // After the parameter block this list may hold at most one entry, because the check
            // below throws otherwise.
            List<Order> orders = new List<Order>();
            List<Join> joins = new List<Join>();

            // The key's second item names the related entity or alias to join. The value holds the
            // filters that become that join's condition, and each key produces one inner join.
            Dictionary<Tuple<string, string>, List<Filter>> otherFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

            #region Handle Cmdlet parameters and table aliases

            // BoundParameters holds only the parameters the caller actually supplied. An omitted
            // filter therefore adds nothing, and a field's default value never becomes a filter.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values that come from the pipeline or from expressions can arrive wrapped in
                // PSObject. BaseObject replaces each wrapper with the raw value, while unwrapped
                // values pass through unchanged, so the filter builder receives plain GUIDs or
                // strings.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the value kind, the parameter name, the property's type name,
                // the entity property name and the values. The same pattern repeats for every
                // filter below.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted") == true)
            {
                // A single string becomes a one-element array, because RetrieveFiltersForParameter
                // takes an array of values.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created") == true)
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", this.Created));
            }

            // ContainsKey ignores the switch's value, so -SortBy_Created_Ascending:$false still
            // adds an ascending order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = true });
            }

            // Supplying both Created switches yields two orders, and that trips the single-order
            // check after this block.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "Created", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated") == true)
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", this.Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }

            // Version gets the same PSObject unwrapping as the Guid parameters before its Int32
            // filter is built.
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                this.Name = this.Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "Name", "String", "Name", this.Name));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "Name", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId"))
            {
                this.OfferingInstanceId = this.OfferingInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "OfferingInstanceId", "Guid", "OfferingInstanceId", this.OfferingInstanceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SourceTaskInstanceId"))
            {
                this.SourceTaskInstanceId = this.SourceTaskInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "SourceTaskInstanceId", "Guid", "SourceTaskInstanceId", this.SourceTaskInstanceId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SourceDataName"))
            {
                this.SourceDataName = this.SourceDataName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "SourceDataName", "String", "SourceDataName", this.SourceDataName));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SourceDataName_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "SourceDataName", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SourceDataName_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "SourceDataName", IsAscending = false });
            }

            // SourceDataId is filtered as a String rather than a Guid, although its values go
            // through the same unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("SourceDataId"))
            {
                this.SourceDataId = this.SourceDataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AlphaNumeric, "SourceDataId", "String", "SourceDataId", this.SourceDataId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SourceDataId_Ascending") == true)
            {
                orders.Add(new Order { PropertyName = "SourceDataId", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SourceDataId_Descending") == true)
            {
                orders.Add(new Order { PropertyName = "SourceDataId", IsAscending = false });
            }

            // The four enum filters skip the PSObject unwrapping because their fields are String[]
            // rather than object[].
            if (this.MyInvocation.BoundParameters.ContainsKey("Class"))
            {
                // The type argument here is the assembly-qualified name of the PropertyClass enum,
                // while earlier filters use short names such as Guid or String.
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Class", "ManagementProxy.ManagementService.PropertyClass, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Class", this.Class));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("BusinessType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "BusinessType", "ManagementProxy.ManagementService.PropertyBusinessType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessType", this.BusinessType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("VariableType"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "VariableType", "ManagementProxy.ManagementService.TaskVariableType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "VariableType", this.VariableType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Cardinality"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Cardinality", "ManagementProxy.ManagementService.Cardinality, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Cardinality", this.Cardinality));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsRequired") == true)
            {
                filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsRequired", "Boolean", "IsRequired", new object[] { this.IsRequired }));
            }

            #endregion

            // For example, -SortBy_Name_Ascending together with -SortBy_Version_Descending gives
            // orders.Count of 2. The cmdlet then throws here, and no request is sent.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Ticket comes from the base cmdlet. The entity name is taken from the TaskVariable
            // type, so it follows any rename of that type.
            RetrieveRequest request = new RetrieveRequest()
            {
                Ticket = this.Ticket,
                EntityName = typeof(TaskVariable).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition()
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray(),
                },
            };

            // Each entry in otherFilters becomes one inner join on the request, in the
            // dictionary's enumeration order.
            foreach (var keyValuePair in otherFilters)
            {
                var key = keyValuePair.Key;
                var otherEntityNameOrEntityAlias = key.Item2;

                string entityAlias = null;
                string entityName;

                // Worked example: the key AssignedToUser is found here, so entityName becomes
                // SystemUser and the alias becomes AssignedToUser. A name such as Customer is not
                // found, so entityName is Customer and the alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(otherEntityNameOrEntityAlias, out entityName) == true)
                {
                    entityAlias = otherEntityNameOrEntityAlias;
                }
                else
                {
                    entityName = otherEntityNameOrEntityAlias;
                }

                // The join condition leaves IsOrCondition unset, and it carries exactly the
                // filters collected for this entity or alias.
                joins.Add(new Join()
                {
                    Type = JoinType.InnerJoin,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition()
                    {
                        Filters = keyValuePair.Value.ToArray(),
                    },
                });
            }

            // Joins and Orders are set only after the request is created, because the join list is
            // built from otherFilters in the loop above.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // An inner join can return the same TaskVariable once for each matching related row,
            // so distinct results are requested whenever at least one join is present.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // RetrieveEntities receives the request, a converter that wraps each TaskVariable in a
            // TaskVariableDTO, the RetrieveAll switch, the page size and the unmask flag. Paging
            // past the first page and writing output are left to it.
            this.RetrieveEntities<TaskVariable, WelsaDex.PowerShell.DTOs.BT.TaskVariableDTO>(request, entity => new WelsaDex.PowerShell.DTOs.BT.TaskVariableDTO(entity), RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
