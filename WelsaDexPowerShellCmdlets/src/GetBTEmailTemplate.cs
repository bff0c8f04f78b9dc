/*
 * Turns the cmdlet's bound parameters into one retrieve request for EmailTemplate entities and
 * hands it to the base class, which sends it and writes the results as EmailTemplateDTO objects.
 * InternalProcess reads each filter parameter through RetrieveFiltersForParameter and each SortBy_
 * switch into an Order, and rejects more than one order. It then fills the paging fields from
 * PageOffset and PageSize and builds one inner join per entry of a local join dictionary,
 * resolving aliases through entityAliasToEntityNameDictionary. The fields are set by PowerShell
 * parameter binding before InternalProcess runs, and InternalProcess reads them only after
 * binding.
 */
using WelsaDex.PowerShell.DTOs.BT;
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
    /// Represents email template.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_EmailTemplate")]
    [Description("Represents email template.")]
    public class GetBTEmailTemplate : BTBaseCmdLet
    {
        #region Cmdlet Parameters, will be translated to request filter conditions

        #region Paging

        /// <summary>
        /// Copied unchanged into request.Offset; when not supplied it stays 0, so retrieval starts
        /// at the first entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset;

        /// <summary>
        /// Not used to build the request; it is only passed to RetrieveEntities together with
        /// PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Used twice: as request.Count for the first request and again as an argument to
        /// RetrieveEntities, so both use the same page size unless the caller overrides the default
        /// of 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;

        #endregion

        #region Generic

        /// <summary>
        /// Only forwarded to RetrieveEntities as its last argument; no filter or request field is
        /// built from it.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties;

        #endregion


        #region Condition Properties

        /// <summary>
        /// Typed object[] because values may arrive wrapped in PSObject, for example from the
        /// pipeline, and they are unwrapped before filters are built; the aliases let
        /// -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN bind to this same field.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public object[] Id;

        /// <summary>
        /// A single string, unlike the other filters; InternalProcess wraps it in a one-element
        /// array before building filters.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public string IsDeleted;

        /// <summary>
        /// Kept as strings; RetrieveFiltersForParameter receives them with the DateTimeTextbox kind
        /// and the "DateTime" type name.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public string[] Created;

        /// <summary>
        /// Only whether the switch is bound matters, not its value:
        /// -SortBy_Created_Ascending:$false is still in BoundParameters and still adds an ascending
        /// order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
        public SwitchParameter SortBy_Created_Descending;

        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public string[] Updated;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
        public SwitchParameter SortBy_Updated_Descending;

        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public SwitchParameter SortBy_Version_Descending;

        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public object[] SystemUserId;

        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public object[] OrganizationId;

        /// <summary>
        /// Passed with the MultiSelect kind and, as its type name, the assembly-qualified name of
        /// EmailTemplateType instead of a short name such as "Guid".
        /// </summary>
        [Alias("FilterBy_Type")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.")]
        public string[] Type;

        /// <summary>
        /// Handled like Subject: PSObject-unwrapped values are passed with the "String" type name,
        /// and each bound value set becomes filters on the FromEmailAddress property.
        /// </summary>
        [Alias("FilterBy_String_FromEmailAddress", "FilterBy_String_FromEmailAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The email address that will be used as \"from\" address for emails created from the template.")]
        public object[] FromEmailAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FromEmailAddress.")]
        public SwitchParameter SortBy_FromEmailAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FromEmailAddress.")]
        public SwitchParameter SortBy_FromEmailAddress_Descending;

        [Alias("FilterBy_String_Subject", "FilterBy_String_Subject_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Template for email subject.")]
        public object[] Subject;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Subject.")]
        public SwitchParameter SortBy_Subject_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Subject.")]
        public SwitchParameter SortBy_Subject_Descending;

        #endregion

        #endregion

        #region InternalProcess

        /// <summary>
        /// Builds filters and orders in a fixed parameter order, checks the sort count, assembles
        /// the request with paging and joins, then delegates sending and output to
        /// RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            #region Get the parameters and construct the request

            //Initialize parameter variables
            List<Filter> filters = new List<Filter>();
            // Filled by the SortBy_ switches; the check after the parameter blocks allows it to
            // hold at most one entry.
            List<Order> orders = new List<Order>();
            // Filled from the dictionary below, one inner join per entry, and copied into
            // request.Joins.
            List<Join> joins = new List<ManagementProxy.ManagementService.Join>();
            // Key is (entity name, other entity key) and the value is the filters for that join;
            // Item2 of the key may be an alias listed in entityAliasToEntityNameDictionary.
            Dictionary<Tuple<string, string>, List<Filter>> entityAndOtherEntityKeyToFiltersDictionary = new Dictionary<Tuple<string, string>, List<Filter>>();

            #region Condition Properties

            // Testing BoundParameters instead of the field value means only parameters the caller
            // actually supplied become filters; unsupplied fields add nothing.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject by its BaseObject so the filter builder sees the
                // underlying value, for example a Guid rather than its PowerShell wrapper; the
                // field itself is overwritten.
                Id = Id.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "Id", "Guid", "Id", Id));
            } 

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // The lone string is wrapped as new object[] { IsDeleted } because
                // RetrieveFiltersForParameter takes an array of values.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Textbox, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            } 

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created is passed as strings; any date parsing happens inside
                // RetrieveFiltersForParameter, which gets the DateTimeTextbox kind.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeTextbox, "Created", "DateTime", "Created", Created));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
            {
                orders.Add(new Order{ PropertyName = "Created", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
            {
                orders.Add(new Order{ PropertyName = "Created", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeTextbox, "Updated", "DateTime", "Updated", Updated));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
            {
                orders.Add(new Order{ PropertyName = "Updated", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
            {
                orders.Add(new Order{ PropertyName = "Updated", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                // Same unwrapping as for Id, so an Int32 inside a PSObject reaches the filter
                // builder as a plain Int32.
                Version = Version.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "Version", "Int32", "Version", Version));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new Order{ PropertyName = "Version", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new Order{ PropertyName = "Version", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                SystemUserId = SystemUserId.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
            } 

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                OrganizationId = OrganizationId.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            } 

            if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                // The enum's assembly-qualified name is passed where other parameters pass "Guid"
                // or "String", so the filter builder gets the full type identity for the enum
                // values.
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultiSelect, "Type", "ManagementProxy.ManagementService.EmailTemplateType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("FromEmailAddress"))
            {
                FromEmailAddress = FromEmailAddress.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "FromEmailAddress", "String", "FromEmailAddress", FromEmailAddress));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FromEmailAddress_Ascending"))
            {
                orders.Add(new Order{ PropertyName = "FromEmailAddress", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FromEmailAddress_Descending"))
            {
                orders.Add(new Order{ PropertyName = "FromEmailAddress", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Subject"))
            {
                Subject = Subject.Select(obj => (obj is PSObject) ? (obj as PSObject).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.PSObject, "Subject", "String", "Subject", Subject));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Subject_Ascending"))
            {
                orders.Add(new Order{ PropertyName = "Subject", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Subject_Descending"))
            {
                orders.Add(new Order{ PropertyName = "Subject", IsAscending = false });
            }

            #endregion Condition Properties

            #region Sort Properties

            // Counts every bound sort switch, including both directions of one property. For
            // example, -SortBy_Created_Ascending together with -SortBy_Subject_Descending gives a
            // count of 2 and throws before any request is built.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            #endregion Sort Properties

            //Construct the request
            ManagementProxy.ManagementService.RetrieveRequest request = new ManagementProxy.ManagementService.RetrieveRequest();
            // Ticket is inherited from the base cmdlet and is attached to every request.
            request.Ticket = Ticket;
            // Uses the simple type name, "EmailTemplate", as the entity name the service
            // retrieves.
            request.EntityName = typeof(ManagementProxy.ManagementService.EmailTemplate).Name;
            request.Offset = PageOffset;
            request.Count = PageSize;
            // Every filter from every bound parameter goes into one flat condition with
            // IsOrCondition false; with no filters bound, the array is empty.
            request.Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() };
            // Each dictionary entry becomes one inner join whose condition holds only that entry's
            // filters.
            foreach (KeyValuePair<Tuple<string, string>, List<Filter>> entityAndOtherEntityKeyToFilters in entityAndOtherEntityKeyToFiltersDictionary)
            {
                Tuple<string, string> entityNameAndOtherEntityKey = entityAndOtherEntityKeyToFilters.Key;
                string otherEntityName;
                string otherEntityAlias = null;
                // Resolves an alias to its real entity. For example, key Item2
                // "ActiveSubscription" gives OtherEntityName "Subscription" and OtherEntityAlias
                // "ActiveSubscription", while "Customer" is not an alias and gives OtherEntityName
                // "Customer" and a null alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(entityNameAndOtherEntityKey.Item2, out otherEntityName))
                {
                    otherEntityAlias = entityNameAndOtherEntityKey.Item2;
                }
                else
                {
                    otherEntityName = entityNameAndOtherEntityKey.Item2;
                }

                joins.Add(new ManagementProxy.ManagementService.Join
                {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new Condition()
                    {
                        Filters = entityAndOtherEntityKeyToFilters.Value.ToArray()
                    },
                });
            }
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
            // ApplyDistinct is only set when the joins array has entries, so a request without
            // joins is sent without it.
            if (WelsaDex.Utils.HasData(request.Joins))
            {
                // to eliminate duplicates - join would produce cartesian proportional product
                request.ApplyDistinct = true;
            }

            #region Execution

            // Sends the request and converts each returned EmailTemplate into an EmailTemplateDTO
            // through the lambda; RetrieveAll, PageSize and ShouldUnmaskProperties are all handed
            // to this base-class method.
            RetrieveEntities<EmailTemplate, EmailTemplateDTO>(
                request,
                entity => new EmailTemplateDTO(entity),
                RetrieveAll,
                PageSize,
                ShouldUnmaskProperties);

            #endregion

            #endregion
        }

        // key: entity name and other entity name, value: foreign key of entity => foreign key of other entity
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
            { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") }
        };

        /// <summary>
        /// Maps a join alias to the entity it stands for; the join loop in InternalProcess reads it
        /// to set OtherEntityName and OtherEntityAlias on each join.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" }
        };
        #endregion
    }
}
