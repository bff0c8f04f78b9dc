/*
 * Builds one retrieve query for WorkgroupDeploymentProLicenseNumber entities from whichever filter
 * and sort parameters the caller bound, then hands it to RetrieveEntities, which also gets the DTO
 * conversion. Each bound filter parameter adds filters through RetrieveFiltersForParameter. The
 * two SortBy_ switches add at most one Order. Any entries in dynamicJoinFilters become left joins,
 * with their entity names resolved through the two lookup dictionaries. Filters, orders and joins
 * are all collected first, and the request is assembled only after every parameter has been read.
 */
namespace WelsaDex.Powershell.Cmdlets {

using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using ObteNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

/// <summary>
/// Represents the DeploymentPro license number a  has.
/// </summary>
[Cmdlet(VerbsCommon.Get, "BT_WorkgroupDeploymentProLicenseNumber")]
[Description("Represents the DeploymentPro license number a  has.")]
public class GetBTWorkgroupDeploymentProLicenseNumber : WelsaDex.Powershell.Cmdlets.BTBaseCmdLet {

	///<summary>
	/// Page offset value.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
	public System.Int32 PageOffset;
	
	///<summary>
	/// Page size value, indicates the max amount of entities retrieved in one request.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
	public System.Int32 PageSize = 100;
	
	///<summary>
	/// Retrieve all results.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
	public SwitchParameter RetrieveAll;
	
	///<summary>
	/// Whether passwords are unmasked.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
	public System.Boolean ShouldUnmaskProperties;
	
	///<summary>
	/// ID.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
	[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
	public System.Object[] Id;
	
	///<summary>
	/// Is deleted.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
	[Alias("FilterBy_Boolean_IsDeleted")]
	public System.String IsDeleted;
	
	///<summary>
	/// The workgroup organization ID.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "The workgroup organization ID.", DontShow = false)]
	[Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
	public System.Object[] WorkgroupOrganizationId;
	
	///<summary>
	/// The quantity of DeploymentPro licenses the  has.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "The quantity of DeploymentPro licenses the  has.", DontShow = false)]
	[Alias("FilterBy_Int32_LicenseQuantity", "FilterBy_Int32_LicenseQuantity_IN")]
	public System.Object[] LicenseQuantity;
	
	///<summary>
	/// Sort by LicenseQuantity.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Sort by LicenseQuantity.", DontShow = false)]
	public SwitchParameter SortBy_LicenseQuantity_Ascending;
	
	///<summary>
	/// Sort by LicenseQuantity.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Sort by LicenseQuantity.", DontShow = false)]
	public SwitchParameter SortBy_LicenseQuantity_Descending;
	
	/// <summary>
	/// Maps a pair of entity names to the pair of property names that link them. The first item of
	/// each value belongs to the first entity and the second item to the second entity. For
	/// example, Workgroup to Customer links Workgroup's Id to Customer's WorkgroupId.
	/// </summary>
	private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>() {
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
	/// Turns a join alias into the real entity name it stands for. A name missing from here is used
	/// as the entity name itself, with no alias.
	/// </summary>
	private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>() {
		{"ActiveSubscription", "Subscription"},
		{"AssignedToUser", "SystemUser"},
	};
	
	///<summary>
	/// InternalProcess
	///</summary>
	protected override void InternalProcess() {
		var filters = new List<Filter>();
		var orders = new List<Order>();
		var joins = new List<Join>();
		// Keyed by an entity pair whose second item names the joined entity or an alias for it.
		// The filters in each entry become the condition of one left join in the loop below.
		var dynamicJoinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();
		
		if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
			// Values from the command line can arrive wrapped in PSObject, so each element is
			// replaced by its BaseObject before filtering. The unwrapped array is also written
			// back to the field.
			this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
			var idFilters = RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "Id", "Guid", "Id", this.Id);
			filters.AddRange(idFilters);
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
			// IsDeleted is a single string rather than an array, so it is wrapped in a one-element
			// array and marked Single, together with the Boolean type name.
			var isDeletedFilters = RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted });
			filters.AddRange(isDeletedFilters);
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
			this.WorkgroupOrganizationId = this.WorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
			var workgroupOrganizationIdFilters = RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", this.WorkgroupOrganizationId);
			filters.AddRange(workgroupOrganizationIdFilters);
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("LicenseQuantity")) {
			this.LicenseQuantity = this.LicenseQuantity.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
			var licenseQuantityFilters = RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Array, "LicenseQuantity", "Int32", "LicenseQuantity", this.LicenseQuantity);
			filters.AddRange(licenseQuantityFilters);
		}
		// Each switch is checked by whether it was bound, not by its value. Passing
		// -SortBy_LicenseQuantity_Ascending:$false therefore still adds an ascending order.
		if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_LicenseQuantity_Ascending"))
		{
			orders.Add(new Order { PropertyName = "LicenseQuantity", IsAscending = true });
		}
		if(this.MyInvocation.BoundParameters.ContainsKey("SortBy_LicenseQuantity_Descending"))
		{
			orders.Add(new Order { PropertyName = "LicenseQuantity", IsAscending = false });
		}
		// Passing both switches gives two orders, so the cmdlet throws here before anything is
		// sent. Passing neither leaves the list empty, and no order is requested.
		if (orders.Count > 1)
		{
		    throw new System.Exception("Only one SortBy_ switch should be specified.");
		}
		
