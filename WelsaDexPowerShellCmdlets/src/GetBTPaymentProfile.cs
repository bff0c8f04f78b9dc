/*
 * Two PowerShell cmdlets read and update payment profiles through a request/response service. The
 * Get cmdlet looks at each filter or sort parameter the caller actually passed and turns it into
 * Filter or Order objects. It packs them with paging values into one RetrieveRequest and hands
 * that request, plus a converter from PaymentProfile to PaymentProfileDTO, to the base class's
 * RetrieveEntities. The Set cmdlet takes DTOs from the pipeline and overwrites only the fields the
 * caller named. It converts each DTO to an internal entity, sends all of them in one
 * UpdateRequest, and writes the entities returned in the response back out as DTOs. Both cmdlets
 * test MyInvocation.BoundParameters rather than field values, so a parameter left at its default
 * never touches a filter or a field.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using WelsaDex;
    using WelsaDex.PowerShell.DTOs.BT;
    using WelsaDex.PowerShellCore;
    using ObteNix;
    using ManagementProxy.ManagementService;

    /// <summary>
    /// Read cmdlet; all of its work happens in InternalProcess, which the BTBaseCmdLet base class
    /// calls.
    /// </summary>
    [System.Management.Automation.CmdletAttribute(VerbsCommon.Get, "BT_PaymentProfile")]
    [System.ComponentModel.Description(@"A payment profile describes a payment method associated with its shipping address.")]
    public class GetBTPaymentProfile : BTBaseCmdLet
    {

        #region Dictionary Declarations

        /// <summary>
        /// Each entry maps a pair of entity names to a pair of property names. For example,
        /// ("CustomerDevice", "CustomerDeviceUser") maps to ("Id", "DeviceId"). The first name in
        /// each pair belongs to the first entity and the second name to the other entity.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary =
            new Dictionary<Tuple<string, string>, Tuple<string, string>>()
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
        /// Used by the join loop in InternalProcess. When a join's other entity is
        /// "ActiveSubscription", the join is sent with OtherEntityName "Subscription" and
        /// OtherEntityAlias "ActiveSubscription". A name not listed here is sent unchanged with a
        /// null alias.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary =
            new Dictionary<string, string>()
            {
                { "ActiveSubscription", "Subscription"},
                { "AssignedToUser", "SystemUser"},
            };

        #endregion


        #region Parameter Declarations

        #region Paging

        /// <summary>
        /// Sent as the request's Count and also passed to RetrieveEntities, so one value sets both
        /// the first page and the page size used when RetrieveAll is set.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Becomes the request's Offset; left unbound it is 0.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Passed straight to RetrieveEntities, which decides whether to keep requesting pages
        /// after the first.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        #endregion

        #region Properties

        /// <summary>
        /// Only forwarded to RetrieveEntities; it adds no filter and does not change the request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        #endregion

        #region Filters

        #region Properties

        /// <summary>
        /// Typed object[] so that values arriving as PSObject wrappers can be accepted and
        /// unwrapped in InternalProcess before the filters are built. Each listed alias lets the
        /// same parameter be bound under a FilterBy_ name.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Declared as a string, not a bool, and wrapped in a one-element array when the filter is
        /// built. How the text becomes a Boolean condition is left to RetrieveFiltersForParameter.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Each string is passed through unchanged with the Operator value type, so
        /// RetrieveFiltersForParameter parses both the comparison and the date from the text.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;

        /// <summary>
        /// Only the presence of this switch counts. InternalProcess checks
        /// BoundParameters.ContainsKey, so passing -SortBy_Created_Ascending:$false still adds an
        /// ascending order on Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Binding this together with any other SortBy_ switch makes InternalProcess throw, because
        /// it allows at most one order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Handled the same way as Created: an Operator filter on the Updated property.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// Unwrapped from PSObject like Id, then filtered as Int32 values.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Guid filter on SystemUserId; wrapped values are unwrapped before the filter is built.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] SystemUserId;

        /// <summary>
        /// Guid filter on WorkgroupOrganizationId, unwrapped like Id.
        /// </summary>
        [Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = @"The organization identifier associated with the workgroup.
            A workgroup is associated with n payment profiles but only one is the default.", DontShow = false)]
        public object[] WorkgroupOrganizationId;

        /// <summary>
        /// Sent with the EnumToEnum value type and the assembly-qualified name of
        /// ManagementProxy.ManagementService.PaymentMethod. RetrieveFiltersForParameter resolves
        /// that type name to interpret the strings.
        /// </summary>
        [Alias("FilterBy_PaymentMethodType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by PaymentMethodType.", DontShow = false)]
        public string[] PaymentMethodType;

        /// <summary>
        /// Same single-value Boolean handling as IsDeleted.
        /// </summary>
        [Alias("FilterBy_Boolean_IsShippingAddressValid")]
        [Parameter(Mandatory = false, HelpMessage = "Whether the shipping address has been validated by USPS.", DontShow = false)]
        public string IsShippingAddressValid;

        #endregion

        #endregion

        #endregion


        #region Protected Methods

        /// <summary>
        /// Builds the filter and order lists from bound parameters and checks that at most one
        /// order exists. It then assembles the RetrieveRequest, adds one left join per joinFilters
        /// entry, and delegates retrieval, paging and output to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            // All property filters go into one Condition that is combined with AND.
            var filters = new List<Filter>();
            var orders = new List<Order>();
            var joins = new List<Join>();
            // Keyed by a pair of entity names; only the second name (Item2) is read, and it names
            // the entity joined to. Each value is that join's own filter list.
            var joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

            #region Handle Filters

            #region Property Filters

            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject with its BaseObject, so a Guid piped in from another
                // command reaches the filter builder as a Guid and not as its wrapper. The field
                // itself is overwritten with the unwrapped array.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.EntityType,
                    parameterName: "Id",
                    propertyType: "Guid",
                    propertyName: "Id",
                    parameterValues: this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The single string is wrapped in an array because RetrieveFiltersForParameter
                // takes an object[] for every parameter.
                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.ValueType,
                    parameterName: "IsDeleted",
                    propertyType: "Boolean",
                    propertyName: "IsDeleted",
                    parameterValues: new object[]{ this.IsDeleted }));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created and Updated are the only filters here that use the Operator value type.
                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Operator,
                    parameterName: "Created",
                    propertyType: "DateTime",
                    propertyName: "Created",
                    parameterValues: this.Created));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                // Orders are appended in the order the checks run, but the check after the filters
                // allows at most one.
                orders.Add(
                    new Order
                    {
                        PropertyName = "Created",
                        IsAscending = true
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(
                    new Order
                    {
                        PropertyName = "Created",
                        IsAscending = false
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Operator,
                    parameterName: "Updated",
                    propertyType: "DateTime",
                    propertyName: "Updated",
                    parameterValues: this.Updated));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(
                    new Order
                    {
                        PropertyName = "Updated",
                        IsAscending = true
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(
                    new Order
                    {
                        PropertyName = "Updated",
                        IsAscending = false
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as Id, so boxed Int32 values reach the filter builder.
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.EntityType,
                    parameterName: "Version",
                    propertyType: "Int32",
                    propertyName: "Version",
                    parameterValues: this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(
                    new Order
                    {
                        PropertyName = "Version",
                        IsAscending = true
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(
                    new Order
                    {
                        PropertyName = "Version",
                        IsAscending = false
                    });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.EntityType,
                    parameterName: "SystemUserId",
                    propertyType: "Guid",
                    propertyName: "SystemUserId",
                    parameterValues: this.SystemUserId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                this.WorkgroupOrganizationId = this.WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();

                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.EntityType,
                    parameterName: "WorkgroupOrganizationId",
                    propertyType: "Guid",
                    propertyName: "WorkgroupOrganizationId",
                    parameterValues: this.WorkgroupOrganizationId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PaymentMethodType"))
            {
                // Unlike the Guid filters, these strings are not unwrapped, because the parameter
                // is declared string[].
                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.EnumToEnum,
                    parameterName: "PaymentMethodType",
                    propertyType: "ManagementProxy.ManagementService.PaymentMethod, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null",
                    propertyName: "PaymentMethodType",
                    parameterValues: this.PaymentMethodType));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsShippingAddressValid"))
            {
                filters.AddRange(this.RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.ValueType,
                    parameterName: "IsShippingAddressValid",
                    propertyType: "Boolean",
                    propertyName: "IsShippingAddressValid",
                    parameterValues: new object[]{ this.IsShippingAddressValid }));
            }

            // Runs after all filters are built and before any request exists. For example, binding
            // both -SortBy_Created_Ascending and -SortBy_Updated_Descending leaves two orders and
            // throws.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            #endregion
            #endregion

            // EntityName comes from the PaymentProfile type name, so renaming that type changes
            // the entity being queried. With no filters bound, Filters is an empty array and only
            // paging limits the result.
            var request = new RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(PaymentProfile).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() }
            };

            #region Handle Joins

            // Each joinFilters entry becomes one left join whose condition holds that entry's
            // filters. An empty dictionary adds no joins.
            foreach(var joinFilter in joinFilters)
            {
                var keyTuple = joinFilter.Key;
                string entityName;
                string entityAliasForRequest = null;

                // If Item2 is an alias such as "AssignedToUser", the real entity name comes from
                // the dictionary and the alias is kept for the request. Otherwise Item2 is used as
                // the entity name with no alias.
                if(this.entityAliasToEntityNameDictionary.TryGetValue(
                    keyTuple.Item2,
                    out entityName))
                {
                    entityAliasForRequest = keyTuple.Item2;
                }
                else
                {
                    entityName = keyTuple.Item2;
                }

                joins.Add(new Join
                {
                    Type = JoinType.Left,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAliasForRequest,

                    Condition = new Condition
                    {
                        Filters = joinFilter.Value.ToArray()
                    }
                });
            }

            // Assigned even when there are no joins, so Joins is an empty array rather than null.
            request.Joins = joins.ToArray();
            
            #endregion

            // Holds zero or one order, because of the earlier check.
            request.Orders = orders.ToArray();

            // This will prevent duplicate distinct results.
            if (request.Joins.HasData())
            {
                request.ApplyDistinct = true;
            }

            // Retrieve entities.
            base.RetrieveEntities<PaymentProfile, PaymentProfileDTO>(request, (PaymentProfile entity) => new PaymentProfileDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
        }
        #endregion
    }

    #region Set

    /// <summary>
    /// Update cmdlet. Only the scalar parameters the caller binds are copied onto every incoming
    /// DTO; all other fields keep the values they arrived with.
    /// </summary>
    [System.Management.Automation.CmdletAttribute(VerbsCommon.Set, "BT_PaymentProfile")]
    [System.ComponentModel.Description(@"A payment profile describes a payment method associated with its shipping address.")]
    public class SetBTPaymentProfile : BTBaseCmdLet
    {

        #region Parameter Declarations

        /// <summary>
        /// Mandatory in both the Environment and Url parameter sets. It binds from the pipeline
        /// either as whole objects or by property name.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public PaymentProfileDTO[] paymentprofile;

        /// <summary>
        /// Every scalar below is a value type whose default (for example Guid.Empty or 0) would
        /// overwrite real data. InternalProcess therefore applies a field only when BoundParameters
        /// contains it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = @"The organization identifier associated with the workgroup.
            A workgroup is associated with n payment profiles but only one is the default.", DontShow = false)]
        public Guid WorkgroupOrganizationId;

        /// <summary>
        /// Declared with the PaymentMethod enum type from ManagementProxy. The Get cmdlet's string
        /// filter of the same name is interpreted against that same enum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The type of the payment method (Credit card, Wire, Paypal...).", DontShow = false)]
        public PaymentMethod PaymentMethodType;

        [Parameter(Mandatory = false, HelpMessage = @"The payment method will be saved here with the fields we can keep and the information returned by the third party service.
            For instance we can't keep the credit card number but we can keep the last four digits.", DontShow = false)]
        public PaymentMethodBase PaymentMethod;

        [Parameter(Mandatory = false, HelpMessage = "The billing address. This field will be used for currency calculation.", DontShow = false)]
        public PostalAddress BillingPostalAddress;

        [Parameter(Mandatory = false, HelpMessage = "The shipping address. This field will be used for tax calculation.", DontShow = false)]
        public PostalAddress ShippingPostalAddress;

        /// <summary>
        /// Copied onto each DTO like any other bound parameter; nothing in this cmdlet checks the
        /// value before it is sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Applies the bound overrides to each DTO and converts each one to a PaymentProfile. It
        /// sends a single UpdateRequest and writes the updated entities from the response. The
        /// number of entities sent equals the number of DTOs in paymentprofile.
        /// </summary>
        protected override void InternalProcess()
        {
            List<PaymentProfile> entities = new List<PaymentProfile>();
            UpdateRequest request;
            UpdateResponse response;

            // The field is replaced by the result of LinqUtils.CloneObject before the loop. The
            // property assignments below therefore act on that result rather than on the array
            // that was bound.
            this.paymentprofile = LinqUtils.CloneObject(this.paymentprofile);

            // Set properties.

            foreach (PaymentProfileDTO entity in this.paymentprofile)
            {
                // One check per field. Binding -Id alone sets the same Id on every DTO in the
                // batch while leaving all other fields as they came in.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    entity.Id = this.Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    entity.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    entity.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    entity.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    entity.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    entity.SystemUserId = this.SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    entity.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PaymentMethodType"))
                {
                    entity.PaymentMethodType = this.PaymentMethodType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PaymentMethod"))
                {
                    entity.PaymentMethod = this.PaymentMethod;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("BillingPostalAddress"))
                {
                    entity.BillingPostalAddress = this.BillingPostalAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ShippingPostalAddress"))
                {
                    entity.ShippingPostalAddress = this.ShippingPostalAddress;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = this.AccessLevel;
                }

                // CreateInternalObject is cast directly to PaymentProfile; a different object type
                // would throw InvalidCastException here before any request is sent.
                entities.Add((PaymentProfile)entity.CreateInternalObject());
            }

            // Every entity from this call goes in one request, using the same Ticket the Get
            // cmdlet attaches to its requests.
            request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = entities.ToArray()
            };
            // A direct cast: a response of another type throws InvalidCastException, and a null
            // response makes the loop below throw when it reads Entities.
            response = (UpdateResponse)this.ExecuteRequest(request);

            List<PaymentProfileDTO> dtos = new List<PaymentProfileDTO>();

            // Output is built from the entities the service returned, not from the DTOs that were
            // sent, so any value the service changed appears in the result.
            foreach (PaymentProfile entity in response.Entities)
            {
                dtos.Add(new PaymentProfileDTO(entity));
            }

            // Passing true enumerates the array, so each DTO reaches the pipeline as a separate
            // object rather than as one array.
            this.WriteObject(dtos.ToArray(), true);
        }
        #endregion
    }
    #endregion
}
