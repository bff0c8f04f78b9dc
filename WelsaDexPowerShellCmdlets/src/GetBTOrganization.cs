/*
 * Cmdlet that reads Organization records from the management service and writes them out as
 * OrganizationDTO objects. InternalProcess looks at each parameter the caller actually bound. Each
 * one becomes a filter or a sort order, and at most one sort order is allowed. These go into a
 * RetrieveRequest together with the inherited Ticket and the paging values. Any entries in
 * entityToFiltersDictionary become inner joins. The finished request goes to the inherited
 * RetrieveEntities, together with a converter, the RetrieveAll switch, the page size and the
 * unmask flag.
 */
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy;
using ManagementProxy.ManagementService;
using ObteNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Registers the command as Get-BT_Organization, and every parameter declared below is
	/// optional.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_Organization")]
	[Description("Represents an organization.")]
	public class GetBTOrganization : BTBaseCmdLet
	{
		#region Pagination

		/// <summary>
		/// Used twice, as request.Count for the first request and again as the pageSize argument of
		/// RetrieveEntities, so it sets the size of each fetched page.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
		public int PageSize = 100;

		/// <summary>
		/// Copied into request.Offset, so it chooses where the first page starts; the default of 0
		/// starts at the beginning.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
		public int PageOffset = 0;

		/// <summary>
		/// Passed straight to RetrieveEntities, next to PageSize; this cmdlet does not check it
		/// itself.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// Handed unchanged to RetrieveEntities; nothing in this class reads it.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
		public Boolean ShouldUnmaskProperties = false;

		// Explicitly mention the non member related entity names that are used as relations in this entity
		Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
		{
			{ Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
			{ Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
			{ Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
			{ Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
			{ Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
			{ Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{ Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
			{ Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{ Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
			{ Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
			{ Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{ Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{ Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
			{ Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{ Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")}
		};

		// These are the entity names that have alias
		Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
		{
			{ "ActiveSubscription", "Subscription" },
			{ "AssignedToUser", "SystemUser" }
		};

		#endregion

		#region Equals filters

#pragma warning disable CS0108
		/// <summary>
		/// Declared as Object[] so that mixed or pipeline-wrapped values can bind; the second alias
		/// lets the _IN spelling bind to the same field. The CS0108 suppression around these fields
		/// silences warnings about fields that hide inherited members.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
		public Object[] Id;

		/// <summary>
		/// Kept as a String even though the filter is sent with the "Boolean" type name, so turning
		/// the text into a boolean is left to RetrieveFiltersForParameter.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
		public String IsDeleted;

		/// <summary>
		/// Each string is sent with the DateTimeUTCArray kind; reading the dates is done by
		/// RetrieveFiltersForParameter.
		/// </summary>
		[Alias("FilterBy_DateTime_Created")]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] Created;
		/// <summary>
		/// Only the presence of the switch counts, because InternalProcess checks
		/// BoundParameters.ContainsKey, so -SortBy_Created_Ascending:$false still adds an ascending
		/// order.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Ascending;
		/// <summary>
		/// Setting this together with the ascending switch produces two orders and makes
		/// InternalProcess throw.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Descending;

		[Alias("FilterBy_DateTime_Updated")]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] Updated;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Descending;

		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
		public Object[] Version;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Descending;

		[Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public Object[] Name;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
		public SwitchParameter SortBy_Name_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
		public SwitchParameter SortBy_Name_Descending;

		/// <summary>
		/// Filtered using the assembly-qualified name of the OrganizationType enum instead of a
		/// primitive type name.
		/// </summary>
		[Alias("FilterBy_Type")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
		public String[] Type;

		[Alias("FilterBy_Int32_PurgePeriod", "FilterBy_Int32_PurgePeriod_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Purge period in days.", DontShow = false)]
		public Object[] PurgePeriod;
		[Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.", DontShow = false)]
		public SwitchParameter SortBy_PurgePeriod_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.", DontShow = false)]
		public SwitchParameter SortBy_PurgePeriod_Descending;

		[Alias("FilterBy_DateTime_PurgeDate")]
		[Parameter(Mandatory = false, HelpMessage = "Date of last purge.", DontShow = false)]
		public String[] PurgeDate;
		[Parameter(Mandatory = false, HelpMessage = "Sort by PurgeDate.", DontShow = false)]
		public SwitchParameter SortBy_PurgeDate_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by PurgeDate.", DontShow = false)]
		public SwitchParameter SortBy_PurgeDate_Descending;

		[Alias("FilterBy_Boolean_IsProvisioned")]
		[Parameter(Mandatory = false, HelpMessage = "Indicates whether the organization has been provisioned.", DontShow = false)]
		public String IsProvisioned;

		[Alias("FilterBy_String_ShortName", "FilterBy_String_ShortName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Short name, which is the domain name of the first user of the company, without the extension (e.g. \"welsadex\").", DontShow = false)]
		public Object[] ShortName;
		[Parameter(Mandatory = false, HelpMessage = "Sort by ShortName.", DontShow = false)]
		public SwitchParameter SortBy_ShortName_Ascending;
		[Parameter(Mandatory = false, HelpMessage = "Sort by ShortName.", DontShow = false)]
		public SwitchParameter SortBy_ShortName_Descending;
#pragma warning restore CS0108

		#endregion

		/// <summary>
		/// Execute the command
		/// </summary>
		protected override void InternalProcess()
		{
			// Collects equality filters from all bound parameters; they later make up the
			// request's top-level condition.
			List<Filter> filters = new List<Filter>();
			// Holds at most one entry by the time the request is built, because of the count check
			// below.
			List<Order> orders = new List<Order>();
			List<Join> joins = new List<Join>();

			// Keyed by a pair of entity names; each list of filters becomes the condition of one
			// inner join, with Item2 naming the joined entity or its alias.
			Dictionary<Tuple<String, String>, List<Filter>> entityToFiltersDictionary = new Dictionary<Tuple<String, String>, List<Filter>>();

			#region Equals filters
			// BoundParameters holds only what the caller passed, so default field values never
			// turn into filters.
			if (MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				// Values from the pipeline or from expressions can arrive wrapped in PSObject;
				// unwrapping to BaseObject passes, for example, a Guid instead of its wrapper to
				// the filter builder. The field itself is overwritten with the unwrapped array.
				Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// The arguments are the value kind, the parameter name, the type name, the entity
				// property name and the values; the returned filters are appended, since a single
				// parameter may produce several.
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Id", "Guid", "Id", Id));
			}

			if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", IsDeleted));

			if (MyInvocation.BoundParameters.ContainsKey("Created"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeUTCArray, "Created", "DateTime", "Created", Created));
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
				orders.Add(new Order() { PropertyName = "Created", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
				orders.Add(new Order() { PropertyName = "Created", IsAscending = false });

			if (MyInvocation.BoundParameters.ContainsKey("Updated"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeUTCArray, "Updated", "DateTime", "Updated", Updated));
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
				orders.Add(new Order() { PropertyName = "Updated", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
				orders.Add(new Order() { PropertyName = "Updated", IsAscending = false });

			if (MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Version", "Int32", "Version", Version));
			}
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
				orders.Add(new Order() { PropertyName = "Version", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
				orders.Add(new Order() { PropertyName = "Version", IsAscending = false });

			if (MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "Name", "String", "Name", Name));
			}
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
				orders.Add(new Order() { PropertyName = "Name", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
				orders.Add(new Order() { PropertyName = "Name", IsAscending = false });

			// Uses the String kind even though the field is an array, with the enum's
			// assembly-qualified name as the type, unlike the array kinds used for the other
			// multi-value fields.
			if (MyInvocation.BoundParameters.ContainsKey("Type"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Type", "ManagementProxy.ManagementService.OrganizationType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));

			if (MyInvocation.BoundParameters.ContainsKey("PurgePeriod"))
			{
				PurgePeriod = PurgePeriod.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "PurgePeriod", "Int32", "PurgePeriod", PurgePeriod));
			}
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Ascending"))
				orders.Add(new Order() { PropertyName = "PurgePeriod", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Descending"))
				orders.Add(new Order() { PropertyName = "PurgePeriod", IsAscending = false });

			if (MyInvocation.BoundParameters.ContainsKey("PurgeDate"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTimeUTCArray, "PurgeDate", "DateTime", "PurgeDate", PurgeDate));
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeDate_Ascending"))
				orders.Add(new Order() { PropertyName = "PurgeDate", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeDate_Descending"))
				orders.Add(new Order() { PropertyName = "PurgeDate", IsAscending = false });

			if (MyInvocation.BoundParameters.ContainsKey("IsProvisioned"))
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsProvisioned", "Boolean", "IsProvisioned", IsProvisioned));

			if (MyInvocation.BoundParameters.ContainsKey("ShortName"))
			{
				ShortName = ShortName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ObjectArray, "ShortName", "String", "ShortName", ShortName));
			}
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_ShortName_Ascending"))
				orders.Add(new Order() { PropertyName = "ShortName", IsAscending = true });
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_ShortName_Descending"))
				orders.Add(new Order() { PropertyName = "ShortName", IsAscending = false });

			#endregion

			#region Sort by

			// Two SortBy_ switches give two orders, for example ascending and descending on
			// Created, and the request is never sent; with no switch at all the request goes out
			// unsorted.
			if (orders.Count > 1)
				throw new Exception("Only one SortBy_ switch should be specified.");

			#endregion

			#region Perform request
			var request = new RetrieveRequest();
			request.Ticket = Ticket;
			// typeof(Organization).Name yields "Organization", tying the entity name to the
			// service type without a hard-coded string.
			request.EntityName = typeof(Organization).Name;
			// Paging comes from the parameters as given; no range check is made here, so a zero or
			// negative value reaches the service unchanged.
			request.Offset = PageOffset;
			request.Count = PageSize;
			// IsOrCondition is false, so the filters are not joined by OR: an organization has to
			// meet every bound filter, for example both Name and IsProvisioned.
			request.Condition = new Condition()
			{
				IsOrCondition = false,
				Filters = filters.ToArray()
			};
			// Each dictionary entry turns into one join, so an empty dictionary leaves joins empty
			// and the request has no joins.
			foreach (KeyValuePair<Tuple<String, String>, List<Filter>> pair in entityToFiltersDictionary)
			{
				// Add in the join filters, deciding if the entityName is an entityAlias
				String otherEntityName;
				String otherEntityAlias = null;
				// Resolves aliases: a key of "ActiveSubscription" yields OtherEntityName
				// "Subscription" with OtherEntityAlias "ActiveSubscription", while "Customer" is
				// not in the alias map, so the name is "Customer" and the alias stays null.
				if (entityAliasToEntityNameDictionary.TryGetValue(pair.Key.Item2, out otherEntityName))
				{
					otherEntityAlias = pair.Key.Item2;
				}
				else
				{
					otherEntityName = pair.Key.Item2;
				}

				// An inner join keeps only organizations that have a matching related row, and its
				// condition carries just that pair's filters.
				joins.Add(new Join()
				{
					Type = JoinType.Inner,
					OtherEntityName = otherEntityName,
					OtherEntityAlias = otherEntityAlias,
					Condition = new Condition() { Filters = pair.Value.ToArray() }
				});
			}
			// Joins and Orders are set after the loop so that the finished lists are copied into
			// arrays.
			request.Joins = joins.ToArray();
			request.Orders = orders.ToArray();
			// An organization that matches several joined rows can come back more than once, so
			// distinct results are asked for only when at least one join exists.
			if (request.Joins.HasData())
			{
				request.ApplyDistinct = true;
			}
			// The lambda wraps each returned service entity in a new OrganizationDTO; paging over
			// every page when RetrieveAll is set, and unmasking, are left to RetrieveEntities.
			RetrieveEntities<Organization, OrganizationDTO>(request, (ManagementProxy.ManagementService.Organization entity) => { return new OrganizationDTO(entity); }, RetrieveAll, PageSize, ShouldUnmaskProperties);
			#endregion
		}
	}
}
