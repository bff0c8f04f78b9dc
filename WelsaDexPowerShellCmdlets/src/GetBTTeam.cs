/*
 * Builds one retrieve request for Team entities from the bound cmdlet parameters and hands it to
 * the base class's RetrieveEntities, which turns each result into a TeamDTO. InternalProcess
 * checks the parameters in a fixed order. Each bound filter parameter adds its filters through
 * RetrieveFiltersForParameter, and each bound SortBy_ switch adds one Order. Once everything is
 * gathered, it rejects more than one order. It then fills the request with the ticket, paging
 * values, a single condition holding every filter, any joins and the order. The two dictionaries
 * map join aliases to entity names and entity pairs to their key property pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents an MSPC team.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_Team")]
    [Description("Represents an MSPC team.")]
    public class GetBTTeam : BTBaseCmdLet
    {
        /// <summary>
        /// PageSize is used twice: as the request's Count and as an argument to RetrieveEntities
        /// next to RetrieveAll. The default asks for 100 entities per request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Copied into the request's Offset, so the default of 0 starts at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// This class only passes the switch to RetrieveEntities together with PageSize; it does
        /// not read it anywhere else.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed as the last argument to RetrieveEntities; it plays no part in filtering or
        /// sorting.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties = false;

        /// <summary>
        /// Typed as object[] so the caller can give one value or several. The aliases let the same
        /// values bind under the FilterBy_ names, and InternalProcess unwraps the elements from
        /// PSObject before building the filter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        public System.Object[] Id;

        /// <summary>
        /// A string, not a bool. InternalProcess wraps it in a one-element array and sends it as a
        /// Normal filter of type Boolean.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Boolean_IsDeleted" })]
        public System.String IsDeleted;

        /// <summary>
        /// A string array given to the RangeDateTime filter kind, so one parameter can carry more
        /// than one date value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_Created" })]
        public System.String[] Created;

        /// <summary>
        /// A SortBy_ switch adds its Order only when it is bound. Binding any two of them, even
        /// ascending and descending for the same property, makes InternalProcess throw before any
        /// request is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        [Alias(new string[] { "FilterBy_DateTime_Updated" })]
        public System.String[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Int32 values that are unwrapped and filtered as an Array kind, in the same way as Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Int32_Version", "FilterBy_Int32_Version_IN" })]
        public System.Object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Guid values that become an Array filter on CreatedBySystemUserId after PSObject
        /// unwrapping.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the system user who created this team.\n            On create,  will automatically set the system user ID from the ticket.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_CreatedBySystemUserId", "FilterBy_Guid_CreatedBySystemUserId_IN" })]
        public System.Object[] CreatedBySystemUserId;

        /// <summary>
        /// Guid values that become an Array filter on WorkgroupOrganizationId after PSObject
        /// unwrapping.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup of this team.", DontShow = false)]
        [Alias(new string[] { "FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN" })]
        public System.Object[] WorkgroupOrganizationId;

        /// <summary>
        /// String values that become an Array filter on Name; SortBy_Name_Ascending and
        /// SortBy_Name_Descending order on the same property.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The team name.", DontShow = false)]
        [Alias(new string[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        public System.Object[] Name;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Strings used with the Enum filter kind; unlike the other array parameters, they are not
        /// unwrapped from PSObject.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Filter by AssignmentType.", DontShow = false)]
        [Alias(new string[] { "FilterBy_AssignmentType" })]
        public System.String[] AssignmentType;

        #region Process Record
        // The following Entity Aliases are possible: 
        // ActiveSubscription
        // AssignedToUser
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>() {
            {"ActiveSubscription", "Subscription"},
            {"AssignedToUser", "SystemUser"}
        };

        // The following Entity Properties can be used by the -Join parameter: 
        // Customer->ProjectStats.OrganizationId
        // Customer->ExtendedProperty.Id-ReferenceEntityId
        // CustomerDevice->CustomerDeviceUser.Id-DeviceId
        // CustomerDevice->CustomerDeviceUserModule.Id-DeviceId
        // CustomerDevice->ExtendedProperty.Id-ReferenceEntityId
        // CustomerEndUser->CustomerDeviceUser.Id-EndUserId
        // CustomerEndUser->CustomerDeviceUserModule.Id-EndUserId
        // CustomerEndUser->Customer.OrganizationId
        // CustomerEndUser->ActiveSubscription.ActiveSubscriptionId-Id
        // CustomerEndUser->ExtendedProperty.Id-ReferenceEntityId
        // CustomerEndUser->Subscription.Id-ReferenceEntityId
        // CustomerGroup->ExtendedProperty.Id-ReferenceEntityId
        // CustomerResource->ExtendedProperty.Id-ReferenceEntityId
        // Endpoint->ExtendedProperty.Id-ReferenceEntityId
        // OfferingInstance->AssignedToUser.AssignedToUserId-Id
        // OfferingInstance->OfferingMetadata.OfferingMetadataId-Id
        // OfferingInstance->Customer.OrganizationId
        // OrganizationMember->SystemUser.SystemUserId-Id
        // OrganizationMember->Workgroup.OrganizationId-WorkgroupOrganizationId
        // TeamMembership->SystemUser.SystemUserId-Id
        // Workgroup->Customer.Id-WorkgroupId
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
        {
            {Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
            {Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
            {Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
            {Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
            {Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
            {Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
            {Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
            {Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
            {Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
            {Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            {Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
            {Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
            {Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")},
        };

        /// <summary>
        /// Turns the bound parameters into filters and orders, checks that at most one order
        /// exists, and builds the RetrieveRequest. Parameters count only when they appear in
        /// BoundParameters, so a field left at its default adds nothing. For example, -Name a,b
        /// -SortBy_Created_Descending gives one Name filter set and one descending Created order.
        /// </summary>
        protected override void InternalProcess()
        {

            // Instantiate all filters, path or relation filters
            List<Filter> filters = new List<Filter>();

            // Instantiate all orders, path or relation orders
            List<Order> orders = new List<Order>();

            // Instantiate all joins, key is the entity to join with and value the filters
            List<Join> joins = new List<Join> { };
            // Each key pairs an entity with a second item that is either a join alias or an entity
            // name. The values are the filters for that join. The join loop below turns every
            // entry into one inner join.
            Dictionary<Tuple<string, string>, List<Filter>> joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();


            // Add filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("Id"))
            {
                // Values that arrive from the pipeline or from an expression can be wrapped in
                // PSObject. Replacing each element with its BaseObject means the filter builder
                // receives the raw Guid, string or number.
                Id = Id.Select(obj => ((obj is PSObject) ? ((PSObject)obj).BaseObject : obj)).ToArray();
                // The arguments are, in order: the filter kind, the parameter name, the value type
                // name, the entity property and the values. Filters from several values all go
                // into the same list.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Id", "Guid", "Id", Id));
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single value, so it is put in an array to match the filter
                // builder's values argument.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Normal, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("Created"))
            {
                // Unlike the Array parameters, Created is passed without PSObject unwrapping,
                // because it is already a string array.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeDateTime, "Created", "DateTime", "Created", Created));
            }
            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Created_Ascending"))
            {
                // Ascending order on Created. The check below allows at most one order per
                // request.
                orders.Add(new Order()
                {
                    PropertyName = "Created",
                    IsAscending = true
                });
            }

            // The descending switch is checked separately. Binding it together with the ascending
            // one puts two orders in the list, and the validation then throws.
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Created",
                    IsAscending = false
                });
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("Updated"))
            {
                // Handled the same way as Created: a RangeDateTime filter over the given strings.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.RangeDateTime, "Updated", "DateTime", "Updated", Updated));
            }
            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Updated_Ascending"))
            {
                // Adds an ascending order on the Updated property.
                orders.Add(new Order()
                {
                    PropertyName = "Updated",
                    IsAscending = true
                });
            }

            // Adds a descending order on Updated; it counts toward the one-order limit.
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Updated",
                    IsAscending = false
                });
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("Version"))
            {
                // Unwraps Version elements from PSObject so the Int32 filter receives plain
                // values.
                Version = Version.Select(obj => ((obj is PSObject) ? ((PSObject)obj).BaseObject : obj)).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Version", "Int32", "Version", Version));
            }
            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Version_Ascending"))
            {
                // Adds an ascending order on the Version property.
                orders.Add(new Order()
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }

            // Adds a descending order on Version.
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order()
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("CreatedBySystemUserId"))
            {
                // Unwraps CreatedBySystemUserId elements so the Guid filter receives plain values.
                CreatedBySystemUserId = CreatedBySystemUserId.Select(obj => ((obj is PSObject) ? ((PSObject)obj).BaseObject : obj)).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "CreatedBySystemUserId", "Guid", "CreatedBySystemUserId", CreatedBySystemUserId));
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("WorkgroupOrganizationId"))
            {
                // Unwraps WorkgroupOrganizationId elements before the Guid Array filter is built.
                WorkgroupOrganizationId = WorkgroupOrganizationId.Select(obj => ((obj is PSObject) ? ((PSObject)obj).BaseObject : obj)).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", WorkgroupOrganizationId));
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("Name"))
            {
                // Unwraps Name elements before the String Array filter is built.
                Name = Name.Select(obj => ((obj is PSObject) ? ((PSObject)obj).BaseObject : obj)).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Name", "String", "Name", Name));
            }
            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Name_Ascending"))
            {
                // Adds an ascending order on the Name property.
                orders.Add(new Order()
                {
                    PropertyName = "Name",
                    IsAscending = true
                });
            }

            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("SortBy_Name_Descending"))
            {
                // Adds a descending order on Name.
                orders.Add(new Order()
                {
                    PropertyName = "Name",
                    IsAscending = false
                });
            }

            // Instantiate filter for  parameter
            if (((System.Collections.Generic.Dictionary<string, System.Object>)base.MyInvocation.BoundParameters).ContainsKey("AssignmentType"))
            {
                // Here the type argument is the assembly-qualified name of the AssignmentType
                // enum, where the other calls pass a short name such as Guid.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "AssignmentType", "ManagementProxy.ManagementService.AssignmentType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AssignmentType", AssignmentType));
            }

            // Add validations
            if (orders.Count > 1)
            {
                // This runs after every parameter has been read, so a conflict is reported even
                // when the filters are valid. Two bound SortBy_ switches give a count of 2 and end
                // the call with this exception.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Build request
            RetrieveRequest request = new RetrieveRequest();
            // Ticket comes from the base cmdlet; every request in this class carries it.
            request.Ticket = Ticket;
            // Uses the Team proxy type's own name as the entity name, so the name stays tied to
            // the type that RetrieveEntities is given below.
            request.EntityName = typeof(Team).Name;
            request.Offset = PageOffset;
            // The first request asks for at most PageSize entities, starting at PageOffset.
            request.Count = PageSize;
            Condition condition = new Condition();
            // All filters sit in one flat condition that is marked as not an OR condition;
            // parameters do not form nested groups.
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;

            // Add joins
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinFilter in joinFilters)
            {
                // Need to set the key of joinConditions (entity name, entity alias) to corresponding otherEntityName (entity name) and otherEntityAlias (entity alias)
                Tuple<string, string> entity = joinFilter.Key;
                // nextEntityName is always set by one of the two branches, while nextEntityAlias
                // stays null unless the key is a known alias.
                string nextEntityName;
                string nextEntityAlias = null;

                // A known alias resolves to its real entity and keeps the alias. For example,
                // "AssignedToUser" gives name SystemUser and alias AssignedToUser, while
                // "Customer" gives name Customer and alias null.
                if (entityAliasToEntityNameDictionary.TryGetValue(entity.Item2, out nextEntityName))
                {
                    nextEntityAlias = entity.Item2;
                }
                else
                {
                    nextEntityName = entity.Item2;
                }

                // Every join is an inner join, and its condition holds only the filters stored for
                // that key.
                joins.Add(new Join() { Type = JoinType.InnerJoin, OtherEntityName = nextEntityName, OtherEntityAlias = nextEntityAlias, Condition = new Condition() { Filters = joinFilter.Value.ToArray() } });
            }
            request.Joins = joins.ToArray();
            // Set after the validation, so the array has zero or one order.
            request.Orders = orders.ToArray();
            // Whenever any join is present, the request is marked to apply distinct.
            if(request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // Retrieve the entities and write them out
            RetrieveEntities<Team, TeamDTO>(request, entity => new TeamDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
        #endregion
    }
}
