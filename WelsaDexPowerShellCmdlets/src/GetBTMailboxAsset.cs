/*
 * Defines the PowerShell cmdlet Get-BT_MailboxAsset, which turns its bound parameters into a
 * single MailboxAsset RetrieveRequest and returns the results as MailboxAssetDTO objects.
 * InternalProcess checks each optional parameter in turn and adds filters and sort orders only for
 * parameters the caller actually bound. It then copies the paging settings and an AND-style
 * condition onto the request and builds joins from the additionalLookup map. The request is handed
 * to the inherited RetrieveEntities together with a DTO factory and the RetrieveAll, PageSize and
 * ShouldUnmaskProperties settings.
 */
using System.ComponentModel;
using System.Management.Automation;
using System.Collections.Generic;
using System.Linq;
using ObteNix;
using ManagementProxy.ManagementService;
using ManagementProxy;
using System;
using System.Security;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// The Description text is what PowerShell help reports for the cmdlet; querying and paging are
    /// left to BTBaseCmdLet members such as Ticket and RetrieveEntities.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_MailboxAsset")]
    [Description("Represents a mailbox asset in MigrationWiz.")]
    public class GetBTMailboxAsset : BTBaseCmdLet
    {
        #region PageSize

        /// <summary>
        /// Becomes the request's Count and is also passed to RetrieveEntities, so one value sets
        /// both the first page size and the page size RetrieveAll works with; it defaults to 100.
        /// </summary>
        [ParameterAttribute(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.") ]
        public int PageSize = 100;

        #endregion
        #region Other fields

        /// <summary>
        /// Copied unchanged into RetrieveRequest.Offset; with the defaults, the first request asks
        /// for offset 0 and count 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public int PageOffset = 0;

        /// <summary>
        /// Passed to RetrieveEntities as a SwitchParameter and never read directly in this class.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Only forwarded to RetrieveEntities; its effect on the DTOs is decided there.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
        public Boolean ShouldUnmaskProperties = false;

        #endregion
        #region Get filters

        /// <summary>
        /// Both aliases bind to this same array, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN are
        /// interchangeable. The type is object[] because values can arrive wrapped in PSObject, and
        /// InternalProcess unwraps them before building filters.
        /// </summary>
        [AliasAttribute("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "ID.") ]
        public object[] Id;

        [AliasAttribute("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Project id or mailbox connector id.") ]
        public object[] ConnectorId;

        [AliasAttribute("FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Mailbox id.") ]
        public object[] MailboxId;

        /// <summary>
        /// Unlike the object[] filters, this is a string array and is never unwrapped; the strings
        /// go to the filter builder with the MailboxAssetType enum's type name.
        /// </summary>
        [AliasAttribute("FilterBy_AssetType")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Filter by AssetType.") ]
        public string[] AssetType;

        [AliasAttribute("FilterBy_String_AssetName", "FilterBy_String_AssetName_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Asset name.") ]
        public object[] AssetName;

        /// <summary>
        /// Each SortBy_ switch adds one Order. Because InternalProcess rejects more than one Order,
        /// only a single ascending or descending switch may be given across all sortable
        /// properties.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetName.")]
        public SwitchParameter SortBy_AssetName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetName.")]
        public SwitchParameter SortBy_AssetName_Descending;
        [AliasAttribute("FilterBy_String_AssetUri", "FilterBy_String_AssetUri_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Asset uri.") ]
        public object[] AssetUri;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUri.")]
        public SwitchParameter SortBy_AssetUri_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUri.")]
        public SwitchParameter SortBy_AssetUri_Descending;

        /// <summary>
        /// Date filters are taken as raw strings and passed on with the DateTime value-type tag, so
        /// parsing is not done in this class.
        /// </summary>
        [AliasAttribute("FilterBy_DateTime_AssetUriExpiryDate")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Asset uri expiry date.") ]
        public string[] AssetUriExpiryDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUriExpiryDate.")]
        public SwitchParameter SortBy_AssetUriExpiryDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssetUriExpiryDate.")]
        public SwitchParameter SortBy_AssetUriExpiryDate_Descending;

        [AliasAttribute("FilterBy_DateTime_CreateDate")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Create date.") ]
        public string[] CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending;

        [AliasAttribute("FilterBy_DateTime_UpdateDate")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Update date.") ]
        public string[] UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// A single string rather than an array; InternalProcess wraps it in a one-element object[]
        /// before building the filter.
        /// </summary>
        [AliasAttribute("FilterBy_Boolean_IsDeleted")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Is deleted flag.") ]
        public string IsDeleted;

        [AliasAttribute("FilterBy_String_MimeType", "FilterBy_String_MimeType_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Asset file mime type.") ]
        public object[] MimeType;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MimeType.")]
        public SwitchParameter SortBy_MimeType_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MimeType.")]
        public SwitchParameter SortBy_MimeType_Descending;

        /// <summary>
        /// Values are unwrapped from PSObject and passed with the Int64 type tag, so a piped number
        /// reaches the filter builder as its underlying .NET value.
        /// </summary>
        [AliasAttribute("FilterBy_Int64_Size", "FilterBy_Int64_Size_IN")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Asset file size.") ]
        public object[] Size;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Size.")]
        public SwitchParameter SortBy_Size_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Size.")]
        public SwitchParameter SortBy_Size_Descending;

        /// <summary>
        /// Handled the same way as AssetType but paired with the MailboxAssetStatus enum's type
        /// name.
        /// </summary>
        [AliasAttribute("FilterBy_AssetStatus")]
        [ParameterAttribute(Mandatory = false, HelpMessage = "Filter by AssetStatus.") ]
        public string[] AssetStatus;

        #endregion

        #region Lookup dictionaries

        /// <summary>
        /// Each key is an ordered pair of entity names and each value a pair of property names that
        /// relate them. For example, (CustomerEndUser, ActiveSubscription) pairs
        /// ActiveSubscriptionId with Id, and (Workgroup, Customer) pairs Id with WorkgroupId.
        /// </summary>
        private Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>() {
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
        /// Maps a join alias to the real entity name. The join loop uses it so "AssignedToUser" is
        /// queried as SystemUser while keeping "AssignedToUser" as the alias.
        /// </summary>
        private Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>() {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        #endregion

        #region InternalProcessRecord

        /// <summary>
        /// Runs per record. It checks parameters by presence in BoundParameters rather than by
        /// value, builds the filter, order and join lists, checks the sort rule, assembles the
        /// RetrieveRequest and hands it to RetrieveEntities.
        /// </summary>
        protected override void InternalProcess()
        {
            //Handle Filters
            var retrieveFilters = new List<ManagementProxy.ManagementService.Filter>();
            // Collects one Order per bound SortBy_ switch; the count check after all parameters
            // are read allows at most one.
            var retrieveOrders = new List<ManagementProxy.ManagementService.Order>();
            var retrieveJoins = new List<ManagementProxy.ManagementService.Join>();
            // Keyed by a (source entity, other entity) pair with the filters for that join; each
            // entry becomes one inner join in the loop below.
            var additionalLookup = new Dictionary<Tuple<String, String>, List<ManagementProxy.ManagementService.Filter>>();
            // Testing BoundParameters instead of null means a parameter left at its default adds
            // no filter, while an explicitly passed value always does.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces each PSObject wrapper with its BaseObject so the filter builder sees
                // the raw Guid or string. The field is overwritten in place, so later code reading
                // Id also sees the unwrapped values.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "Id",
                    "Guid",
                    "Id",
                    Id
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "ConnectorId",
                    "Guid",
                    "ConnectorId",
                    ConnectorId
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                MailboxId = MailboxId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "MailboxId",
                    "Guid",
                    "MailboxId",
                    MailboxId
                    ));
            }
            // String enum filters pass the assembly-qualified type name of MailboxAssetType
            // instead of a plain type keyword such as "Guid" or "String".
            if (MyInvocation.BoundParameters.ContainsKey("AssetType"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.String,
                    "AssetType",
                    "ManagementProxy.ManagementService.MailboxAssetType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null",
                    "AssetType",
                    AssetType
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("AssetName"))
            {
                AssetName = AssetName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "AssetName",
                    "String",
                    "AssetName",
                    AssetName
                    ));
            }
            // Presence in BoundParameters is what counts, so passing
            // -SortBy_AssetName_Ascending:$false still adds an ascending Order.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetName_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetName",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetName_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetName",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("AssetUri"))
            {
                AssetUri = AssetUri.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "AssetUri",
                    "String",
                    "AssetUri",
                    AssetUri
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUri_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetUri",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUri_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetUri",
                    IsAscending = false
                });
            }
            // Date values go through unchanged, with no PSObject unwrapping, because the parameter
            // is already bound as string[].
            if (MyInvocation.BoundParameters.ContainsKey("AssetUriExpiryDate"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.DateTime,
                    "AssetUriExpiryDate",
                    "DateTime",
                    "AssetUriExpiryDate",
                    AssetUriExpiryDate
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUriExpiryDate_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetUriExpiryDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssetUriExpiryDate_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "AssetUriExpiryDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.DateTime,
                    "CreateDate",
                    "DateTime",
                    "CreateDate",
                    CreateDate
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.DateTime,
                    "UpdateDate",
                    "DateTime",
                    "UpdateDate",
                    UpdateDate
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }
            // The scalar IsDeleted string is wrapped in an array so it fits the same
            // RetrieveFiltersForParameter call shape as the array parameters.
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Boolean,
                    "IsDeleted",
                    "Boolean",
                    "IsDeleted",
                    new object[] { IsDeleted }
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("MimeType"))
            {
                MimeType = MimeType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "MimeType",
                    "String",
                    "MimeType",
                    MimeType
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MimeType_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "MimeType",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MimeType_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "MimeType",
                    IsAscending = false
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Size"))
            {
                Size = Size.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.Object,
                    "Size",
                    "Int64",
                    "Size",
                    Size
                    ));
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Size_Ascending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Size",
                    IsAscending = true
                });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Size_Descending"))
            {
                retrieveOrders.Add(new ManagementProxy.ManagementService.Order
                {
                    PropertyName = "Size",
                    IsAscending = false
                });
            }
            // AssetStatus is the last filter collected, so every filter and order is in its list
            // before the sort-count check runs.
            if (MyInvocation.BoundParameters.ContainsKey("AssetStatus"))
            {
                retrieveFilters.AddRange(RetrieveFiltersForParameter(
                    GetCmdletFilterParameterValueType.String,
                    "AssetStatus",
                    "ManagementProxy.ManagementService.MailboxAssetStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null",
                    "AssetStatus",
                    AssetStatus
                    ));
            }
            // Runs after every switch has been read. For example, giving both
            // SortBy_Size_Ascending and SortBy_CreateDate_Descending produces two Orders and
            // throws before any request is built.
            if (retrieveOrders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }


            // From here the collected lists are copied into one request object together with the
            // ticket and paging values.
            var retrieveRequest = new ManagementProxy.ManagementService.RetrieveRequest();
            retrieveRequest.Ticket = Ticket;
            // The entity name comes from the proxy type's simple name, "MailboxAsset", so the
            // requested entity follows that type's name.
            retrieveRequest.EntityName = typeof(ManagementProxy.ManagementService.MailboxAsset).Name;
            // Only the first page is described here; how later pages are fetched when RetrieveAll
            // is set is up to RetrieveEntities, which also receives PageSize.
            retrieveRequest.Offset = PageOffset;
            retrieveRequest.Count = PageSize;
            var retrieveCondition = new ManagementProxy.ManagementService.Condition();
            
            // Marks the top-level condition as not an OR condition, and all collected filters go
            // into that one condition. For example, -AssetName x -MimeType y gives two filters in
            // the same condition.
            retrieveCondition.IsOrCondition = false;
            retrieveCondition.Filters = retrieveFilters.ToArray();
            
            retrieveRequest.Condition = retrieveCondition;
            // Each lookup entry becomes one inner join whose condition holds that entry's filters;
            // only the second item of the key, the other entity, is read here.
            foreach (var lookupEntry in additionalLookup)
            {
                var source = lookupEntry.Key;
                string entityName;
                string entityAlias = null;
                // When the other entity is a known alias, the real name goes into OtherEntityName
                // and the alias into OtherEntityAlias. For example, "ActiveSubscription" becomes
                // entity "Subscription" with alias "ActiveSubscription". Otherwise the name is
                // used as given and the alias stays null.
                if (entityAliasToEntityNameDictionary.TryGetValue(source.Item2, out entityName)) {
                    entityAlias = source.Item2;
                } else {
                    entityName = source.Item2;
                }

                // The join condition sets only Filters, leaving IsOrCondition at its default
                // rather than setting it explicitly as the top-level condition does.
                retrieveJoins.Add(new ManagementProxy.ManagementService.Join
                {
                    Type = ManagementProxy.ManagementService.JoinType.Inner,
                    OtherEntityName = entityName,
                    OtherEntityAlias = entityAlias,
                    Condition = new ManagementProxy.ManagementService.Condition
                    {
                        Filters = lookupEntry.Value.ToArray()
                    }
                });
            }

            // Joins and Orders are set from the lists even when these are empty, so the request
            // always carries arrays rather than leaving them unassigned.
            retrieveRequest.Joins = retrieveJoins.ToArray();

            // After this assignment the Orders array holds zero or one entry, because of the count
            // check above.
            retrieveRequest.Orders = retrieveOrders.ToArray();

            // Distinct results are requested only when the Joins array has entries. The request
            // then goes to RetrieveEntities, which maps each MailboxAsset to a MailboxAssetDTO
            // through the lambda constructor.
            if (retrieveRequest.Joins.HasData())
            {
                retrieveRequest.ApplyDistinct = true;
            }
            

            //Exec
            RetrieveEntities<ManagementProxy.ManagementService.MailboxAsset, WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO>(retrieveRequest, (entity) => new WelsaDex.PowerShell.DTOs.BT.MailboxAssetDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }

        #endregion
    }
}
