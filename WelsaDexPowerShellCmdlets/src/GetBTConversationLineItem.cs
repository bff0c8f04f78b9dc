/*
 * Turns the cmdlet's optional filter and sort parameters into one retrieve request for
 * conversation line items, then hands it to the inherited RetrieveEntities routine, which maps
 * each returned entity to a ConversationLineItemDTO. InternalProcess tests each parameter for
 * presence in BoundParameters. It unwraps PSObject inputs and appends either filters built by
 * RetrieveFiltersForParameter or a single Order. Once every parameter has been read, it rejects
 * more than one sort switch and fills the request with the page offset and size. It then adds an
 * inner join per other-entity filter group, using the alias dictionary to resolve entity names,
 * and asks for distinct rows when joins exist.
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
	/// This cmdlet gets a conversation line item in MigrationWiz.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_ConversationLineItem")]
	[Description("Represents a conversation line item in MigrationWiz.")]

	public class GetBTConversationLineItem : BTBaseCmdLet
	{
		/// <summary>
		/// Pairs an entity name and a related entity name with the property on each side that links
		/// them. For example, (CustomerDevice, CustomerDeviceUser) maps to (Id, DeviceId): the
		/// first entity's Id lines up with the other entity's DeviceId. The collection initializer
		/// calls Add, so a second entry for the same pair would throw when the cmdlet object is
		/// constructed.
		/// </summary>
		private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
		{
			{ new Tuple<string, string>("Customer", "ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
			{ new Tuple<string, string>("Customer", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("CustomerDevice", "CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId") },
			{ new Tuple<string, string>("CustomerDevice", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId") },
			{ new Tuple<string, string>("CustomerDevice", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId") },
			{ new Tuple<string, string>("CustomerEndUser", "CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId") },
			{ new Tuple<string, string>("CustomerEndUser", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
			{ new Tuple<string, string>("CustomerEndUser", "ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id") },
			{ new Tuple<string, string>("CustomerEndUser", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("CustomerEndUser", "Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("CustomerGroup", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("CustomerResource", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("Endpoint", "ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId") },
			{ new Tuple<string, string>("OfferingInstance", "AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id") },
			{ new Tuple<string, string>("OfferingInstance", "OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id") },
			{ new Tuple<string, string>("OfferingInstance", "Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId") },
			{ new Tuple<string, string>("OrganizationMember", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
			{ new Tuple<string, string>("OrganizationMember", "Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId") },
			{ new Tuple<string, string>("TeamMembership", "SystemUser"), new Tuple<string, string>("SystemUserId", "Id") },
			{ new Tuple<string, string>("Workgroup", "Customer"), new Tuple<string, string>("Id", "WorkgroupId") },
			};

		/// <summary>
		/// Maps an alias to the entity name it stands for, for example AssignedToUser to
		/// SystemUser. The join loop looks the other-entity name up here. On a hit, the looked-up
		/// name becomes the join alias and the mapped value becomes the entity name. On a miss, the
		/// name is used directly as the entity with no alias.
		/// </summary>
		private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
		{
			{ "ActiveSubscription", "Subscription" },
			{ "AssignedToUser", "SystemUser" },
			};

		/// <summary>
		/// Sent as the request Count and passed again to RetrieveEntities; stays 100 when the
		/// caller does not bind it.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
		public int PageSize = 100;

		/// <summary>
		/// Sent as the request Offset; an unbound int field is 0, so retrieval starts at the first
		/// row unless this is set.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
		public int PageOffset;

		/// <summary>
		/// Neither this switch nor ShouldUnmaskProperties shapes the request here; both are only
		/// forwarded to RetrieveEntities.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
		public SwitchParameter RetrieveAll;

		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
		public bool ShouldUnmaskProperties;

		/// <summary>
		/// FilterBy_ fields typed object[] accept one or many values, possibly PSObject-wrapped.
		/// The _IN alias binds to the same field, so both names feed the same single filter call.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
		public object[] Id;

		/// <summary>
		/// Kept as text and handed over with value kind Enum and type name Boolean; this cmdlet
		/// does no parsing of its own.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
		public string IsDeleted;

		[Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
		public object[] ConnectorId;

		[Alias("FilterBy_Guid_CustomerEndUserId", "FilterBy_Guid_CustomerEndUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Customer end user ID.", DontShow = false)]
		public object[] CustomerEndUserId;

		/// <summary>
		/// Dates stay as strings and go to the filter builder with value kind DateTime; nothing
		/// here converts them.
		/// </summary>
		[Alias("FilterBy_DateTime_CreateDate")]
		[Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
		public string[] CreateDate;

		/// <summary>
		/// Each sort switch adds one Order when present in BoundParameters, and its value is not
		/// checked, so -SortBy_CreateDate_Ascending:$false still adds an ascending order.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
		public SwitchParameter SortBy_CreateDate_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
		public SwitchParameter SortBy_CreateDate_Descending;

		[Alias("FilterBy_DateTime_UpdateDate")]
		[Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
		public string[] UpdateDate;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
		public SwitchParameter SortBy_UpdateDate_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
		public SwitchParameter SortBy_UpdateDate_Descending;

		[Alias("FilterBy_String_ExportUser", "FilterBy_String_ExportUser_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Export User.", DontShow = false)]
		public object[] ExportUser;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ExportUser.", DontShow = false)]
		public SwitchParameter SortBy_ExportUser_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ExportUser.", DontShow = false)]
		public SwitchParameter SortBy_ExportUser_Descending;

		[Alias("FilterBy_String_ImportUserPrincipalName", "FilterBy_String_ImportUserPrincipalName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Import UserPrincipalName.", DontShow = false)]
		public object[] ImportUserPrincipalName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ImportUserPrincipalName.", DontShow = false)]
		public SwitchParameter SortBy_ImportUserPrincipalName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ImportUserPrincipalName.", DontShow = false)]
		public SwitchParameter SortBy_ImportUserPrincipalName_Descending;

		[Alias("FilterBy_String_ChatThreadFilter", "FilterBy_String_ChatThreadFilter_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
		public object[] ChatThreadFilter;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ChatThreadFilter.", DontShow = false)]
		public SwitchParameter SortBy_ChatThreadFilter_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ChatThreadFilter.", DontShow = false)]
		public SwitchParameter SortBy_ChatThreadFilter_Descending;

		/// <summary>
		/// Status strings are handed over with value kind Integer and the assembly-qualified name
		/// of the ConversationItemMigrationStatus enum as the type argument; MigrationType below
		/// does the same with MailboxQueueTypes.
		/// </summary>
		[Alias("FilterBy_Status")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
		public string[] Status;

		[Alias("FilterBy_MigrationType")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by MigrationType.", DontShow = false)]
		public string[] MigrationType;

		protected override void InternalProcess()
		{
			// Filters on the conversation line item itself; all of them end up in the single
			// top-level Condition.
			List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
			List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
			List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();
			// Groups filters by an (entity, other entity) key; in the loop below, each key becomes
			// one inner join whose condition holds that key's filters.
			Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> otherEntityToOtherEntityFiltersDictionary = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

			// ContainsKey decides rather than a null check, so an omitted parameter adds no
			// filter, while an explicitly passed empty array still reaches the filter builder.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				// Values from the pipeline or variables can arrive wrapped in PSObject. BaseObject
				// yields the underlying value, for example a Guid, so the filter builder sees the
				// real type. The unwrapped array replaces the field.
				this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "Id", "Guid", "Id", this.Id));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "IsDeleted", "Boolean", "IsDeleted", this.IsDeleted));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
			{
				this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
			{
				this.CustomerEndUserId = this.CustomerEndUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "CustomerEndUserId", "Guid", "CustomerEndUserId", this.CustomerEndUserId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
			{
				// The ascending and descending switches for one property each add an Order.
				// Passing both therefore yields two orders, and the count check below rejects the
				// call.
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "CreateDate", IsAscending = true });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "CreateDate", IsAscending = false });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "UpdateDate", IsAscending = true });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "UpdateDate", IsAscending = false });
			}

			// Same PSObject unwrapping as Id, applied before the String-typed filter is built;
			// ImportUserPrincipalName and ChatThreadFilter follow the same pattern.
			if (this.MyInvocation.BoundParameters.ContainsKey("ExportUser"))
            {
				this.ExportUser = this.ExportUser.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "ExportUser", "String", "ExportUser", this.ExportUser));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUser_Ascending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ExportUser", IsAscending = true });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUser_Descending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ExportUser", IsAscending = false });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserPrincipalName"))
            {
				this.ImportUserPrincipalName = this.ImportUserPrincipalName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "ImportUserPrincipalName", "String", "ImportUserPrincipalName", this.ImportUserPrincipalName));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserPrincipalName_Ascending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ImportUserPrincipalName", IsAscending = true });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserPrincipalName_Descending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ImportUserPrincipalName", IsAscending = false });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ChatThreadFilter"))
			{
				this.ChatThreadFilter = this.ChatThreadFilter.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Value, "ChatThreadFilter", "String", "ChatThreadFilter", this.ChatThreadFilter));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ChatThreadFilter_Ascending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ChatThreadFilter", IsAscending = true });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ChatThreadFilter_Descending"))
			{
				orders.Add(new ManagementProxy.ManagementService.Order() { PropertyName = "ChatThreadFilter", IsAscending = false });
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				// Status is declared string[], so binding already delivers strings and no PSObject
				// unwrapping step is applied here, unlike the object[] filters.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Integer, "Status", "ManagementProxy.ManagementService.ConversationItemMigrationStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", this.Status));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("MigrationType"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Integer, "MigrationType", "ManagementProxy.ManagementService.MailboxQueueTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "MigrationType", this.MigrationType));
			}

			// Runs only after every parameter has been read. Any two sort switches, for example
			// SortBy_CreateDate_Ascending with SortBy_UpdateDate_Descending, give Count 2 and
			// throw before a request is built.
			if (orders.Count > 1)
			{
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// EntityName comes from the proxy type's name, giving "ConversationLineItem", so
			// renaming that type changes the entity requested. IsOrCondition false keeps the
			// filters from being OR-combined. With no filter parameters bound, Filters is an empty
			// array.
			RetrieveRequest retrieveRequest = new RetrieveRequest()
			{
				Ticket = this.Ticket,
				EntityName = typeof(ManagementProxy.ManagementService.ConversationLineItem).Name,
				Offset = this.PageOffset,
				Count = this.PageSize,
				Condition = new ManagementProxy.ManagementService.Condition()
				{
					IsOrCondition = false,
					Filters = filters.ToArray(),
				}
			};

			// Every join is INNER, so only rows with a matching other-entity row that passes the
			// group's filters can come back.
			foreach (KeyValuePair<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> kvp in otherEntityToOtherEntityFiltersDictionary)
            {
				Tuple<string, string> otherEntityKey = kvp.Key;
				string otherEntityAlias;
				string otherEntityName;
				// Example: a key whose second item is "AssignedToUser" yields entity SystemUser
				// with alias AssignedToUser. A key whose second item is "Customer" misses the
				// lookup and yields entity Customer with a null alias.
				if (this.entityAliasToEntityNameDictionary.TryGetValue(otherEntityKey.Item2, out otherEntityName))
                {
					otherEntityAlias = otherEntityKey.Item2;
                }
				else
                {
					otherEntityName = otherEntityKey.Item2;
					otherEntityAlias = null;
				}

				// If there are filters on the other entity, we'll need to have a join on the other entity.
				joins.Add(new Join()
				{
					Type = JoinType.INNER,
					OtherEntityName = otherEntityName,
					OtherEntityAlias = otherEntityAlias,
					Condition = new ManagementProxy.ManagementService.Condition()
					{
						Filters = kvp.Value.ToArray(),
					},
				});
            }

			// Joins and orders are assigned after the loop so the request carries every join;
			// because of the earlier check, orders holds at most one entry.
			retrieveRequest.Joins = joins.ToArray();
			retrieveRequest.Orders = orders.ToArray();

			// Distinct rows are requested only when HasData reports joins; without joins,
			// ApplyDistinct is left unset before the request goes to RetrieveEntities.
			if (retrieveRequest.Joins.HasData())
            {
				retrieveRequest.ApplyDistinct = true;
            }

			// Retrieve all elements in the enumeration.
			this.RetrieveEntities<ConversationLineItem, WelsaDex.PowerShell.DTOs.BT.ConversationLineItemDTO>(retrieveRequest,
				entity => new WelsaDex.PowerShell.DTOs.BT.ConversationLineItemDTO(entity),
				this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
		}
	}
}
