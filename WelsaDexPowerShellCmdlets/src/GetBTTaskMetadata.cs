/*
 * Defines the Get-BT_TaskMetadata PowerShell command, which turns the parameters given on one call
 * into a retrieve request for TaskMetadata entities and has the base class run it. InternalProcess
 * checks each filter parameter and each sort switch in a fixed order. Every bound filter adds to
 * one shared filter list, and every bound SortBy_ switch adds one Order. After all of them, the
 * call is rejected if more than one order was collected. The filters, page settings, any
 * per-entity filter groups (as left joins) and the orders then go into a RetrieveRequest.
 * RetrieveEntities runs that request, with a converter that wraps each TaskMetadata in a
 * TaskMetadataDTO.
 */
using ObteNix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Registers the command name Get-BT_TaskMetadata with PowerShell, and the Description
	/// attribute gives it a help summary.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_TaskMetadata")]
	[System.ComponentModel.Description("Describes different types of tasks and how they behave.")] 
	public class GetBTTaskMetadata : BTBaseCmdLet
	{
		#region Page Parameters

		/// <summary>
		/// Used twice: as the request Count and as the page size argument of RetrieveEntities. With
		/// the defaults a call asks for Offset 0 and Count 100.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
		public int PageSize = 100;

		/// <summary>
		/// Copied unchanged into the request Offset. The default 0 starts at the first record.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
		public int PageOffset = 0;

		/// <summary>
		/// Only forwarded to RetrieveEntities. This class makes a single request and does not loop
		/// over pages itself.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// Passed as the last argument of RetrieveEntities. The field default false applies
		/// whenever the parameter is not given.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
		public bool ShouldUnmaskProperties = false;
		#endregion

		#region Adding dynamically generated properties for this cmdlet.

		/// <summary>
		/// Typed object[] so that values of any kind, including PSObject-wrapped ones, can bind.
		/// Both aliases bind to this one parameter, and BoundParameters records it under the name
		/// Id, which is the key InternalProcess checks.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public object[] Id;

		/// <summary>
		/// Kept as a single string rather than a bool. InternalProcess sends it down the Literal
		/// path with the type name Boolean, so the text is converted by the helper, not by
		/// parameter binding.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public string IsDeleted;

		/// <summary>
		/// Accepts several strings for the DateTime filter path. The strings are handed on as
		/// typed, with no parsing in this class.
		/// </summary>
		[Alias("FilterBy_DateTime_Created")]
		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public string[] Created;

		/// <summary>
		/// A sort switch takes effect only by being bound: InternalProcess checks BoundParameters,
		/// not the switch value. At most one SortBy_ switch may be bound per call.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
		public SwitchParameter SortBy_Created_Ascending;

		/// <summary>
		/// Produces an Order on Created with IsAscending false. Binding it together with the
		/// ascending switch gives two orders, so the call throws.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.")]
		public SwitchParameter SortBy_Created_Descending;

		/// <summary>
		/// Works like Created: its strings go to the DateTime filter path, and its two switches add
		/// one ascending or descending Order.
		/// </summary>
		[Alias("FilterBy_DateTime_Updated")]
		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public string[] Updated;

		/// <summary>
		/// Adds an ascending Order on Updated and counts toward the limit of one sort per call.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
		public SwitchParameter SortBy_Updated_Ascending;

		/// <summary>
		/// Adds a descending Order on Updated and counts toward the limit of one sort per call.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.")]
		public SwitchParameter SortBy_Updated_Descending;

		/// <summary>
		/// Int32 filter values are accepted as object[] and unwrapped from PSObject in
		/// InternalProcess before the helper gets them, with Int32 as the type name.
		/// </summary>
		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public object[] Version;

		/// <summary>
		/// Adds an ascending Order on Version.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
		public SwitchParameter SortBy_Version_Ascending;

		/// <summary>
		/// Adds a descending Order on Version.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
		public SwitchParameter SortBy_Version_Descending;

		/// <summary>
		/// Goes through the same Alias path and Int32 type name as Version. It has its own pair of
		/// sort switches.
		/// </summary>
		[Alias("FilterBy_Int32_EditVersion", "FilterBy_Int32_EditVersion_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The current TaskMetadata version in MSPC.")]
		public object[] EditVersion;

		/// <summary>
		/// Adds an ascending Order on EditVersion.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by EditVersion.")]
		public SwitchParameter SortBy_EditVersion_Ascending;

		/// <summary>
		/// Adds a descending Order on EditVersion.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by EditVersion.")]
		public SwitchParameter SortBy_EditVersion_Descending;

		/// <summary>
		/// The Guid columns (Id, SystemUserId, WorkgroupOrganizationId, DefaultAssignedToUserId,
		/// DefaultAssignedToTeamId) have filter parameters but no SortBy_ switches, so this command
		/// cannot sort by them.
		/// </summary>
		[Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID of system user wo created the task metadata.")]
		public object[] SystemUserId;

		/// <summary>
		/// Filter-only Guid column, built through the Alias path with type name Guid.
		/// </summary>
		[Alias("FilterBy_Guid_WorkgroupOrganizationId", "FilterBy_Guid_WorkgroupOrganizationId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.")]
		public object[] WorkgroupOrganizationId;

		/// <summary>
		/// Filter-only Guid column. The _IN alias binds to this same field.
		/// </summary>
		[Alias("FilterBy_Guid_DefaultAssignedToUserId", "FilterBy_Guid_DefaultAssignedToUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who owns executing this task.")]
		public object[] DefaultAssignedToUserId;

		/// <summary>
		/// Filter-only Guid column, unwrapped from PSObject before its filters are built.
		/// </summary>
		[Alias("FilterBy_Guid_DefaultAssignedToTeamId", "FilterBy_Guid_DefaultAssignedToTeamId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the default team who owns executing this task.")]
		public object[] DefaultAssignedToTeamId;

		/// <summary>
		/// String filter values are unwrapped from PSObject and sent with type name String. This
		/// column also has ascending and descending sort switches.
		/// </summary>
		[Alias("FilterBy_String_CallbackHandlerName", "FilterBy_String_CallbackHandlerName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Callback handler name.")]
		public object[] CallbackHandlerName;

		/// <summary>
		/// Adds an ascending Order on CallbackHandlerName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
		public SwitchParameter SortBy_CallbackHandlerName_Ascending;

		/// <summary>
		/// Adds a descending Order on CallbackHandlerName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CallbackHandlerName.")]
		public SwitchParameter SortBy_CallbackHandlerName_Descending;

		/// <summary>
		/// Filtered and sorted the same way as CallbackHandlerName, under its own property name
		/// AdditionalCallbackHandlerNames.
		/// </summary>
		[Alias("FilterBy_String_AdditionalCallbackHandlerNames", "FilterBy_String_AdditionalCallbackHandlerNames_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Additional callback handler names.
            These are used so each metadata can support
            more than one action handler. For operations
            that manage the lifecycle of the metadata, they
            use the default handler (specified in 
            CallbackHandlerName).")]
		public object[] AdditionalCallbackHandlerNames;

		/// <summary>
		/// Adds an ascending Order on AdditionalCallbackHandlerNames.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
		public SwitchParameter SortBy_AdditionalCallbackHandlerNames_Ascending;

		/// <summary>
		/// Adds a descending Order on AdditionalCallbackHandlerNames.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalCallbackHandlerNames.")]
		public SwitchParameter SortBy_AdditionalCallbackHandlerNames_Descending;

		/// <summary>
		/// String filter on Name. Its field is overwritten with unwrapped values when bound.
		/// </summary>
		[Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name, a friendly name.")]
		public object[] Name;

		/// <summary>
		/// Adds an ascending Order on Name.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
		public SwitchParameter SortBy_Name_Ascending;

		/// <summary>
		/// Adds a descending Order on Name.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
		public SwitchParameter SortBy_Name_Descending;

		/// <summary>
		/// String filter and sort pair on KeyName, handled like Name.
		/// </summary>
		[Alias("FilterBy_String_KeyName", "FilterBy_String_KeyName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.")]
		public object[] KeyName;

		/// <summary>
		/// Adds an ascending Order on KeyName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
		public SwitchParameter SortBy_KeyName_Ascending;

		/// <summary>
		/// Adds a descending Order on KeyName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.")]
		public SwitchParameter SortBy_KeyName_Descending;

		/// <summary>
		/// String filter and sort pair on Description. The field name matches the property name
		/// sent to the service.
		/// </summary>
		[Alias("FilterBy_String_Description", "FilterBy_String_Description_IN")]
		[Parameter(Mandatory = false, HelpMessage = "High-level description.")]
		public object[] Description;

		/// <summary>
		/// Adds an ascending Order on Description.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Description.")]
		public SwitchParameter SortBy_Description_Ascending;

		/// <summary>
		/// Adds a descending Order on Description.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Description.")]
		public SwitchParameter SortBy_Description_Descending;

		/// <summary>
		/// String filter and sort pair on Instructions.
		/// </summary>
		[Alias("FilterBy_String_Instructions", "FilterBy_String_Instructions_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Guidance, list of things the user needs to do.")]
		public object[] Instructions;

		/// <summary>
		/// Adds an ascending Order on Instructions.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Instructions.")]
		public SwitchParameter SortBy_Instructions_Ascending;

		/// <summary>
		/// Adds a descending Order on Instructions.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Instructions.")]
		public SwitchParameter SortBy_Instructions_Descending;

		/// <summary>
		/// Enum-backed columns like this one take plain string names, have no _IN alias and no sort
		/// switches. InternalProcess pairs them with an assembly-qualified enum type name on the
		/// ByType path.
		/// </summary>
		[Alias("FilterBy_DefaultCategory")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DefaultCategory.")]
		public string[] DefaultCategory;

		/// <summary>
		/// Enum-backed filter. Its strings are read against the Priority type named in
		/// InternalProcess.
		/// </summary>
		[Alias("FilterBy_DefaultPriority")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DefaultPriority.")]
		public string[] DefaultPriority;

		/// <summary>
		/// Int32 filter and sort pair, handled like Version.
		/// </summary>
		[Alias("FilterBy_Int32_DefaultReminderPeriodInMinutes", "FilterBy_Int32_DefaultReminderPeriodInMinutes_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Default period (in minutes) to reach reminder time.")]
		public object[] DefaultReminderPeriodInMinutes;

		/// <summary>
		/// Adds an ascending Order on DefaultReminderPeriodInMinutes.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultReminderPeriodInMinutes.")]
		public SwitchParameter SortBy_DefaultReminderPeriodInMinutes_Ascending;

		/// <summary>
		/// Adds a descending Order on DefaultReminderPeriodInMinutes.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultReminderPeriodInMinutes.")]
		public SwitchParameter SortBy_DefaultReminderPeriodInMinutes_Descending;

		/// <summary>
		/// Enum-backed filter, paired with the DateRepresentType name on the ByType path.
		/// </summary>
		[Alias("FilterBy_DefaultDueByType")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DefaultDueByType.")]
		public string[] DefaultDueByType;

		/// <summary>
		/// DateTime filter strings plus a sort pair, handled like Created.
		/// </summary>
		[Alias("FilterBy_DateTime_DefaultDueBy")]
		[Parameter(Mandatory = false, HelpMessage = "Default due date.")]
		public string[] DefaultDueBy;

		/// <summary>
		/// Adds an ascending Order on DefaultDueBy.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueBy.")]
		public SwitchParameter SortBy_DefaultDueBy_Ascending;

		/// <summary>
		/// Adds a descending Order on DefaultDueBy.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueBy.")]
		public SwitchParameter SortBy_DefaultDueBy_Descending;

		/// <summary>
		/// Int32 filter and sort pair on DefaultDueByMinutesFromStart.
		/// </summary>
		[Alias("FilterBy_Int32_DefaultDueByMinutesFromStart", "FilterBy_Int32_DefaultDueByMinutesFromStart_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Default due by minutes from start.")]
		public object[] DefaultDueByMinutesFromStart;

		/// <summary>
		/// Adds an ascending Order on DefaultDueByMinutesFromStart.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueByMinutesFromStart.")]
		public SwitchParameter SortBy_DefaultDueByMinutesFromStart_Ascending;

		/// <summary>
		/// Adds a descending Order on DefaultDueByMinutesFromStart.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultDueByMinutesFromStart.")]
		public SwitchParameter SortBy_DefaultDueByMinutesFromStart_Descending;

		/// <summary>
		/// DateTime filter strings plus a sort pair on DefaultReminderAt.
		/// </summary>
		[Alias("FilterBy_DateTime_DefaultReminderAt")]
		[Parameter(Mandatory = false, HelpMessage = "Default reminder date.")]
		public string[] DefaultReminderAt;

		/// <summary>
		/// Adds an ascending Order on DefaultReminderAt.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultReminderAt.")]
		public SwitchParameter SortBy_DefaultReminderAt_Ascending;

		/// <summary>
		/// Adds a descending Order on DefaultReminderAt.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DefaultReminderAt.")]
		public SwitchParameter SortBy_DefaultReminderAt_Descending;

		/// <summary>
		/// Enum-backed filter, paired with the TaskCompletionType name on the ByType path.
		/// </summary>
		[Alias("FilterBy_CompletionType")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CompletionType.")]
		public string[] CompletionType;

		/// <summary>
		/// String filter and sort pair on WorkflowType.
		/// </summary>
		[Alias("FilterBy_String_WorkflowType", "FilterBy_String_WorkflowType_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Workflow type.")]
		public object[] WorkflowType;

		/// <summary>
		/// Adds an ascending Order on WorkflowType.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowType.")]
		public SwitchParameter SortBy_WorkflowType_Ascending;

		/// <summary>
		/// Adds a descending Order on WorkflowType.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by WorkflowType.")]
		public SwitchParameter SortBy_WorkflowType_Descending;

		/// <summary>
		/// String filter and sort pair on ActivityName.
		/// </summary>
		[Alias("FilterBy_String_ActivityName", "FilterBy_String_ActivityName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Activity name.")]
		public object[] ActivityName;

		/// <summary>
		/// Adds an ascending Order on ActivityName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by ActivityName.")]
		public SwitchParameter SortBy_ActivityName_Ascending;

		/// <summary>
		/// Adds a descending Order on ActivityName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by ActivityName.")]
		public SwitchParameter SortBy_ActivityName_Descending;

		/// <summary>
		/// Int32 filter and sort pair on RetryCount.
		/// </summary>
		[Alias("FilterBy_Int32_RetryCount", "FilterBy_Int32_RetryCount_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Number of times the task has been retried.")]
		public object[] RetryCount;

		/// <summary>
		/// Adds an ascending Order on RetryCount.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by RetryCount.")]
		public SwitchParameter SortBy_RetryCount_Ascending;

		/// <summary>
		/// Adds a descending Order on RetryCount.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by RetryCount.")]
		public SwitchParameter SortBy_RetryCount_Descending;

		/// <summary>
		/// Single string sent down the Literal path with type name Boolean, like IsDeleted.
		/// </summary>
		[Alias("FilterBy_Boolean_IsSystemAdded")]
		[Parameter(Mandatory = false, HelpMessage = "Is added by the system.")]
		public string IsSystemAdded;

		/// <summary>
		/// Enum-backed filter, paired with the TaskLibraryReleaseLevel name.
		/// </summary>
		[Alias("FilterBy_LibraryReleaseLevel")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by LibraryReleaseLevel.")]
		public string[] LibraryReleaseLevel;

		/// <summary>
		/// Enum-backed filter, paired with the MetadataVisibility name.
		/// </summary>
		[Alias("FilterBy_Visibility")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.")]
		public string[] Visibility;

		/// <summary>
		/// String filter and sort pair on GroupName.
		/// </summary>
		[Alias("FilterBy_String_GroupName", "FilterBy_String_GroupName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Groups name for this task.")]
		public object[] GroupName;

		/// <summary>
		/// Adds an ascending Order on GroupName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by GroupName.")]
		public SwitchParameter SortBy_GroupName_Ascending;

		/// <summary>
		/// Adds a descending Order on GroupName.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by GroupName.")]
		public SwitchParameter SortBy_GroupName_Descending;

		/// <summary>
		/// Single string sent down the Literal path with type name Boolean.
		/// </summary>
		[Alias("FilterBy_Boolean_ShouldAutomaticallyStart")]
		[Parameter(Mandatory = false, HelpMessage = "Whether or not to automatically start the  tasks, taken from the .")]
		public string ShouldAutomaticallyStart;

		/// <summary>
		/// Enum-backed filter, paired with the AllowedExecutionEnvironmentType name.
		/// </summary>
		[Alias("FilterBy_AllowedExecutionEnvironment")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by AllowedExecutionEnvironment.")]
		public string[] AllowedExecutionEnvironment;
		#endregion
		#region Joins configurations

		private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary =
			new Dictionary<Tuple<string, string>, Tuple<string, string>>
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
		/// Maps a join alias to the real entity name. When a join key is found here, the loop sends
		/// both the mapped name and the alias; otherwise the key is used as the entity name with no
		/// alias. Example: AssignedToUser gives entity SystemUser with alias AssignedToUser.
		/// </summary>
		private Dictionary<string, string> entityAliasToEntityNameDictionary =
			new Dictionary<string, string>
			{
				{ "ActiveSubscription", "Subscription" },
				{ "AssignedToUser", "SystemUser" }
			};


		#endregion

		/// <summary>
		/// Works in three phases: collect filters and orders from the bound parameters, reject more
		/// than one order, then build the request, add joins and the distinct flag, and run it
		/// through RetrieveEntities.
		/// </summary>
		protected override void InternalProcess()
		{
			// Initialize the filter lists
			var filters = new List<ManagementProxy.ManagementService.Filter>();
			// Collects at most one usable Order. The count is checked only after every region has
			// run.
			var orders = new List<ManagementProxy.ManagementService.Order>();
			// Filled only from filterByEntity, one left join per entry.
			var joins = new List<ManagementProxy.ManagementService.Join>();
			// Keyed by a pair whose second item is the joined entity name or alias. Each value
			// list becomes the Condition of one join, kept apart from the main filters.
			var filterByEntity = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

			#region Id
			// BoundParameters holds only the parameters given on this call, so an unset filter is
			// skipped even though its field is null.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
				// Replaces each PSObject wrapper with its BaseObject so the helper sees the raw
				// value. A PSObject around a Guid becomes that Guid, while a plain string passes
				// through unchanged. The field is overwritten in place.
				this.Id = this.Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				// The arguments are the value kind, the parameter name, the column type name, the
				// property name and the values. For every column in this class the parameter name
				// and the property name are the same.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "Id", "Guid", "Id", this.Id));
			}
			#endregion
			#region IsDeleted
			// Literal columns are checked the same way, by whether the parameter was bound, not by
			// its value.
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				// Wraps the one string in a new one-element array because the helper takes
				// object[]. A bound null still gives an array of length one.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Literal, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
			}
			#endregion
			#region Created
			// DateTime columns skip PSObject unwrapping, because the field is string[] and binding
			// has already turned each element into a string.
			if (this.MyInvocation.BoundParameters.ContainsKey("Created")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", this.Created));
			}
			// Each sort switch adds exactly one Order naming the property and its direction.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Created", IsAscending = true });
			}
			// Both Created switches can be bound at once. That gives two orders, and the check
			// after all regions throws.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Created", IsAscending = false });
			}
			#endregion
			#region Updated
			// Same DateTime handling as Created, applied to Updated.
			if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", this.Updated));
			}
			// Ascending sort on Updated.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Updated", IsAscending = true });
			}
			// Descending sort on Updated.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Updated", IsAscending = false });
			}
			#endregion
			#region Version
			// Unwraps before building filters so the Int32 conversion in the helper gets plain
			// values.
			if (this.MyInvocation.BoundParameters.ContainsKey("Version")) {
				this.Version = this.Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "Version", "Int32", "Version", this.Version));
			}
			// Ascending sort on Version.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = true });
			}
			// Descending sort on Version.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = false });
			}
			#endregion
			#region EditVersion
			// Same Alias path and Int32 type name as Version.
			if (this.MyInvocation.BoundParameters.ContainsKey("EditVersion")) {
				this.EditVersion = this.EditVersion.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "EditVersion", "Int32", "EditVersion", this.EditVersion));
			}
			// Ascending sort on EditVersion.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EditVersion_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "EditVersion", IsAscending = true });
			}
			// Descending sort on EditVersion.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EditVersion_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "EditVersion", IsAscending = false });
			}
			#endregion
			#region SystemUserId
			// Guid filter only. No sort region follows, because this column has no sort switches.
			if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) {
				this.SystemUserId = this.SystemUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
			}
			#endregion
			#region WorkgroupOrganizationId
			// Guid filter only, built the same way as SystemUserId.
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
				this.WorkgroupOrganizationId = this.WorkgroupOrganizationId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "WorkgroupOrganizationId", "Guid", "WorkgroupOrganizationId", this.WorkgroupOrganizationId));
			}
			#endregion
			#region DefaultAssignedToUserId
			// Guid filter only.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToUserId")) {
				this.DefaultAssignedToUserId = this.DefaultAssignedToUserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "DefaultAssignedToUserId", "Guid", "DefaultAssignedToUserId", this.DefaultAssignedToUserId));
			}
			#endregion
			#region DefaultAssignedToTeamId
			// Guid filter only.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultAssignedToTeamId")) {
				this.DefaultAssignedToTeamId = this.DefaultAssignedToTeamId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "DefaultAssignedToTeamId", "Guid", "DefaultAssignedToTeamId", this.DefaultAssignedToTeamId));
			}
			#endregion
			#region CallbackHandlerName
			// String columns use the same unwrap-then-Alias pattern, with type name String.
			if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName")) {
				this.CallbackHandlerName = this.CallbackHandlerName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "CallbackHandlerName", "String", "CallbackHandlerName", this.CallbackHandlerName));
			}
			// Ascending sort on CallbackHandlerName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CallbackHandlerName", IsAscending = true });
			}
			// Descending sort on CallbackHandlerName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CallbackHandlerName_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CallbackHandlerName", IsAscending = false });
			}
			#endregion
			#region AdditionalCallbackHandlerNames
			// Unwraps and filters AdditionalCallbackHandlerNames as a String column.
			if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames")) {
				this.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "AdditionalCallbackHandlerNames", "String", "AdditionalCallbackHandlerNames", this.AdditionalCallbackHandlerNames));
			}
			// Ascending sort on AdditionalCallbackHandlerNames.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "AdditionalCallbackHandlerNames", IsAscending = true });
			}
			// Descending sort on AdditionalCallbackHandlerNames.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalCallbackHandlerNames_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "AdditionalCallbackHandlerNames", IsAscending = false });
			}
			#endregion
			#region Name
			// String filter on Name.
			if (this.MyInvocation.BoundParameters.ContainsKey("Name")) {
				this.Name = this.Name.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "Name", "String", "Name", this.Name));
			}
			// Ascending sort on Name.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Name", IsAscending = true });
			}
			// Descending sort on Name.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Name", IsAscending = false });
			}
			#endregion
			#region KeyName
			// String filter on KeyName.
			if (this.MyInvocation.BoundParameters.ContainsKey("KeyName")) {
				this.KeyName = this.KeyName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "KeyName", "String", "KeyName", this.KeyName));
			}
			// Ascending sort on KeyName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "KeyName", IsAscending = true });
			}
			// Descending sort on KeyName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "KeyName", IsAscending = false });
			}
			#endregion
			#region Description
			// String filter on Description.
			if (this.MyInvocation.BoundParameters.ContainsKey("Description")) {
				this.Description = this.Description.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "Description", "String", "Description", this.Description));
			}
			// Ascending sort on Description.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Description", IsAscending = true });
			}
			// Descending sort on Description.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Description", IsAscending = false });
			}
			#endregion
			#region Instructions
			// String filter on Instructions.
			if (this.MyInvocation.BoundParameters.ContainsKey("Instructions")) {
				this.Instructions = this.Instructions.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "Instructions", "String", "Instructions", this.Instructions));
			}
			// Ascending sort on Instructions.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Instructions_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Instructions", IsAscending = true });
			}
			// Descending sort on Instructions.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Instructions_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Instructions", IsAscending = false });
			}
			#endregion
			#region DefaultCategory
			// The ByType path gets the assembly-qualified name of the TaskCategory enum as its
			// type argument, so the user's strings can be read against that type. Renaming the
			// enum or its assembly means changing this string.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultCategory")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "DefaultCategory", "ManagementProxy.ManagementService.TaskCategory, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DefaultCategory", this.DefaultCategory));
			}
			#endregion
			#region DefaultPriority
			// ByType filter read against the Priority enum name.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultPriority")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "DefaultPriority", "ManagementProxy.ManagementService.Priority, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DefaultPriority", this.DefaultPriority));
			}
			#endregion
			#region DefaultReminderPeriodInMinutes
			// Int32 filter on DefaultReminderPeriodInMinutes, unwrapped first.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderPeriodInMinutes")) {
				this.DefaultReminderPeriodInMinutes = this.DefaultReminderPeriodInMinutes.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "DefaultReminderPeriodInMinutes", "Int32", "DefaultReminderPeriodInMinutes", this.DefaultReminderPeriodInMinutes));
			}
			// Ascending sort on DefaultReminderPeriodInMinutes.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultReminderPeriodInMinutes_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultReminderPeriodInMinutes", IsAscending = true });
			}
			// Descending sort on DefaultReminderPeriodInMinutes.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultReminderPeriodInMinutes_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultReminderPeriodInMinutes", IsAscending = false });
			}
			#endregion
			#region DefaultDueByType
			// ByType filter read against the DateRepresentType enum name.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByType")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "DefaultDueByType", "ManagementProxy.ManagementService.DateRepresentType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DefaultDueByType", this.DefaultDueByType));
			}
			#endregion
			#region DefaultDueBy
			// DateTime filter on DefaultDueBy, with the strings passed as given.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueBy")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "DefaultDueBy", "DateTime", "DefaultDueBy", this.DefaultDueBy));
			}
			// Ascending sort on DefaultDueBy.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueBy_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultDueBy", IsAscending = true });
			}
			// Descending sort on DefaultDueBy.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueBy_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultDueBy", IsAscending = false });
			}
			#endregion
			#region DefaultDueByMinutesFromStart
			// Int32 filter on DefaultDueByMinutesFromStart, unwrapped first.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultDueByMinutesFromStart")) {
				this.DefaultDueByMinutesFromStart = this.DefaultDueByMinutesFromStart.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "DefaultDueByMinutesFromStart", "Int32", "DefaultDueByMinutesFromStart", this.DefaultDueByMinutesFromStart));
			}
			// Ascending sort on DefaultDueByMinutesFromStart.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueByMinutesFromStart_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultDueByMinutesFromStart", IsAscending = true });
			}
			// Descending sort on DefaultDueByMinutesFromStart.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultDueByMinutesFromStart_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultDueByMinutesFromStart", IsAscending = false });
			}
			#endregion
			#region DefaultReminderAt
			// DateTime filter on DefaultReminderAt.
			if (this.MyInvocation.BoundParameters.ContainsKey("DefaultReminderAt")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "DefaultReminderAt", "DateTime", "DefaultReminderAt", this.DefaultReminderAt));
			}
			// Ascending sort on DefaultReminderAt.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultReminderAt_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultReminderAt", IsAscending = true });
			}
			// Descending sort on DefaultReminderAt.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DefaultReminderAt_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "DefaultReminderAt", IsAscending = false });
			}
			#endregion
			#region CompletionType
			// ByType filter read against the TaskCompletionType enum name.
			if (this.MyInvocation.BoundParameters.ContainsKey("CompletionType")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "CompletionType", "ManagementProxy.ManagementService.TaskCompletionType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "CompletionType", this.CompletionType));
			}
			#endregion
			#region WorkflowType
			// String filter on WorkflowType, unwrapped first.
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkflowType")) {
				this.WorkflowType = this.WorkflowType.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "WorkflowType", "String", "WorkflowType", this.WorkflowType));
			}
			// Ascending sort on WorkflowType.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowType_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "WorkflowType", IsAscending = true });
			}
			// Descending sort on WorkflowType.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkflowType_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "WorkflowType", IsAscending = false });
			}
			#endregion
			#region ActivityName
			// String filter on ActivityName.
			if (this.MyInvocation.BoundParameters.ContainsKey("ActivityName")) {
				this.ActivityName = this.ActivityName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "ActivityName", "String", "ActivityName", this.ActivityName));
			}
			// Ascending sort on ActivityName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ActivityName_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ActivityName", IsAscending = true });
			}
			// Descending sort on ActivityName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ActivityName_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ActivityName", IsAscending = false });
			}
			#endregion
			#region RetryCount
			// Int32 filter on RetryCount, unwrapped first.
			if (this.MyInvocation.BoundParameters.ContainsKey("RetryCount")) {
				this.RetryCount = this.RetryCount.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "RetryCount", "Int32", "RetryCount", this.RetryCount));
			}
			// Ascending sort on RetryCount.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RetryCount_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RetryCount", IsAscending = true });
			}
			// Descending sort on RetryCount.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_RetryCount_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RetryCount", IsAscending = false });
			}
			#endregion
			#region IsSystemAdded
			// Literal Boolean filter, with the single string wrapped as for IsDeleted.
			if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Literal, "IsSystemAdded", "Boolean", "IsSystemAdded", new object[] { this.IsSystemAdded }));
			}
			#endregion
			#region LibraryReleaseLevel
			// ByType filter read against the TaskLibraryReleaseLevel enum name.
			if (this.MyInvocation.BoundParameters.ContainsKey("LibraryReleaseLevel")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "LibraryReleaseLevel", "ManagementProxy.ManagementService.TaskLibraryReleaseLevel, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "LibraryReleaseLevel", this.LibraryReleaseLevel));
			}
			#endregion
			#region Visibility
			// ByType filter read against the MetadataVisibility enum name.
			if (this.MyInvocation.BoundParameters.ContainsKey("Visibility")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "Visibility", "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Visibility", this.Visibility));
			}
			#endregion
			#region GroupName
			// String filter on GroupName.
			if (this.MyInvocation.BoundParameters.ContainsKey("GroupName")) {
				this.GroupName = this.GroupName.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Alias, "GroupName", "String", "GroupName", this.GroupName));
			}
			// Ascending sort on GroupName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_GroupName_Ascending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "GroupName", IsAscending = true });
			}
			// Descending sort on GroupName.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_GroupName_Descending")) {
				orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "GroupName", IsAscending = false });
			}
			#endregion
			#region ShouldAutomaticallyStart
			// Literal Boolean filter, with the single string wrapped in a one-element array.
			if (this.MyInvocation.BoundParameters.ContainsKey("ShouldAutomaticallyStart"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Literal, "ShouldAutomaticallyStart", "Boolean", "ShouldAutomaticallyStart", new object[] { this.ShouldAutomaticallyStart }));
			}
			#endregion
			#region AllowedExecutionEnvironment
			// ByType filter read against the AllowedExecutionEnvironmentType enum name. This is
			// the last filter region, so every filter exists before the sort check.
			if (this.MyInvocation.BoundParameters.ContainsKey("AllowedExecutionEnvironment")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.ByType, "AllowedExecutionEnvironment", "ManagementProxy.ManagementService.AllowedExecutionEnvironmentType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AllowedExecutionEnvironment", this.AllowedExecutionEnvironment));
			}
			#endregion

			// Zero or one order lets the call go on. For example, SortBy_Name_Ascending together
			// with SortBy_Version_Descending gives Count 2, so an exception is thrown before any
			// request is sent.
			if (orders.Count > 1) {
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// EntityName comes from the Type.Name of TaskMetadata, which is the short class name
			// without its namespace. The collected filters go into one top-level Condition with
			// IsOrCondition false.
			var request = new ManagementProxy.ManagementService.RetrieveRequest
			{
				Ticket = this.Ticket,
				EntityName = typeof(ManagementProxy.ManagementService.TaskMetadata).Name,
				Offset = this.PageOffset,
				Count = this.PageSize,
				Condition = new ManagementProxy.ManagementService.Condition
				{
					IsOrCondition = false,
					Filters = filters.ToArray()
				},
			};
			// Turns each group of per-entity filters into one join. The order of the joins follows
			// the order in which the dictionary enumerates its entries.
			foreach (var filterByEntityKeyValuePair in filterByEntity)
			{
				// Only the second item of the key is used here, as the name or alias of the joined
				// entity.
				var entityAndAlias = filterByEntityKeyValuePair.Key;
				string entityName;
				string entityAlias = null;
				// On a hit, TryGetValue writes the real entity name into entityName, and the key
				// becomes the alias.
				if (this.entityAliasToEntityNameDictionary.TryGetValue(entityAndAlias.Item2, out entityName))
				{
					// Keeps the alias so the join can tell an aliased use of an entity from a
					// direct one.
					entityAlias = entityAndAlias.Item2;
				}
				else
				{
					// On a miss, TryGetValue leaves entityName null, so it is set here to the key
					// itself, and the alias stays null.
					entityName = entityAndAlias.Item2;
				}
				// Every join is a left join whose Condition holds only that group's filters, apart
				// from the top-level Condition built earlier.
				joins.Add(new ManagementProxy.ManagementService.Join { Type = ManagementProxy.ManagementService.JoinType.Left, OtherEntityName = entityName,
					OtherEntityAlias = entityAlias, Condition = new ManagementProxy.ManagementService.Condition {
						Filters = filterByEntityKeyValuePair.Value.ToArray()
					}});
			}
			// Set after the request is created. A join list with no entries gives an empty array
			// rather than null.
			request.Joins = joins.ToArray();
			// Holds zero or one Order, because of the count check above.
			request.Orders = orders.ToArray();
			// Distinct is requested only when HasData is true for the join array. Otherwise
			// ApplyDistinct keeps whatever value the request had when it was created.
			if (request.Joins.HasData())
			{
				request.ApplyDistinct = true;
			}
			// Hands over the request, a converter that wraps each returned TaskMetadata in a
			// TaskMetadataDTO, and the RetrieveAll, PageSize and ShouldUnmaskProperties settings.
			// Running the request and emitting results happen in RetrieveEntities.
			this.RetrieveEntities(request, (ManagementProxy.ManagementService.TaskMetadata entity) => new WelsaDex.PowerShell.DTOs.BT.TaskMetadataDTO(entity), this.RetrieveAll, this.PageSize, this.ShouldUnmaskProperties);
		}
	}
}
