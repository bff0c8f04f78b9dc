/*
 * Implements the Get-BT_PropertyBag cmdlet, which builds a retrieve request for PropertyBag
 * entities from the parameters the caller actually bound and hands it to the RetrieveEntities
 * helper of BTBaseCmdLet. InternalProcess turns each bound filter parameter into Filter objects
 * via RetrieveFiltersForParameter and each bound sort switch into an Order, and it rejects more
 * than one Order. It then fills a RetrieveRequest with the ticket, the paging values and a non-OR
 * condition. It adds left joins from the entityToJoins map, resolving alias names through
 * entityAliasToEntityNameDictionary, and each returned entity is wrapped in a PropertyBagDTO.
 */
namespace WelsaDex.Powershell.Cmdlets {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.Security.Cryptography;

    using WelsaDex.PowerShell.DTOs;
    using WelsaDex.PowerShell.DTOs.BT;

    using ObteNix;

    using ManagementProxy.ManagementService;

    /// <summary>
    /// Exposed to PowerShell as Get-BT_PropertyBag; every parameter is optional, so a call with
    /// none of them requests the first page of PropertyBag entities with no filters and no
    /// ordering.
    /// </summary>
    [Cmdlet("Get", "BT_PropertyBag")]
    [System.ComponentModel.Description("Represents a bag of properties attached to an entity instance.")]
    public class GetBTPropertyBag : BTBaseCmdLet {
        #region parameters
        
