/*
 * Defines four PowerShell cmdlets that send requests to the MigrationProxy web API, all using the
 * inherited Ticket and ExecuteRequest. Get-MW_HybridDelegate turns the bound parameters into
 * AND-ed search filters and at most one sort order, then pages through RetrieveRequest results and
 * writes each entity to the pipeline. Set-MW_HybridDelegate takes HybridDelegate objects,
 * overwrites only the properties the caller explicitly bound, and sends them in one UpdateRequest.
 * Remove-MW_HybridDelegate asks for confirmation unless -Force is given, then deletes every given
 * Id in a single DeleteRequest. Add-MW_MailboxConnectorDetails copies its parameters into a new
 * MailboxConnectorDetails entity and sends it in a CreateRequest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Gets MW_HybridDelegate
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "MW_HybridDelegate")]
	[Description(@"Represents a hybrid delegate.")]
	public class GetMWHybridDelegate : MWBaseCmdLet
	{
		/// <summary>
		/// Page size value, indicates the max amount of entities retrieved in one request.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
		public int PageSize = 100;

		/// <summary>
		/// Page offset value.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Page offset value.", DontShow = false)]
		public int PageOffset;

		/// <summary>
		/// Retrieve all results. 
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Retrieve all results.", DontShow = false)]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// Whether passwords are unmasked.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Whether passwords are unmasked.", DontShow = false)]
		public bool ShouldUnmaskProperties;

		/// <summary>
		/// ID.
		/// </summary>
		[Alias(new string[]{"FilterBy_Guid_Id", "FilterBy_Guid_Id_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="ID.", DontShow = false)]
		public System.Object[] Id;

		/// <summary>
		/// Mailbox Exchange Guid.
		/// </summary>
		[Alias(new string[]{"FilterBy_Guid_MailboxExchangeGuid", "FilterBy_Guid_MailboxExchangeGuid_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="Mailbox Exchange Guid.", DontShow = false)]
		public System.Object[] MailboxExchangeGuid;

		/// <summary>
		/// '|' separated list of delegate Exchange Guids.
		/// </summary>
		[Alias(new string[]{"FilterBy_String_DelegateExchangeGuids", "FilterBy_String_DelegateExchangeGuids_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="'|' separated list of delegate Exchange Guids.", DontShow = false)]
		public System.Object[] DelegateExchangeGuids;

		///	<summary>
		/// Sort by DelegateExchangeGuids.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by DelegateExchangeGuids.", DontShow = false)]
		public SwitchParameter SortBy_DelegateExchangeGuids_Ascending;

		/// <summary>
		/// Sort by DelegateExchangeGuids.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by DelegateExchangeGuids.", DontShow = false)]
		public SwitchParameter SortBy_DelegateExchangeGuids_Descending;

		/// <summary>
		/// Delegate group ID.
		/// </summary>
		[Alias(new string[]{"FilterBy_Guid_DelegateGroupId", "FilterBy_Guid_DelegateGroupId_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="Delegate group ID.", DontShow = false)]
		public System.Object[] DelegateGroupId;

		/// <summary>
		/// Primary SMTP Address.
		/// </summary>
		[Alias(new string[]{"FilterBy_String_PrimarySMTPAddress", "FilterBy_String_PrimarySMTPAddress_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="Primary SMTP Address.", DontShow = false)]
		public System.Object[] PrimarySMTPAddress;

		///	<summary>
		/// Sort by PrimarySMTPAddress.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by PrimarySMTPAddress.", DontShow = false)]
		public SwitchParameter SortBy_PrimarySMTPAddress_Ascending;

		/// <summary>
		/// Sort by PrimarySMTPAddress.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by PrimarySMTPAddress.", DontShow = false)]
		public SwitchParameter SortBy_PrimarySMTPAddress_Descending;

		/// <summary>
		/// '|' separated list of delegate SMTP addresses.
		/// </summary>
		[Alias(new string[]{"FilterBy_String_DelegateSMTPAddresses", "FilterBy_String_DelegateSMTPAddresses_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="'|' separated list of delegate SMTP addresses.", DontShow = false)]
		public System.Object[] DelegateSMTPAddresses;

		///	<summary>
		/// Sort by DelegateSMTPAddresses.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by DelegateSMTPAddresses.", DontShow = false)]
		public SwitchParameter SortBy_DelegateSMTPAddresses_Ascending;

		/// <summary>
		/// Sort by DelegateSMTPAddresses.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by DelegateSMTPAddresses.", DontShow = false)]
		public SwitchParameter SortBy_DelegateSMTPAddresses_Descending;

		/// <summary>
		/// Connector ID.
		/// </summary>
		[Alias(new string[]{"FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="Connector ID.", DontShow = false)]
		public System.Object[] ConnectorId;

		/// <summary>
		/// Create date.
		/// </summary>
		[Alias(new string[] {"FilterBy_DateTime_CreateDate"})]
		[Parameter(Mandatory=false, HelpMessage="Create date.", DontShow = false)]
		public string[] CreateDate;

		///	<summary>
		/// Sort by CreateDate.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by CreateDate.", DontShow = false)]
		public SwitchParameter SortBy_CreateDate_Ascending;

		/// <summary>
		/// Sort by CreateDate.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by CreateDate.", DontShow = false)]
		public SwitchParameter SortBy_CreateDate_Descending;

		/// <summary>
		/// Update date.
		/// </summary>
		[Alias(new string[] {"FilterBy_DateTime_UpdateDate"})]
		[Parameter(Mandatory=false, HelpMessage="Update date.", DontShow = false)]
		public string[] UpdateDate;

		///	<summary>
		/// Sort by UpdateDate.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by UpdateDate.", DontShow = false)]
		public SwitchParameter SortBy_UpdateDate_Ascending;

		/// <summary>
		/// Sort by UpdateDate.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by UpdateDate.", DontShow = false)]
		public SwitchParameter SortBy_UpdateDate_Descending;

		/// <summary>
		/// Version.
		/// </summary>
		[Alias(new string[]{"FilterBy_Int32_Version", "FilterBy_Int32_Version_IN"} )]
		[Parameter(Mandatory=false, HelpMessage="Version.", DontShow = false)]
		public System.Object[] Version;

		///	<summary>
		/// Sort by Version.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Ascending;

		/// <summary>
		/// Sort by Version.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Descending;

		///	<summary>
		///	Process the record.
		///	</summary>
		protected override void InternalProcess()
		{
			// Collects every filter from the bound filter parameters; the SearchCondition built
			// later sets IsOrCondition to false, so a returned entity must satisfy all of them.
			List<SearchFilter> filters = new List<SearchFilter>();
			// Collects sort orders from the SortBy_ switches; more than one entry makes the cmdlet
			// throw before any request is sent.
			List<SearchOrder> orders = new List<SearchOrder>();
			// BoundParameters only holds parameters the caller actually passed, whether by name or
			// by a FilterBy_ alias, so a parameter that was not passed adds no filter at all.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id")) 
			{
				// Values from the pipeline or from PowerShell expressions can arrive wrapped in
				// PSObject; replacing each wrapper with its BaseObject hands the filter builder
				// the raw value, while plain values pass through unchanged.
				this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// RetrieveFiltersForParameter gets the value kind, the parameter name, a type
				// name, the entity property to filter and the unwrapped values, and returns a
				// collection of filters that is appended to the list.
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "Id", "Guid", "Id", this.Id));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("MailboxExchangeGuid")) 
			{
				this.MailboxExchangeGuid = this.MailboxExchangeGuid.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "MailboxExchangeGuid", "Guid", "MailboxExchangeGuid", this.MailboxExchangeGuid));
			}

			// The type name passed here is "String", matching the FilterBy_String_ aliases of this
			// parameter, although the value kind given is the same one the Guid parameters use.
			if (this.MyInvocation.BoundParameters.ContainsKey("DelegateExchangeGuids")) 
			{
				this.DelegateExchangeGuids = this.DelegateExchangeGuids.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "DelegateExchangeGuids", "String", "DelegateExchangeGuids", this.DelegateExchangeGuids));
			}

			// Presence of the key, not the switch value, decides, so even
			// -SortBy_DelegateExchangeGuids_Ascending:$false adds an ascending order.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateExchangeGuids_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "DelegateExchangeGuids", IsAscending = true } );
			}
			// Passing both the ascending and descending switch for one property adds two orders,
			// which the count check further down rejects.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateExchangeGuids_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "DelegateExchangeGuids", IsAscending = false } );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId")) 
			{
				this.DelegateGroupId = this.DelegateGroupId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "DelegateGroupId", "Guid", "DelegateGroupId", this.DelegateGroupId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress")) 
			{
				this.PrimarySMTPAddress = this.PrimarySMTPAddress.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// The values are unwrapped like the other object-array filters; the "String" type
				// name here matches the FilterBy_String_PrimarySMTPAddress aliases.
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "PrimarySMTPAddress", "String", "PrimarySMTPAddress", this.PrimarySMTPAddress));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "PrimarySMTPAddress", IsAscending = true } );
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PrimarySMTPAddress_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "PrimarySMTPAddress", IsAscending = false } );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("DelegateSMTPAddresses")) 
			{
				this.DelegateSMTPAddresses = this.DelegateSMTPAddresses.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "DelegateSMTPAddresses", "String", "DelegateSMTPAddresses", this.DelegateSMTPAddresses));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateSMTPAddresses_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "DelegateSMTPAddresses", IsAscending = true } );
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DelegateSMTPAddresses_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "DelegateSMTPAddresses", IsAscending = false } );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId")) 
			{
				this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
			}

			// Date filters are declared as string arrays, so they skip the PSObject unwrapping and
			// go to the filter builder as the strings the caller typed, with the Basic value kind.
			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate")) 
			{
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Basic, "CreateDate", "DateTime", "CreateDate", this.CreateDate) );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true } );
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false } );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate")) 
			{
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Basic, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate) );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true } );
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false } );
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Version")) 
			{
				this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Version is filtered with the type name "Int32"; as with the other object-array
				// parameters, the values are unwrapped first.
				filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Guid, "Version", "Int32", "Version", this.Version));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = true } );
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending")) 
			{
				orders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = false } );
			}

			// The check runs only after all parameters are read, so any two SortBy_ switches, on
			// the same property or on different ones, stop the cmdlet here with nothing retrieved.
			if (orders.Count > 1)
			{
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// With no filter parameters bound, SearchFilters is an empty array and the request
			// carries no filtering condition beyond that.
			var condition = new SearchCondition()
			{
				IsOrCondition = false,
				SearchFilters = filters.ToArray()
			};

			// EntityName comes from the HybridDelegate type name, and Count and Offset start at
			// the caller's PageSize and PageOffset. The offset is advanced on this same request
			// object inside the loop.
			var request = new RetrieveRequest()
			{
				Ticket = this.Ticket,
				EntityName = typeof(HybridDelegate).Name,
				SearchOrders = orders.ToArray(),
				SearchCondition = condition,
				Count = this.PageSize,
				Offset = this.PageOffset,
			};
			// Each pass fetches one page and writes it. The loop ends on an empty page, when
			// RetrieveAll is not set, or when a page comes back shorter than PageSize.
			while (true)
			{
				// ShouldUnmaskProperties is passed through to ExecuteRequest along with the
				// request for every page.
				RetrieveResponse entities = this.ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
				// An empty page ends the loop before anything is written, which also covers a
				// PageOffset set past the last entity.
				if (!entities.Entities.HasData())
				{
					break;
				}
				// Entities are written one at a time, so downstream pipeline commands receive each
				// page's results as soon as that page arrives.
				foreach (Entity entity in entities.Entities)
				{
					this.WriteObject(entity);
				}
				// Example with PageSize 100 and RetrieveAll set: the first page returns 100
				// entities, 100 > 100 is false, and the offset moves to 100. The second page
				// returns 40, 100 > 40 is true, so the loop stops after 140 entities. Without
				// RetrieveAll only the first page is written.
				if (!RetrieveAll || PageSize > entities.Entities.Count())
				{
					break;
				}
				// Advancing by PageSize instead of by the number returned is enough, because the
				// loop only reaches this line after a full page.
				request.Offset += PageSize;
			}
		}
	}

	/// <summary>
	/// Sets MW_HybridDelegate
	/// </summary>
	[Cmdlet(VerbsCommon.Set, "MW_HybridDelegate")]
	[Description(@"Represents a hybrid delegate.")]
	public class SetMWHybridDelegate : MWBaseCmdLet
	{
		/// <summary>
		/// The entities to update.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage="The entities to update.", DontShow = false)]
		public MigrationProxy.WebApi.HybridDelegate[] hybriddelegate;

		/// <summary>
		/// Mailbox Exchange Guid.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Mailbox Exchange Guid.", DontShow = false)]
		public Nullable<System.Guid> MailboxExchangeGuid;

		/// <summary>
		/// '|' separated list of delegate Exchange Guids.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="'|' separated list of delegate Exchange Guids.", DontShow = false)]
		public System.String DelegateExchangeGuids;

		/// <summary>
		/// Delegate group ID.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Delegate group ID.", DontShow = false)]
		public Nullable<System.Guid> DelegateGroupId;

		/// <summary>
		/// '|' separated list of delegate SMTP addresses.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="'|' separated list of delegate SMTP addresses.", DontShow = false)]
		public System.String DelegateSMTPAddresses;

		/// <summary>
		/// True if the entity is built by a query containing only some columns.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="True if the entity is built by a query containing only some columns.", DontShow = false)]
		public System.String AccessLevel;

		///	<summary>
		///	Process the record.
		///	</summary>
		protected override void InternalProcess()
		{
			// The loop below edits the array that CloneObject returns, and that same array is what
			// the update request sends.
			this.hybriddelegate = WelsaDex.LinqUtils.CloneObject(this.hybriddelegate);
			// The same bound values are applied to every entity passed in, so one call can set a
			// property on many hybrid delegates at once.
			foreach(MigrationProxy.WebApi.HybridDelegate entity in this.hybriddelegate)
			{
				// Checking BoundParameters instead of testing for null lets a caller clear a
				// property by passing $null, while leaving a parameter out keeps each entity's
				// current value.
				if (this.MyInvocation.BoundParameters.ContainsKey("MailboxExchangeGuid"))
				{
					entity.MailboxExchangeGuid = this.MailboxExchangeGuid;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DelegateExchangeGuids"))
				{
					entity.DelegateExchangeGuids = this.DelegateExchangeGuids;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
				{
					entity.DelegateGroupId = this.DelegateGroupId;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("DelegateSMTPAddresses"))
				{
					entity.DelegateSMTPAddresses = this.DelegateSMTPAddresses;
				}

				// AccessLevel is copied in like the other properties, only when the caller passed
				// it.
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					entity.AccessLevel = this.AccessLevel;
				}

			}

			// All entities go to the server in one UpdateRequest. HybridDelegate[] is passed as
			// Entity[] through array covariance, so the cast does not create a new array.
			UpdateRequest request = new UpdateRequest()
			{
				Ticket = this.Ticket,
				Entities = (MigrationProxy.WebApi.Entity[])this.hybriddelegate
			};
			// The result of ExecuteRequest is cast directly to UpdateResponse, so any other
			// response type raises an InvalidCastException here.
			UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
			// The second argument makes PowerShell enumerate the returned array, writing each
			// updated entity as its own pipeline object instead of one array object.
			this.WriteObject(response.Entities, true);
		}
	}

	/// <summary>
	/// Removes MW_HybridDelegate
	/// </summary>
	[Cmdlet(VerbsCommon.Remove, "MW_HybridDelegate")]
	[Description(@"Represents a hybrid delegate.")]
	public class RemoveMWHybridDelegate : MWBaseCmdLet
	{
		/// <summary>
		/// The id of the entity to remove.
		/// </summary>
		[Parameter(Mandatory=true, HelpMessage="The id of the entity to remove.", DontShow = false)]
		public System.Guid[] Id;

		/// <summary>
		/// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
		public SwitchParameter Force = false;

		///	<summary>
		///	Process the record.
		///	</summary>
		protected override void InternalProcess()
		{
			// -Force skips the prompt completely. Without it, one prompt covers every Id passed in
			// this call.
			if (!this.Force.IsPresent)
			{
				var yes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object will be deleted");
				var no = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object won't be deleted");
				var options = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription> { yes, no };

				// The default choice index is 1, so "No" is preselected. Any answer other than
				// index 0 ("Yes") returns before any request is built, and nothing is deleted.
				if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridDelegate object?", options, 1) != 0)
					return;
			}
			var entityTargets = new List<EntityTarget>();
			// Each Id becomes its own EntityTarget named after the HybridDelegate type. Duplicate
			// Ids are not filtered out and produce duplicate targets.
			foreach (var itemId in this.Id)
			{
				var entityTarget = new EntityTarget();
				entityTarget.Id = itemId;
				entityTarget.EntityName = typeof(MigrationProxy.WebApi.HybridDelegate).Name;
				entityTargets.Add(entityTarget);
			}

			// All targets go in a single DeleteRequest, so every Id is deleted in one server call
			// instead of one call per Id.
			var request = new DeleteRequest()
			{
				Ticket = this.Ticket,
				EntityTargets = entityTargets.ToArray()
			};

			// The response is not examined or written, so a successful delete sends nothing to the
			// pipeline.
			this.ExecuteRequest(request);
		}
	}

	/// <summary>
	/// Adds a MW_MailboxConnectorDetails
	/// </summary>
	[Cmdlet(VerbsCommon.Add, "MW_MailboxConnectorDetails")]
	[Description(@"Represents a mailbox connector.")]
	public class AddMWMailboxConnectorDetails : MWBaseCmdLet
	{
		/// <summary>
		/// ID.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="ID.", DontShow = false)]
		public System.Guid Id = new System.Guid();

		/// <summary>
		/// Create date.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Create date.", DontShow = false)]
		public System.DateTime CreateDate = new System.DateTime();

		/// <summary>
		/// Update date.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Update date.", DontShow = false)]
		public System.DateTime UpdateDate = new System.DateTime();

		/// <summary>
		/// PageAutoRefresh.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="PageAutoRefresh.", DontShow = false)]
		public bool PageAutoRefresh;

		/// <summary>
		/// PageAutoRefreshInterval.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="PageAutoRefreshInterval.", DontShow = false)]
		public int PageAutoRefreshInterval;

		/// <summary>
		/// The order of the connector.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="The order of the connector.", DontShow = false)]
		public int Order = new int();

		/// <summary>
		/// Tenant Country Code.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Tenant Country Code.", DontShow = false)]
		public System.String TenantCountryCode;

		/// <summary>
		/// AutomaticallyDetectedDestinationTenantZone
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="AutomaticallyDetectedDestinationTenantZone", DontShow = false)]
		public Nullable<MigrationProxy.WebApi.ZoneRequirements> AutomaticallyDetectedDestinationTenantZone;

		/// <summary>
		/// Server Zone Requirements Name.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="Server Zone Requirements Name.", DontShow = false)]
		public string ServerZoneRequirementsName;

		/// <summary>
		/// True if the entity is built by a query containing only some columns.
		/// </summary>
		[Parameter(Mandatory=false, HelpMessage="True if the entity is built by a query containing only some columns.", DontShow = false)]
		public System.String AccessLevel;

		///	<summary>
		///	Process the record.
		///	</summary>
		protected override void InternalProcess()
		{
			// Every field is copied whether or not the caller passed it, unlike
			// Set-MW_HybridDelegate. Parameters that were not passed send their field defaults,
			// for example 0 for Order and PageAutoRefreshInterval, and null for the strings and
			// the zone.
			MailboxConnectorDetails entity = new MailboxConnectorDetails();
			entity.Id = this.Id;
			entity.CreateDate = this.CreateDate;
			entity.UpdateDate = this.UpdateDate;
			entity.PageAutoRefresh = this.PageAutoRefresh;
			entity.PageAutoRefreshInterval = this.PageAutoRefreshInterval;
			entity.Order = this.Order;
			entity.TenantCountryCode = this.TenantCountryCode;
			// AutomaticallyDetectedDestinationTenantZone is a nullable enum, so leaving it out
			// sends null instead of the enum's first value.
			entity.AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone;
			entity.ServerZoneRequirementsName = this.ServerZoneRequirementsName;
			entity.AccessLevel = this.AccessLevel;
			// The entity is wrapped in a one-element array because CreateRequest carries a set of
			// entities.
			CreateRequest request = new CreateRequest()
			{
				Ticket = this.Ticket,
				Entities = new[] { entity }
			};

			// The cast assumes ExecuteRequest returns a CreateResponse for a CreateRequest; a
			// different response type raises an InvalidCastException.
			CreateResponse response = (CreateResponse)this.ExecuteRequest(request);
			// The entities from the response are written individually to the pipeline, so the
			// caller receives what the server returned for the created connector rather than the
			// local object.
			this.WriteObject(response.Entities, true);
		}
	}
}