		var retrieveRequest = new RetrieveRequest();
		retrieveRequest.Ticket = this.Ticket;
		retrieveRequest.EntityName = typeof(WorkgroupDeploymentProLicenseNumber).Name;
		// PageOffset defaults to 0 and PageSize to 100. Without paging parameters, the request
		// carries offset 0 and count 100.
		retrieveRequest.Offset = this.PageOffset;
		retrieveRequest.Count = this.PageSize;
		// Filters from every bound parameter go into one condition with IsOrCondition false, so
		// the parameters are not treated as alternatives. For example, -Id and -LicenseQuantity
		// together narrow by both.
		retrieveRequest.Condition = new Condition { IsOrCondition = false, Filters = filters.ToArray() };
		foreach (var joinKeyValue in dynamicJoinFilters) {
			var uniqueEntityAlias = joinKeyValue.Key;
			string entityName;
			string otherEntityAlias = null;
		
			// If the second item is a known alias, the join targets the real entity under that
			// alias. For example, ActiveSubscription joins Subscription with alias
			// ActiveSubscription, while Customer joins Customer with a null alias.
			if (entityAliasToEntityNameDictionary.TryGetValue(uniqueEntityAlias.Item2, out entityName)) {
				otherEntityAlias = uniqueEntityAlias.Item2;
			}
			else {
				entityName = uniqueEntityAlias.Item2;
			}
		
			joins.Add(new Join() {
				Type = JoinType.Left,
				OtherEntityName = entityName,
				OtherEntityAlias = otherEntityAlias,
				Condition = new Condition { Filters = joinKeyValue.Value.ToArray()}
			});
		}
		retrieveRequest.Joins = joins.ToArray();
		retrieveRequest.Orders = orders.ToArray();
		// ApplyDistinct is set only when the joins array holds data, because a left join can
		// return a main entity once per matching joined row. Without joins, the flag keeps its
		// default.
		if (retrieveRequest.Joins.HasData())
		{
		    retrieveRequest.ApplyDistinct = true;
		}
		// RetrieveEntities receives the request and a converter that wraps each returned entity in
		// a DTO. It also gets RetrieveAll, PageSize and ShouldUnmaskProperties, because this
		// method writes nothing itself.
		RetrieveEntities<WorkgroupDeploymentProLicenseNumber, WorkgroupDeploymentProLicenseNumberDTO>(retrieveRequest, (WorkgroupDeploymentProLicenseNumber entity) => {
			return new WorkgroupDeploymentProLicenseNumberDTO(entity);
		}, RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
	}
}
}
