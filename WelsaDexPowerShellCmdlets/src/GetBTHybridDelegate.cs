/*
 * Implements a PowerShell cmdlet that reads hybrid delegate records from the management service.
 * InternalProcess turns each bound parameter into filters or a sort order and packs them into one
 * RetrieveRequest whose filters are all ANDed. The request is handed to the inherited
 * RetrieveEntities, which receives the paging and unmasking settings and a projection that wraps
 * each HybridDelegate in a HybridDelegateDTO. The join-building step is driven by a dictionary
 * created empty inside InternalProcess, and nothing in the method adds to it.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using WelsaDex.PowerShell.DTOs.BT;
    using ObteNix;
    using ManagementProxy.ManagementService;

    /// <summary>
    /// Registered with verb Get and noun BT_HybridDelegate, so callers run it as
    /// Get-BT_HybridDelegate; the work happens in the InternalProcess override.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_HybridDelegate"), Description("Represents a hybrid delegate in MigrationWiz.")]
    public class GetBTHybridDelegate : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Sent as the request Count and passed again to RetrieveEntities; unless the caller
        /// overrides it, each request asks for at most 100 entities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        /// <summary>
        /// Sent as the request Offset; left unset it stays 0, so retrieval starts at the first
        /// entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public Int32 PageOffset;

        /// <summary>
        /// Only forwarded to RetrieveEntities, which decides how paging continues when the switch
        /// is set.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Forwarded unchanged to RetrieveEntities together with the projection.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public Boolean ShouldUnmaskProperties;

        /// <summary>
        /// Typed object[] so values can come from the pipeline or from variables; InternalProcess
        /// unwraps any PSObject wrappers before the values become filters, and either alias binds
        /// to this same field.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox exchange Id.")]
        [Alias("FilterBy_Guid_MailboxExchangeGuid", "FilterBy_Guid_MailboxExchangeGuid_IN")]
        public object[] MailboxExchangeGuid;

        /// <summary>
        /// Unlike the other exchange identifiers, this is filtered with type name "String", so its
        /// values go through as text rather than as Guids.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "'|' separated list of delegate exchange Guids.")]
        [Alias("FilterBy_String_DelegateExchangeGuids", "FilterBy_String_DelegateExchangeGuids_IN")]
        public object[] DelegateExchangeGuids;

        /// <summary>
        /// Every SortBy_ switch is checked only for presence in BoundParameters, so passing
        /// -SortBy_DelegateExchangeGuids_Ascending:$false still adds an ascending order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DelegateExchangeGuids.")]
        public SwitchParameter SortBy_DelegateExchangeGuids_Ascending;

        /// <summary>
        /// Giving both the ascending and descending switch for one property adds two orders, which
        /// InternalProcess rejects with an exception.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DelegateExchangeGuids.")]
        public SwitchParameter SortBy_DelegateExchangeGuids_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Delegate group Id.")]
        [Alias("FilterBy_Guid_DelegateGroupId", "FilterBy_Guid_DelegateGroupId_IN")]
        public object[] DelegateGroupId;

        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP address.")]
        [Alias("FilterBy_String_PrimarySMTPAddress", "FilterBy_String_PrimarySMTPAddress_IN")]
        public object[] PrimarySMTPAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.")]
        public SwitchParameter SortBy_PrimarySMTPAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimarySMTPAddress.")]
        public SwitchParameter SortBy_PrimarySMTPAddress_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Delegate SMTP addresses.")]
        [Alias("FilterBy_String_DelegateSMTPAddresses", "FilterBy_String_DelegateSMTPAddresses_IN")]
        public object[] DelegateSMTPAddresses;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DelegateSMTPAddresses.")]
        public SwitchParameter SortBy_DelegateSMTPAddresses_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DelegateSMTPAddresses.")]
        public SwitchParameter SortBy_DelegateSMTPAddresses_Descending;

        /// <summary>
        /// Kept as strings and sent with the DateTimeRange mode, so no PSObject unwrapping happens
        /// for this parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Declared as a String even though its filter is typed "Boolean"; InternalProcess wraps
        /// the single value in a one-element array.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [Alias("FilterBy_Boolean_IsDeleted")]
        public String IsDeleted;

        /// <summary>
        /// Values are unwrapped like the Guid parameters and filtered with type name "Int32".
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        #endregion Cmdlet Parameters

        /// <summary>
        /// Maps a pair of entity names to the pair of key properties that relate them, for example
        /// ("CustomerEndUser", "ActiveSubscription") matches ActiveSubscriptionId on the end user
        /// against Id on the subscription.
        /// </summary>
        Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>> {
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

        /// <summary>
        /// Maps a join alias to the real entity name; the join loop uses it so that
        /// "AssignedToUser" becomes entity SystemUser under that alias.
        /// </summary>
        Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String> {
                    {"ActiveSubscription", "Subscription"},
                    {"AssignedToUser", "SystemUser"}
                };

        /// <summary>
        /// Builds filters and orders from the bound parameters in a fixed order, validates that at
        /// most one sort was asked for, then sends the request; nothing reaches the service if
        /// validation throws.
        /// </summary>
        protected override void InternalProcess()
        {
            var filters = new List<Filter>();
            var orders = new List<Order>();
            var joins = new List<Join>();
            // Keyed by the same entity-pair tuples as the class dictionary, each key becoming one
            // join carrying its filter list; it stays empty in this method.
            var joinToFiltersDictionary = new Dictionary<Tuple<String, String>, List<Filter>>();

            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values bound from pipeline objects or variables can arrive wrapped in PSObject;
                // BaseObject yields the raw value, and the field is overwritten with the unwrapped
                // array before being sent.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Arguments are the value mode, parameter name, type name, property name and
                // values; the returned filters are appended, and since the condition is not an OR
                // condition every filter narrows the result further.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "Id", "Guid", "Id", Id));
            }

            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("MailboxExchangeGuid"))
            {
                MailboxExchangeGuid = MailboxExchangeGuid.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "MailboxExchangeGuid", "Guid", "MailboxExchangeGuid", MailboxExchangeGuid));
            }

            if (MyInvocation.BoundParameters.ContainsKey("DelegateExchangeGuids"))
            {
                DelegateExchangeGuids = DelegateExchangeGuids.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Passed with type name "String", matching the '|' separated text described in the
                // parameter's help message.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "DelegateExchangeGuids", "String", "DelegateExchangeGuids", DelegateExchangeGuids));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateExchangeGuids_Ascending"))
            {
                // Orders are collected rather than applied at once, so the count check after all
                // parameters can reject conflicting sorts.
                orders.Add(new Order { PropertyName = "DelegateExchangeGuids", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateExchangeGuids_Descending"))
            {
                orders.Add(new Order { PropertyName = "DelegateExchangeGuids", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
            {
                DelegateGroupId = DelegateGroupId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "DelegateGroupId", "Guid", "DelegateGroupId", DelegateGroupId));
            }

            if (MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
            {
                PrimarySMTPAddress = PrimarySMTPAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "PrimarySMTPAddress", "String", "PrimarySMTPAddress", PrimarySMTPAddress));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Ascending"))
            {
                orders.Add(new Order { PropertyName = "PrimarySMTPAddress", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Descending"))
            {
                orders.Add(new Order { PropertyName = "PrimarySMTPAddress", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("DelegateSMTPAddresses"))
            {
                DelegateSMTPAddresses = DelegateSMTPAddresses.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "DelegateSMTPAddresses", "String", "DelegateSMTPAddresses", DelegateSMTPAddresses));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateSMTPAddresses_Ascending"))
            {
                orders.Add(new Order { PropertyName = "DelegateSMTPAddresses", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateSMTPAddresses_Descending"))
            {
                orders.Add(new Order { PropertyName = "DelegateSMTPAddresses", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                // DateTimeRange mode hands the raw string array to RetrieveFiltersForParameter,
                // which turns it into range filters on CreateDate.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeRange, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "CreateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                // Same range handling as CreateDate, applied to the UpdateDate property.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTimeRange, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new Order { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // SingleValue mode with a one-element array, as IsDeleted binds as a single string
                // rather than an array.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.SingleValue, "IsDeleted", "Boolean", "IsDeleted", new Object[] { IsDeleted }));
            }

            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Unwrapped first so Int32 values given through variables or the pipeline reach
                // the filter builder as their base values.
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.MultipleValues, "Version", "Int32", "Version", Version));
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = true });
            }

            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order { PropertyName = "Version", IsAscending = false });
            }

            // For example, SortBy_CreateDate_Ascending with SortBy_Version_Descending yields two
            // orders and throws; zero or one order passes.
            if (orders.Count > 1)
            {
                throw new System.Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from typeof(HybridDelegate).Name, so it follows the entity class
            // name; IsOrCondition false combines all collected filters with AND.
            var request = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(HybridDelegate).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                }
            };

            // Each entry becomes one join; with the dictionary left empty the body does not run
            // and the joins array stays empty.
            foreach (var kvp in joinToFiltersDictionary)
            {
                var entityToEntityKey = kvp.Key;

                var entityName = default(String);
                var entityAlias = default(String);

                // An aliased name such as "AssignedToUser" yields entity "SystemUser" with the
                // alias kept; any other name is used directly as the entity name and the alias
                // stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityToEntityKey.Item2, out entityName))
                {
                    entityAlias = entityToEntityKey.Item2;
                }
                else
                {
                    entityName = entityToEntityKey.Item2;
                }

                // A cross join whose condition holds only that entry's filters, which are kept
                // apart from the main request filters.
                joins.Add(new Join
                {
                    Type = JoinType.Cross,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new Condition
                    {
                        Filters = kvp.Value.ToArray()
                    }
                });
            }

            // Joins are attached after the request is built because they are only known once the
            // loop has run.
            request.Joins = joins.ToArray();

            // Holds at most one order after the earlier check, or none when no SortBy_ switch was
            // bound.
            request.Orders = orders.ToArray();

            // Distinct results are requested only when at least one join is present, since a cross
            // join can pair one delegate with several rows.
            if (((ICollection<Join>)request.Joins).HasData())
            {
                request.ApplyDistinct = true;
            }

            // The lambda wraps each returned HybridDelegate in a HybridDelegateDTO; RetrieveAll,
            // PageSize and ShouldUnmaskProperties are passed on so the base class controls paging
            // and masking of the output.
            this.RetrieveEntities<HybridDelegate, HybridDelegateDTO>(request, entity => new HybridDelegateDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
    }
}
