/*
 * Implements the Get-BT_ProjectStats PowerShell cmdlet. It turns the parameters a caller
 * explicitly binds into a ProjectStats retrieve request for the management service, and writes the
 * returned entities out as ProjectStatsDTO objects. InternalProcess checks the bound parameters in
 * a fixed order. It appends filters for each supplied filter parameter and an order for each
 * supplied sort switch, then stops with an exception if more than one order was collected. It then
 * fills a RetrieveRequest with the inherited Ticket, the page settings and a non-OR condition over
 * the filters. It adds an inner join for each entry in its otherFilters map and hands the request
 * to the inherited RetrieveEntities, along with a projection into the DTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Only InternalProcess is overridden here. Ticket, RetrieveFiltersForParameter,
    /// RetrieveEntities and MyInvocation are not declared in this class, so they come from
    /// BTBaseCmdLet or its ancestors. This class decides which cmdlet parameters become which
    /// ProjectStats filters and orders.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_ProjectStats")]
    [Description("Statistics on a customer's project (campaign in SA, mailbox migration in MW, etc).")]
    public class GetBTProjectStats : BTBaseCmdLet
    {
        /// <summary>
        /// Copied into the request's Count and also passed to RetrieveEntities next to RetrieveAll.
        /// The default of 100 applies whenever the caller omits the parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
        
        /// <summary>
        /// Copied into the request's Offset. When omitted the field stays at 0, so with default
        /// paging the request covers entities 0 through 99.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Never turned into a filter or order. It is forwarded unchanged to RetrieveEntities, and
        /// the request built here is the same whether or not the switch is given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Passed to RetrieveEntities as its final argument. It plays no part in building filters,
        /// orders or joins.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        // markup:begin filter_properties
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// Declared as a string, not a bool. It reaches RetrieveFiltersForParameter in
        /// AsTypedLiteral mode with the type name Boolean, and any interpretation of the text is
        /// left to that call. Presence is judged from BoundParameters, so an explicitly passed
        /// value always triggers the filter call.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// An array of strings handed over in AsUntypedLiteral mode with the type name DateTime.
        /// Whatever filters come back for it are appended to the shared filter list.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;
        
        /// <summary>
        /// Sort switches are tested with BoundParameters.ContainsKey, not IsPresent. So
        /// -SortBy_Created_Ascending:$false still counts as bound and still adds an ascending order
        /// on Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Giving this together with SortBy_Created_Ascending yields two orders. InternalProcess
        /// then throws before any request is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Handled exactly like Created, as untyped DateTime literals, but against the Updated
        /// property.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;
        
        /// <summary>
        /// Adds an ascending Order on Updated. Combined with any other SortBy_ switch, it triggers
        /// the single-sort exception.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Adds a descending Order on Updated and counts toward the one-order limit like every
        /// other sort switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Typed object[] so that elements may arrive wrapped in PSObject. InternalProcess unwraps
        /// them and passes the array in IdOnly mode with the type name Int32.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public object[] Version;
        
        /// <summary>
        /// Bound or not is all that matters; one ascending Order on Version is added when present.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// Adds a descending Order on Version; pairing it with the ascending switch gives two
        /// orders and an exception.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Either alias binds this same parameter, and BoundParameters reports it under the name
        /// SystemUserId. That is the key InternalProcess tests for. The values go in IdOnly mode
        /// with the type name Guid after PSObject unwrapping.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] SystemUserId;

        /// <summary>
        /// Same shape as SystemUserId: unwrapped, then passed in IdOnly mode as Guid values against
        /// OrganizationId.
        /// </summary>
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] OrganizationId;

        /// <summary>
        /// Name filtering also uses IdOnly mode, here with the type name String. Names therefore
        /// travel the same unwrap-and-filter path as the Guid identifiers.
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Project name.")]
        public object[] Name;
        
        /// <summary>
        /// Adds an ascending Order on Name when bound.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Adds a descending Order on Name; only one SortBy_ switch of any property may be bound
        /// per call.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Strings are sent in AsEnum mode together with the assembly-qualified name of the
        /// ProjectStatus type. Resolving each string against that type is left to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Status")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.")]
        public string[] Status;

        /// <summary>
        /// Guid values passed in IdOnly mode after unwrapping, against ApplicationServiceId.
        /// </summary>
        [Alias("FilterBy_Guid_ApplicationServiceId", "FilterBy_Guid_ApplicationServiceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.")]
        public object[] ApplicationServiceId;

        /// <summary>
        /// Handled exactly like IsDeleted: a string passed in AsTypedLiteral mode with the type
        /// name Boolean, against the IsNotGenerated property.
        /// </summary>
        [Alias("FilterBy_Boolean_IsNotGenerated")]
        [Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).")]
        public string IsNotGenerated;

        /// <summary>
        /// Like Status, sent in AsEnum mode, but with the assembly-qualified name of the
        /// ProductType type.
        /// </summary>
        [Alias("FilterBy_ApplicationServiceType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ApplicationServiceType.")]
        public string[] ApplicationServiceType;

        /// <summary>
        /// Guid values passed in IdOnly mode after unwrapping, against ExternalProjectId.
        /// </summary>
        [Alias("FilterBy_Guid_ExternalProjectId", "FilterBy_Guid_ExternalProjectId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).")]
        public object[] ExternalProjectId;

        /// <summary>
        /// Guid values passed in IdOnly mode after unwrapping, against OfferingInstanceId.
        /// </summary>
        [Alias("FilterBy_Guid_OfferingInstanceId", "FilterBy_Guid_OfferingInstanceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.")]
        public object[] OfferingInstanceId;
        
        // markup:end filter_properties

        protected override void InternalProcess()
        {
            // Every filter parameter below appends to this list in the order the checks run. The
            // finished list becomes the request's single top-level condition.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            // Sort switches add here. By the time the request is built it holds zero or one entry,
            // because two or more cause an exception.
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled only by the join loop further down, with one inner join per otherFilters
            // entry.
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Keyed by a pair of strings. The join loop reads only Item2 of each key, as an entity
            // name or alias, and turns each value list into that join's condition filters.
            Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> otherFilters = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // markup:begin filter_parameters

            if (this.MyInvocation.BoundParameters.ContainsKey("Id")) 
            {
                // Unwrap any PSObject.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Runs after the unwrap, so RetrieveFiltersForParameter sees raw values: for
                // example a Guid taken from a pipeline object rather than its PSObject wrapper.
                // The unwrapped array is also written back into the Id field. Duplicate IDs are
                // passed through as given, with no de-duplication here.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "Id", "Guid", "Id", Id));
            }

            // Tested by key rather than by a null check, because a string field's default cannot
            // tell an omitted parameter from one the caller set.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) 
            {
                // Typed-literal Boolean filter on IsDeleted; whatever filters the call returns are
                // all appended.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsTypedLiteral, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));
            }
            // Each checked parameter is independent, so any mix of filters may be bound at once;
            // they all end up in the same list.
            if (this.MyInvocation.BoundParameters.ContainsKey("Created")) 
            {
                // Untyped-literal DateTime filter on Created, built from the whole string array in
                // one call.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsUntypedLiteral, "Created", "DateTime", "Created", Created));
            }
            // Ascending Created sort; one of up to eight places where an Order can be added.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending")) 
            {
                // PropertyName is the entity property the service sorts by, and IsAscending picks
                // the direction.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Created", IsAscending = true });
            }
            // Descending Created sort, checked independently of the ascending switch, so both can
            // be bound and both get added.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending")) 
            {
                // A second Order here would fail the count check after all parameters are
                // processed.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Created", IsAscending = false });
            }
            // Untyped-literal DateTime filter on Updated.
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) 
            {
                // Same call shape as Created, only the names differ.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsUntypedLiteral, "Updated", "DateTime", "Updated", Updated));
            }
            // Ascending Updated sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending")) 
            {
                // Order on Updated, ascending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Updated", IsAscending = true });
            }
            // Descending Updated sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending")) 
            {
                // Order on Updated, descending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Updated", IsAscending = false });
            }
            // Version goes through the same unwrap step as the ID parameters before filtering.
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) 
            {
                // Unwrap any PSObject.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Int32; the returned filters are appended.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "Version", "Int32", "Version", Version));
            }
            // Ascending Version sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) 
            {
                // Order on Version, ascending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = true });
            }
            // Descending Version sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) 
            {
                // Order on Version, descending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = false });
            }
            // SystemUserId is unwrapped and then filtered as Guid values.
            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) 
            {
                // Unwrap any PSObject.
                SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Guid against SystemUserId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            }
            // OrganizationId is unwrapped and then filtered as Guid values.
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) 
            {
                // Unwrap any PSObject.
                OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Guid against OrganizationId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
            // Name is unwrapped like the ID parameters, since it is also typed object[].
            if (this.MyInvocation.BoundParameters.ContainsKey("Name")) 
            {
                // Unwrap any PSObject.
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name String against Name.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "Name", "String", "Name", Name));
            }
            // Ascending Name sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending")) 
            {
                // Order on Name, ascending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Name", IsAscending = true });
            }
            // Descending Name sort.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending")) 
            {
                // Order on Name, descending.
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Name", IsAscending = false });
            }
            // Status strings are not unwrapped because the field is string[], not object[].
            if (this.MyInvocation.BoundParameters.ContainsKey("Status")) 
            {
                // AsEnum mode with the ProjectStatus assembly-qualified type name against Status.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsEnum, "Status", "ManagementProxy.ManagementService.ProjectStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
            }
            // ApplicationServiceId is unwrapped and then filtered as Guid values.
            if (this.MyInvocation.BoundParameters.ContainsKey("ApplicationServiceId")) 
            {
                // Unwrap any PSObject.
                ApplicationServiceId = ApplicationServiceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Guid against ApplicationServiceId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "ApplicationServiceId", "Guid", "ApplicationServiceId", ApplicationServiceId));
            }
            // IsNotGenerated is a single string, so no unwrap step is needed.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsNotGenerated")) 
            {
                // AsTypedLiteral mode with type name Boolean against IsNotGenerated.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsTypedLiteral, "IsNotGenerated", "Boolean", "IsNotGenerated", IsNotGenerated));
            }
            // ApplicationServiceType strings are passed without unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("ApplicationServiceType")) 
            {
                // AsEnum mode with the ProductType assembly-qualified type name against
                // ApplicationServiceType.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AsEnum, "ApplicationServiceType", "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ApplicationServiceType", ApplicationServiceType));
            }
            // ExternalProjectId is unwrapped and then filtered as Guid values.
            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalProjectId")) 
            {
                // Unwrap any PSObject.
                ExternalProjectId = ExternalProjectId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Guid against ExternalProjectId.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "ExternalProjectId", "Guid", "ExternalProjectId", ExternalProjectId));
            }
            // OfferingInstanceId is unwrapped and then filtered as Guid values.
            if (this.MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId")) 
            {
                // Unwrap any PSObject.
                OfferingInstanceId = OfferingInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // IdOnly mode with type name Guid against OfferingInstanceId; this is the last
                // filter check before the sort limit is enforced.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.IdOnly, "OfferingInstanceId", "Guid", "OfferingInstanceId", OfferingInstanceId));
            }

            // markup:end filter_parameters
            
            if (orders.Count > 1)
            {
                // Raised after all filters are built and before any request exists. For example,
                // -SortBy_Name_Ascending with -SortBy_Created_Descending gives two orders and
                // stops here, while a single switch passes. It is a plain System.Exception.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Build the request.
            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            // Ticket is inherited from the base cmdlet and copied onto the request unchanged.
            request.Ticket = this.Ticket;
            // Uses the CLR type's simple name, so the entity name is ProjectStats and stays tied
            // to the proxy type RetrieveEntities is called with.
            request.EntityName = typeof(ManagementProxy.ManagementService.ProjectStats).Name;
            // With no paging parameters, Offset 0 and Count 100 ask for the first hundred matching
            // entities.
            request.Offset = PageOffset;
            // PageSize is copied as given; this method performs no range check on it.
            request.Count = PageSize;
            // IsOrCondition is false, so the filters are not OR-ed. For example, -Status together
            // with -OrganizationId narrows the result to entities meeting both. When no filter
            // parameter is bound, Filters is an empty array.
            request.Condition = new ManagementProxy.ManagementService.Condition
            {
                IsOrCondition = false,
                Filters = filters.ToArray()
            };

            // Setup the join if needed.
            foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> otherFilter in otherFilters)
            {
                // Only Item2 of the key decides the joined entity; Item1 is not read in this loop.
                Tuple<string, string> key = otherFilter.Key;

                // Filled by TryGetValue when the name is a known alias, otherwise set from the
                // key.
                string otherEntityName;
                // Stays null unless Item2 is found in the alias dictionary, so plain entity names
                // are joined without an alias.
                string otherEntityAlias = null;
                // For example, key.Item2 ActiveSubscription is found, so the join targets entity
                // Subscription under alias ActiveSubscription. Key.Item2 SystemUser is not an
                // alias, so it is joined by that name with a null alias.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(key.Item2, out otherEntityName))
                {
                    // The alias text itself is kept so the join can refer to the entity under that
                    // name.
                    otherEntityAlias = key.Item2;
                }
                else
                {
                    // Not an alias: the key text is used directly as the entity name.
                    otherEntityName = key.Item2;
                }

                // Each join is an inner join, so only ProjectStats entities with a matching joined
                // entity are kept. Its condition holds that key's filters and leaves IsOrCondition
                // at its default.
                joins.Add(new ManagementProxy.ManagementService.Join
                          {
                              Type = ManagementProxy.ManagementService.JoinType.InnerJoin,
                              OtherEntityName = otherEntityName,
                              OtherEntityAlias = otherEntityAlias,
                              Condition = new ManagementProxy.ManagementService.Condition
                                          {
                                              Filters = otherFilter.Value.ToArray()
                                          }
                          });
            }
            // Assigned even when no join was added, so Joins is an empty array rather than null in
            // that case.
            request.Joins = joins.ToArray();
            // Zero or one order, as enforced above; an empty array when no SortBy_ switch was
            // bound.
            request.Orders = orders.ToArray();

            // Apply distinct to the result if it has any joins.
            if (Utils.HasData(request.Joins))
            {
                // Set only when Utils.HasData reports joins, because an inner join against a
                // one-to-many relation can repeat a row. Without joins the flag keeps its default.
                request.ApplyDistinct = true;
            }

            // Retrieve and output all the entities.
            RetrieveEntities<ManagementProxy.ManagementService.ProjectStats, ProjectStatsDTO>(request, entity => new ProjectStatsDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        /// <summary>
        /// Maps an ordered pair of entity names to an ordered pair of property names. For example,
        /// (CustomerDevice, CustomerDeviceUser) maps to (Id, DeviceId), and (Customer,
        /// ProjectStats) maps to (OrganizationId, OrganizationId). Keys use Tuple value equality,
        /// so a lookup must give both names in the stored order: (ProjectStats, Customer) has no
        /// entry. Many entries, such as those ending in ExtendedProperty, pair Id with
        /// ReferenceEntityId.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>> {{Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")}, {
                                                                                                                                                                                   Tuple.Create("Customer",
                                                                                                                                                                                                "ExtendedProperty"),
                                                                                                                                                                                   Tuple.Create(
                                                                                                                                                                                                "Id",
                                                                                                                                                                                                "ReferenceEntityId")}, {Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")}, {
                                                                                                                                                                     Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"),
                                                                                                                                                                     Tuple.Create(
                                                                                                                                                                                  "Id",
                                                                                                                                                                                  "DeviceId")}, {
                                                                                                                                                                     Tuple.Create("CustomerDevice",
                                                                                                                                                                                  "ExtendedProperty"),
                                                                                                                                                                     Tuple.Create(
                                                                                                                                                                                  "Id",
                                                                                                                                                                                  "ReferenceEntityId")}, {Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")}, {
                                                                                                                                                                         Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"),
                                                                                                                                                                         Tuple.Create("Id", "EndUserId")}, {
                                                                                                                                                                             Tuple.Create("CustomerEndUser",
                                                                                                                                                                                          "Customer"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "OrganizationId",
                                                                                                                                                                                          "OrganizationId")}, {
                                                                                                                                                                             Tuple.Create("CustomerEndUser",
                                                                                                                                                                                          "ActiveSubscription"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "ActiveSubscriptionId",
                                                                                                                                                                                          "Id")}, {
                                                                                                                                                                             Tuple.Create("CustomerEndUser",
                                                                                                                                                                                          "ExtendedProperty"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "Id",
                                                                                                                                                                                          "ReferenceEntityId")}, {
                                                                                                                                                                             Tuple.Create("CustomerEndUser",
                                                                                                                                                                                          "Subscription"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "Id",
                                                                                                                                                                                          "ReferenceEntityId")}, {
                                                                                                                                                                             Tuple.Create("CustomerGroup",
                                                                                                                                                                                          "ExtendedProperty"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "Id",
                                                                                                                                                                                          "ReferenceEntityId")}, {
                                                                                                                                                                             Tuple.Create("CustomerResource",
                                                                                                                                                                                          "ExtendedProperty"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "Id",
                                                                                                                                                                                          "ReferenceEntityId")}, {
                                                                                                                                                                             Tuple.Create("Endpoint",
                                                                                                                                                                                          "ExtendedProperty"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "Id",
                                                                                                                                                                                          "ReferenceEntityId")}, {
                                                                                                                                                                             Tuple.Create("OfferingInstance",
                                                                                                                                                                                          "AssignedToUser"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "AssignedToUserId",
                                                                                                                                                                                          "Id")}, {
                                                                                                                                                                             Tuple.Create("OfferingInstance",
                                                                                                                                                                                          "OfferingMetadata"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "OfferingMetadataId",
                                                                                                                                                                                          "Id")}, {
                                                                                                                                                                             Tuple.Create("OfferingInstance",
                                                                                                                                                                                          "Customer"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "OrganizationId",
                                                                                                                                                                                          "OrganizationId")}, {
                                                                                                                                                                             Tuple.Create("OrganizationMember",
                                                                                                                                                                                          "SystemUser"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "SystemUserId",
                                                                                                                                                                                          "Id")}, {
                                                                                                                                                                             Tuple.Create("OrganizationMember",
                                                                                                                                                                                          "Workgroup"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "OrganizationId",
                                                                                                                                                                                          "WorkgroupOrganizationId")}, {
                                                                                                                                                                             Tuple.Create("TeamMembership",
                                                                                                                                                                                          "SystemUser"),
                                                                                                                                                                             Tuple.Create(
                                                                                                                                                                                          "SystemUserId",
                                                                                                                                                                                          "Id")}, {Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")}};

        /// <summary>
        /// Holds two aliases, each mapped to the entity it stands for. The join loop uses it so a
        /// join can target Subscription under the alias ActiveSubscription, or SystemUser under
        /// AssignedToUser. The same aliases appear as second names in pair keys above, such as
        /// (CustomerEndUser, ActiveSubscription) and (OfferingInstance, AssignedToUser).
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string> {{"ActiveSubscription", "Subscription"}, {"AssignedToUser", "SystemUser"}};

        // markup:end filter_alias_dictionaries
    }
}
