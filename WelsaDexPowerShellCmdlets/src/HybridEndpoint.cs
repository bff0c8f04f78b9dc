/*
 * Provides get, set and remove cmdlets for HybridEndpoint, all sending requests through the
 * inherited ExecuteRequest with the inherited Ticket. The get cmdlet turns each bound filter
 * parameter into SearchFilter entries and each bound sort switch into a SearchOrder. It rejects
 * more than one sort, then pages through RetrieveRequest results. The set cmdlet overwrites only
 * explicitly bound fields on the given entities and sends them in one UpdateRequest. The remove
 * cmdlet asks for confirmation unless Force is set, then sends one DeleteRequest with a target per
 * id.
 */
namespace WelsaDex.Powershell.Cmdlets
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Management.Automation;
	using System.Management.Automation.Host;
	using System.Management.Automation.Runspaces;
	using System.ComponentModel;

	using ObteNix;
	using MigrationProxyDataType = global::MigrationProxy.WebApi;

	/// <summary>
	/// The retrieval PowerShell generator for entity `HybridEndpoint`.
	///
	/// The `HybridEndpoint` contains the hybrid endpoint's configuration. Generate from exchange power shell.
	/// </summary>	
	[Cmdlet(VerbsCommon.Get, "MW_HybridEndpoint")]
	[Description("Represents a hybrid endpoint which generated from exchange power shell, and one hybrid project may contain multiple endpoints.")]
	public class GetMWHybridEndpoint : MWBaseCmdLet
	{
		#region Cmdlet Parameters
	
		/// <summary>
		/// Used as the Count of every request, as the step added to Offset, and as the threshold
		/// for spotting a short, final page.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
		public int PageSize = 100;

		[Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
		public int PageOffset;
		
		/// <summary>
		/// Without this switch only the first page, starting at PageOffset, is returned.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// Passed as the second argument to ExecuteRequest on every page request.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
		public bool ShouldUnmaskProperties;

		/// <summary>
		/// Typed Object[] so any values can be bound; both aliases bind to this same parameter, and
		/// PowerShell wrappers are unwrapped in InternalProcess before the filters are built.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public Object[] Id;

		[Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
		public Object[] ConnectorId;

		/// <summary>
		/// Strings are passed to the filter builder as they are, tagged with the DateTime value
		/// type, without PSObject unwrapping.
		/// </summary>
		[Alias("FilterBy_DateTime_CreateDate")]
		[Parameter(Mandatory = false, HelpMessage = "Create date.")]
		public string[] CreateDate;

		/// <summary>
		/// All SortBy_ switches feed one list, and binding more than one of them makes
		/// InternalProcess throw.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
		public SwitchParameter SortBy_CreateDate_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
		public SwitchParameter SortBy_CreateDate_Descending;

		[Alias("FilterBy_DateTime_UpdateDate")]
		[Parameter(Mandatory = false, HelpMessage = "Update date.")]
		public string[] UpdateDate;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
		public SwitchParameter SortBy_UpdateDate_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
		public SwitchParameter SortBy_UpdateDate_Descending;

		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public Object[] Version;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
		public SwitchParameter SortBy_Version_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
		public SwitchParameter SortBy_Version_Descending;

		[Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Hybrid endpoint name.")]
		public Object[] Name;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
		public SwitchParameter SortBy_Name_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
		public SwitchParameter SortBy_Name_Descending;

		[Alias("FilterBy_String_ServerAddress", "FilterBy_String_ServerAddress_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Hybrid endpoint server address.")]
		public Object[] ServerAddress;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ServerAddress.")]
		public SwitchParameter SortBy_ServerAddress_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ServerAddress.")]
		public SwitchParameter SortBy_ServerAddress_Descending;

		/// <summary>
		/// A string rather than a bool; it is wrapped in a one-element array and handled with the
		/// BooleanClass value type.
		/// </summary>
		[Alias("FilterBy_Boolean_IsHidden")]
		[Parameter(Mandatory = false, HelpMessage = "Whether the Hybrid endpoint is hidden.")]
		public String IsHidden;

		protected override void InternalProcess()
		{
			List<MigrationProxyDataType.SearchFilter> filters = new List<MigrationProxyDataType.SearchFilter>();
			List<MigrationProxyDataType.SearchOrder> sortings = new List<MigrationProxyDataType.SearchOrder>();

			// Filters are added only for parameters the caller actually bound, so unbound
			// parameters add no filter at all.
			if (MyInvocation.BoundParameters.ContainsKey("Id")) {
				// Values arriving as PSObject are replaced by their BaseObject so the filter
				// builder receives the underlying Guid, int or string; other values pass through
				// unchanged.
				Id = Id.Select(obj => (obj as PSObject) == null ? obj : (obj as PSObject).BaseObject).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Class, "Id", "Guid", "Id", Id));
			}

			if (MyInvocation.BoundParameters.ContainsKey("ConnectorId")) {
				ConnectorId = ConnectorId.Select(obj => (obj as PSObject) == null ? obj : (obj as PSObject).BaseObject).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Class, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
			}

			if (MyInvocation.BoundParameters.ContainsKey("CreateDate")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
			}

			// The test is on binding, not on the switch value, so
			// -SortBy_CreateDate_Ascending:$false still adds an ascending sort.
			if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "CreateDate", IsAscending = true});
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "CreateDate", IsAscending = false});
			}

			if (MyInvocation.BoundParameters.ContainsKey("UpdateDate")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "UpdateDate", IsAscending = true});
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "UpdateDate", IsAscending = false});
			}

			if (MyInvocation.BoundParameters.ContainsKey("Version")) {
				Version = Version.Select(obj => (obj as PSObject) == null ? obj : (obj as PSObject).BaseObject).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Class, "Version", "Int32", "Version", Version));
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "Version", IsAscending = true});
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "Version", IsAscending = false});
			}

			if (MyInvocation.BoundParameters.ContainsKey("Name")) {
				Name = Name.Select(obj => (obj as PSObject) == null ? obj : (obj as PSObject).BaseObject).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Class, "Name", "String", "Name", Name));
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "Name", IsAscending = true});
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "Name", IsAscending = false});
			}

			if (MyInvocation.BoundParameters.ContainsKey("ServerAddress")) {
				ServerAddress = ServerAddress.Select(obj => (obj as PSObject) == null ? obj : (obj as PSObject).BaseObject).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Class, "ServerAddress", "String", "ServerAddress", ServerAddress));
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_ServerAddress_Ascending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "ServerAddress", IsAscending = true});
			}

			if (MyInvocation.BoundParameters.ContainsKey("SortBy_ServerAddress_Descending")) {
				sortings.Add(new MigrationProxyDataType.SearchOrder { PropertyName = "ServerAddress", IsAscending = false});
			}

			if (MyInvocation.BoundParameters.ContainsKey("IsHidden")) {
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.BooleanClass, "IsHidden", "Boolean", "IsHidden", new object[] { IsHidden }));
			}

			// Checked after all switches are collected and before any request; for example,
			// binding both SortBy_Name_Ascending and SortBy_Name_Descending gives two entries and
			// throws.
			if (sortings.Count > 1) {
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// IsOrCondition false joins the filters with AND; when nothing was bound, the array is
			// empty.
			MigrationProxyDataType.SearchCondition searchCondition = new MigrationProxyDataType.SearchCondition {
				IsOrCondition = false,
				SearchFilters = filters.ToArray()
			};

			MigrationProxyDataType.RetrieveRequest request = new MigrationProxyDataType.RetrieveRequest
			{
				Ticket = this.Ticket,
				EntityName = typeof(MigrationProxyDataType.HybridEndpoint).Name,
				SearchOrders = sortings.ToArray(),
				SearchCondition = searchCondition,
				Count = this.PageSize,
				Offset = this.PageOffset
			};

			// Paging trace: with PageSize 100 and RetrieveAll, a first page of 100 moves Offset to
			// 100. A second page of 37 then ends the loop, since 100 > 37. If exactly 200 exist,
			// the third request returns nothing and the HasData check ends it.
			while (true)
			{
				var response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as MigrationProxyDataType.RetrieveResponse;
				// An empty page ends the loop before anything is written, including on the very
				// first request.
				if (!response.Entities.HasData())
				{
					break;
				}

				foreach (var entity in response.Entities)
				{
					// Entities are written one by one as each page arrives, so output streams
					// before later pages are fetched.
					this.WriteObject(entity);
				}

				// This also stops the loop when RetrieveAll is set but the page came back shorter
				// than PageSize, treating it as the last page.
				if (!this.RetrieveAll || this.PageSize > response.Entities.Count())
				{
					break;
				}

				// Offset starts at PageOffset and grows by PageSize per full page, e.g. PageOffset
				// 50 and PageSize 100 give 50, 150, 250.
				request.Offset += this.PageSize;
			}
		}
		#endregion
	}


	/// <summary>
	/// The modification PowerShell generator for entity `HybridEndpoint`.
	///
	/// The `HybridEndpoint` contains the hybrid endpoint's configuration. Generate from exchange power shell.
	/// </summary>	

	[Cmdlet(VerbsCommon.Set, "MW_HybridEndpoint")]
	[Description("Represents a hybrid endpoint which generated from exchange power shell, and one hybrid project may contain multiple endpoints.")]
	public class SetMWHybridEndpoint : MWBaseCmdLet
	{
		#region Cmdlet Parameters	

		/// <summary>
		/// The entities to change; the bound values below are applied to every element.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
		public MigrationProxyDataType.HybridEndpoint[] hybridendpoint;

		[Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
		public Guid ConnectorId;

		/// <summary>
		/// A bool here, unlike the string IsHidden filter of the get cmdlet.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether the Hybrid endpoint is hidden.")]
		public bool IsHidden;

		[Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
		public string AccessLevel;

		protected override void InternalProcess()
		{
			// All later edits, and the UpdateRequest, use the array returned by
			// LinqUtils.CloneObject.
			this.hybridendpoint = LinqUtils.CloneObject(this.hybridendpoint);

			foreach (var entity in this.hybridendpoint)
			{
				// Only bound parameters overwrite fields; an unbound ConnectorId leaves each
				// entity's own value instead of writing Guid.Empty.
				if (MyInvocation.BoundParameters.ContainsKey("ConnectorId")) {
					entity.ConnectorId = this.ConnectorId;				}

				if (MyInvocation.BoundParameters.ContainsKey("IsHidden")) {
					entity.IsHidden = this.IsHidden;				}

				if (MyInvocation.BoundParameters.ContainsKey("AccessLevel")) {
					entity.AccessLevel = this.AccessLevel;				}

			}

			// All entities, changed or not, go in a single UpdateRequest.
			var request = new MigrationProxyDataType.UpdateRequest
			{
				Ticket = this.Ticket,
				Entities = this.hybridendpoint
			};

			var response = this.ExecuteRequest(request) as MigrationProxyDataType.UpdateResponse;
			// Each updated entity from the response is written as a separate pipeline object.
			this.WriteObject(response.Entities, true);
		}
		#endregion
	}


	/// <summary>
	/// The removal PowerShell generator for entity `HybridEndpoint`.
	///
	/// The `HybridEndpoint` contains the hybrid endpoint's configuration. Generate from exchange power shell.
	/// </summary>	
	[Cmdlet(VerbsCommon.Remove, "MW_HybridEndpoint")]
	[Description("Represents a hybrid endpoint which generated from exchange power shell, and one hybrid project may contain multiple endpoints.")]
	public class RemoveMWHybridEndpoint : MWBaseCmdLet
	{
		#region Cmdlet Parameters

		/// <summary>
		/// Each element, including duplicates, becomes its own EntityTarget.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
		public Guid[] Id;

		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;

		protected override void InternalProcess()
		{
			if (!this.Force.IsPresent)
			{
				ChoiceDescription c1 = new ChoiceDescription("&Yes", "This means the object will be deleted");
				ChoiceDescription c2 = new ChoiceDescription("&No", "This means the object won't be deleted");
				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { c1, c2 };

				// The default choice is index 1 (No), and any answer other than index 0 returns
				// before a request is built, so nothing is deleted.
				if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridEndpoint object?", choices, 1) != 0)
				{
					return;
				}
			}

			var entityTargets = new List<MigrationProxyDataType.EntityTarget>();
			foreach (var id in this.Id)
			{
				// Each target carries the HybridEndpoint type name so the request identifies which
				// entity kind the id belongs to.
				entityTargets.Add(new MigrationProxyDataType.EntityTarget
				{
					Id = id,
					EntityName = typeof(MigrationProxyDataType.HybridEndpoint).Name
				});
			}

			var request = new MigrationProxyDataType.DeleteRequest
			{
				Ticket = this.Ticket,
				EntityTargets = entityTargets.ToArray()
			};

			// The response is discarded, so a successful removal writes nothing to the pipeline.
			this.ExecuteRequest(request);
		}
		#endregion
	}
}