        /// <summary>
        /// Sent as the request Count and also passed to RetrieveEntities; as a plain field with an
        /// initializer it stays 100 when the caller omits it.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.",
                DontShow = false
        )]
        public int PageSize = 100;


        /// <summary>
        /// Sent as the request Offset; it defaults to 0 when not given.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Page offset value.",
                DontShow = false
        )]
        public int PageOffset;


        /// <summary>
        /// Only forwarded to RetrieveEntities together with PageSize; InternalProcess itself does
        /// not loop over pages.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Retrieve all results.",
                DontShow = false
        )]
        public SwitchParameter RetrieveAll;


        /// <summary>
        /// A bool rather than a switch, so callers must write -ShouldUnmaskProperties $true; it is
        /// forwarded unchanged to RetrieveEntities.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Whether passwords are unmasked.",
                DontShow = false
        )]
        public bool ShouldUnmaskProperties;
    
        
        /// <summary>
        /// Takes one or more values; both aliases bind to this same parameter, and BoundParameters
        /// records it under the name Id whichever alias was typed, which is the key InternalProcess
        /// checks.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "ID.",
                DontShow = false
        )]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;
        
        /// <summary>
        /// Held as text and sent as a single-value Primitive filter of type Boolean; turning the
        /// text into a value is left to RetrieveFiltersForParameter.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Is deleted.",
                DontShow = false
        )]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;
        
        /// <summary>
        /// A string array handed over as a TimeRange filter of type DateTime; how its elements are
        /// read is decided by RetrieveFiltersForParameter.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Created.",
                DontShow = false
        )]
        [Alias("FilterBy_DateTime_Created")]
        public string[] Created;

        /// <summary>
        /// Each SortBy_ switch adds one Order; InternalProcess throws if more than one of them is
        /// bound, including both directions of the same property.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Created.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Created.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Created_Descending;
        
        [Parameter(
                Mandatory = false,
                HelpMessage = "Updated.",
                DontShow = false
        )]
        [Alias("FilterBy_DateTime_Updated")]
        public string[] Updated;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Updated.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Updated.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Updated_Descending;
        
        /// <summary>
        /// Typed object so PowerShell can bind mixed input; the values are unwrapped from PSObject
        /// before being sent as an Int32 filter.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Version.",
                DontShow = false
        )]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Version.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by Version.",
                DontShow = false
        )]
        public SwitchParameter SortBy_Version_Descending;
        
        [Parameter(
                Mandatory = false,
                HelpMessage = "System user ID.",
                DontShow = false
        )]
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        public object[] SystemUserId;
        
        [Parameter(
                Mandatory = false,
                HelpMessage = "Organization ID.",
                DontShow = false
        )]
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;
        
        /// <summary>
        /// Sent as a String filter with ArrayOfPrimitiveType, so several names may be given in one
        /// call.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "Name of the referenced entity type.",
                DontShow = false
        )]
        [Alias("FilterBy_String_ReferenceEntityType", "FilterBy_String_ReferenceEntityType_IN")]
        public object[] ReferenceEntityType;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by ReferenceEntityType.",
                DontShow = false
        )]
        public SwitchParameter SortBy_ReferenceEntityType_Ascending;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by ReferenceEntityType.",
                DontShow = false
        )]
        public SwitchParameter SortBy_ReferenceEntityType_Descending;
        
        [Parameter(
                Mandatory = false,
                HelpMessage = "ID of the referenced entity.",
                DontShow = false
        )]
        [Alias("FilterBy_Guid_ReferenceEntityId", "FilterBy_Guid_ReferenceEntityId_IN")]
        public object[] ReferenceEntityId;
        
        /// <summary>
        /// Filtered the same way as ReferenceEntityType, as an array of String values against the
        /// PropertiesXml property.
        /// </summary>
        [Parameter(
                Mandatory = false,
                HelpMessage = "The properties serialized to Xml.\n            This field is for internal usages.",
                DontShow = false
        )]
        [Alias("FilterBy_String_PropertiesXml", "FilterBy_String_PropertiesXml_IN")]
        public object[] PropertiesXml;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by PropertiesXml.",
                DontShow = false
        )]
        public SwitchParameter SortBy_PropertiesXml_Ascending;

        [Parameter(
                Mandatory = false,
                HelpMessage = "Sort by PropertiesXml.",
                DontShow = false
        )]
        public SwitchParameter SortBy_PropertiesXml_Descending;
        #endregion parameters

        /// <summary>
        /// Maps a pair (entity, other entity) to the pair of key properties linking them, the first
        /// on the entity and the second on the other; for example ("CustomerDevice",
        /// "CustomerDeviceUser") pairs CustomerDevice.Id with CustomerDeviceUser.DeviceId. Tuple
        /// keys compare by value, so a freshly created pair finds its entry.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>> {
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };
        /// <summary>
        /// Names used as the second item of a join key that are not entity names themselves;
        /// ActiveSubscription stands for Subscription and AssignedToUser for SystemUser, and the
        /// join loop sends both the real name and the alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string> {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };
        
        /// <summary>
        /// Only parameters present in MyInvocation.BoundParameters are read, so a field's default
        /// value never becomes a filter; a switch passed as -Switch:$false still counts as bound
        /// and still adds its Order.
        /// </summary>
        protected override void InternalProcess() {
            var filterList = new List<Filter>();
            var orderList = new List<Order>();
            var joinList = new List<Join>();
            // Keyed by (entity, other entity) like entityToOtherEntityKeyDictionary, holding the
            // filters that form each join's condition; the loop after the request is built turns
            // every entry into one left join.
            var entityToJoins = new Dictionary<Tuple<string, string>, List<Filter>>();
            

            if (MyInvocation.BoundParameters.ContainsKey("Id")) {
                // Values from the pipeline or from expressions can arrive wrapped in PSObject;
                // BaseObject yields the underlying Guid, string or number so the filter builder
                // sees the raw value, and the unwrapped array replaces the field.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Arguments are the shape of the values, the parameter name, the value type name,
                // the entity property to filter on, and the values themselves.
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "Id", "Guid", "Id", Id
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
                // The single string is wrapped in a one-element array because the helper takes an
                // object array for every shape.
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.Primitive, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }
                ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created")) {
                // No PSObject unwrapping is needed here because PowerShell already converted the
                // arguments to strings when binding the string[] parameter.
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.TimeRange, "Created", "DateTime", "Created", Created
                ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending")) {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending")) {
                orderList.Add(new Order { PropertyName = "Created", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated")) {
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.TimeRange, "Updated", "DateTime", "Updated", Updated
                ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending")) {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending")) {
                orderList.Add(new Order { PropertyName = "Updated", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version")) {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "Version", "Int32", "Version", Version
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
                orderList.Add(new Order { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId")) {
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "SystemUserId", "Guid", "SystemUserId", SystemUserId
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("OrganizationId")) {
                OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "OrganizationId", "Guid", "OrganizationId", OrganizationId
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType")) {
                ReferenceEntityType = ReferenceEntityType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "ReferenceEntityType", "String", "ReferenceEntityType", ReferenceEntityType
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Ascending")) {
                orderList.Add(new Order { PropertyName = "ReferenceEntityType", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Descending")) {
                orderList.Add(new Order { PropertyName = "ReferenceEntityType", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId")) {
                ReferenceEntityId = ReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "ReferenceEntityId", "Guid", "ReferenceEntityId", ReferenceEntityId
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("PropertiesXml")) {
                PropertiesXml = PropertiesXml.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filterList.AddRange(RetrieveFiltersForParameter(
                        GetCmdletFilterParameterValueType.ArrayOfPrimitiveType, "PropertiesXml", "String", "PropertiesXml", PropertiesXml
                ));
                }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PropertiesXml_Ascending")) {
                orderList.Add(new Order { PropertyName = "PropertiesXml", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PropertiesXml_Descending")) {
                orderList.Add(new Order { PropertyName = "PropertiesXml", IsAscending = false });
            }
            // Example: -SortBy_Created_Ascending with -SortBy_Version_Descending gives two Orders
            // and throws here, before any request is built.
            if (orderList.Count > 1) {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            
            var request = new RetrieveRequest();
            request.Ticket = Ticket;
            // Resolves to "PropertyBag", the name of the queried entity type.
            request.EntityName = typeof(PropertyBag).Name;
            request.Offset = PageOffset;
            request.Count = PageSize;
            
            var condition = new Condition();
            // Because the condition is not an OR, all filters in filterList are meant to hold
            // together; with no filter parameters bound the Filters array is empty.
            condition.IsOrCondition = false;
            condition.Filters = filterList.ToArray();
            request.Condition = condition;
            
            foreach (var kvp in entityToJoins) {
                var entityKey = kvp.Key;
                var entityName = entityKey.Item2;
                string alias = null;
                
                // If the entity name is an alias but not an actual entity name, we need to include the entity name and create an alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityKey.Item2, out entityName)) {
                    alias = entityKey.Item2;
                } else {
                    entityName = entityKey.Item2;
                }
                
                // A left join keeps base rows that have no match in the other entity; each join's
                // condition holds only the filters gathered for its own key.
                joinList.Add(new Join {
                        Type = JoinType.Left,
                        OtherEntityName = entityName,
                        OtherEntityAlias = alias,
                        Condition = new Condition { Filters = kvp.Value.ToArray() }
                }); 
            }
            
            request.Joins = joinList.ToArray();
            // At most one Order can reach this point because of the earlier count check.
            request.Orders = orderList.ToArray();
            
            // Distinct results are requested whenever the join array holds entries, so a base row
            // matched by several joined rows need not come back more than once.
            if (request.Joins.HasData()) {
                request.ApplyDistinct = true;
            }
            
            // Hands the request to the base class with a factory that wraps each PropertyBag in a
            // PropertyBagDTO, plus the RetrieveAll flag, the page size and the unmask setting;
            // sending, paging and output happen there.
            RetrieveEntities<PropertyBag, PropertyBagDTO>(request, entity => new PropertyBagDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
    }
}
