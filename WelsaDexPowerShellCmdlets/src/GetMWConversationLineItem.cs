/*
 * Builds a search over ConversationLineItem entities from only the parameters the caller actually
 * bound, sends it as a RetrieveRequest, and writes each returned entity to the pipeline. Filter
 * parameters become SearchFilter entries that are all combined with AND. SortBy_ switches become
 * SearchOrder entries, and at most one of them is allowed. PageSize and PageOffset select one
 * page. With RetrieveAll, the cmdlet keeps requesting further pages at the same size until a page
 * comes back short or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using ObteNix;

using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a conversation line item.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_ConversationLineItem")]
	
	[System.ComponentModel.Description("Represents a conversation line item.")]
    public class GetMWConversationLineItem : MWBaseCmdLet
    {
        /// <summary>
		/// Page size value, indicates the max amount of entities retrieved in one request.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
        
        /// <summary>
		/// Page offset value.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Page offset value.")]
        public int PageOffset = 0;
        
        /// <summary>
		/// Retrieve all results.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Retrieve all results.")]
        public SwitchParameter RetrieveAll = false;
        
        /// <summary>
		/// Whether passwords are unmasked.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Whether passwords are unmasked.")]
        public Boolean ShouldUnmaskProperties = false;
        

		/// <summary>
		/// ID.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="ID.")]
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

		/// <summary>
		/// Connector ID.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Connector ID.")]
		[Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        public object[] ConnectorId;

		/// <summary>
		/// Create date.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Create date.")]
		[Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;
        
        /// <summary>
		/// Sort by CreateDate.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Ascending = false;
        /// <summary>
		/// Sort by CreateDate.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by CreateDate.")]
        public SwitchParameter SortBy_CreateDate_Descending = false;

		/// <summary>
		/// Update date.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Update date.")]
		[Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;
        
        /// <summary>
		/// Sort by UpdateDate.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Ascending = false;
        /// <summary>
		/// Sort by UpdateDate.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by UpdateDate.")]
        public SwitchParameter SortBy_UpdateDate_Descending = false;

		/// <summary>
		/// Export User.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Export User.")]
		[Alias("FilterBy_String_ExportUser", "FilterBy_String_ExportUser_IN")]
        public object[] ExportUser;
        
        /// <summary>
		/// Sort by ExportUser.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ExportUser.")]
        public SwitchParameter SortBy_ExportUser_Ascending = false;
        /// <summary>
		/// Sort by ExportUser.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ExportUser.")]
        public SwitchParameter SortBy_ExportUser_Descending = false;

		/// <summary>
		/// Import UserPrincipalName.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Import UserPrincipalName.")]
		[Alias("FilterBy_String_ImportUserPrincipalName", "FilterBy_String_ImportUserPrincipalName_IN")]
        public object[] ImportUserPrincipalName;
        
        /// <summary>
		/// Sort by ImportUserPrincipalName.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ImportUserPrincipalName.")]
        public SwitchParameter SortBy_ImportUserPrincipalName_Ascending = false;
        /// <summary>
		/// Sort by ImportUserPrincipalName.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ImportUserPrincipalName.")]
        public SwitchParameter SortBy_ImportUserPrincipalName_Descending = false;

		/// <summary>
		/// Chat thread filter regular expression.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Chat thread filter regular expression.")]
		[Alias("FilterBy_String_ChatThreadFilter", "FilterBy_String_ChatThreadFilter_IN")]
        public object[] ChatThreadFilter;
        
        /// <summary>
		/// Sort by ChatThreadFilter.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ChatThreadFilter.")]
        public SwitchParameter SortBy_ChatThreadFilter_Ascending = false;
        /// <summary>
		/// Sort by ChatThreadFilter.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Sort by ChatThreadFilter.")]
        public SwitchParameter SortBy_ChatThreadFilter_Descending = false;

		/// <summary>
		/// Status.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Filter by Status.")]
		[Alias("FilterBy_Status")]
        public string[] Status;

		/// <summary>
		/// Type of the migration.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Filter by MigrationType.")]
		[Alias("FilterBy_MigrationType")]
        public string[] MigrationType;


        /// <summary>
        /// Runs in three steps: collect filters and orders from BoundParameters, check that there
        /// is at most one order, then send the request in a loop that writes the entities of each
        /// page. Checking BoundParameters rather than null means that a filter or sort applies only
        /// when the caller names it on the command line.
        /// </summary>
        protected override void InternalProcess()
        {
			// Gets one or more filters per bound filter parameter, as returned by
			// RetrieveFiltersForParameter.
			List<SearchFilter> searchFilters = new List<SearchFilter>();
			// Gets one entry per SortBy_ switch present; the check after the parameter blocks
			// rejects more than one.
			List<SearchOrder> searchOrders = new List<SearchOrder>();
			

			// Values passed from PowerShell can arrive wrapped in PSObject. The Select swaps each
			// wrapper for its BaseObject so that the filter builder receives the raw Guid or
			// string. Plain values pass through unchanged.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "Id", "Guid", "Id", Id));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
			{
				ConnectorId = ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ConnectorId", "Guid", "ConnectorId", ConnectorId));
			}
			// Date filters are typed as string[] and are handed over without unwrapping. They are
			// marked DateTime so that the helper can read them as dates.
			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
			{
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
			}
			// Only the presence of the switch matters. Naming both the Ascending and the
			// Descending switch for the same property adds two orders, and the check below then
			// rejects them.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
			{
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ExportUser"))
			{
				ExportUser = ExportUser.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ExportUser", "String", "ExportUser", ExportUser));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUser_Ascending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ExportUser", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportUser_Descending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ExportUser", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserPrincipalName"))
			{
				ImportUserPrincipalName = ImportUserPrincipalName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ImportUserPrincipalName", "String", "ImportUserPrincipalName", ImportUserPrincipalName));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserPrincipalName_Ascending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ImportUserPrincipalName", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportUserPrincipalName_Descending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ImportUserPrincipalName", IsAscending = false });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ChatThreadFilter"))
			{
				ChatThreadFilter = ChatThreadFilter.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.String, "ChatThreadFilter", "String", "ChatThreadFilter", ChatThreadFilter));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ChatThreadFilter_Ascending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ChatThreadFilter", IsAscending = true });
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ChatThreadFilter_Descending"))
			{
				searchOrders.Add(new SearchOrder() { PropertyName = "ChatThreadFilter", IsAscending = false });
			}
			// Status and MigrationType are filtered as Int values. The full enum type name is
			// passed so that the helper can map names given as strings onto that enum.
			if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Int, "Status", "MigrationProxy.WebApi.ConversationItemMigrationStatus, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", Status));
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("MigrationType"))
			{
				searchFilters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Int, "MigrationType", "MigrationProxy.WebApi.MailboxQueueTypes, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "MigrationType", MigrationType));
			}

			// Example: -SortBy_CreateDate_Ascending -SortBy_ExportUser_Descending yields two
			// orders, so the cmdlet throws before any request is sent. With zero or one order it
			// goes on.
			if(searchOrders.Count > 1)
			{
				throw new Exception("Only one SortBy_ switch should be specified.");
			}
			
			// IsOrCondition is false, so every filter must match. When no filter parameter is
			// bound, the array is empty.
			SearchCondition searchCondition = new SearchCondition()
			{
				IsOrCondition = false,
				SearchFilters = searchFilters.ToArray(),
			};
			// Count and Offset start from PageSize and PageOffset. Only Offset is advanced later,
			// so each following request asks for a page of the same size.
			RetrieveRequest request = new RetrieveRequest()
			{
				Ticket = this.Ticket,
				EntityName = typeof(ConversationLineItem).Name,
				SearchOrders = searchOrders.ToArray(),
				SearchCondition = searchCondition,
				Count = this.PageSize,
				Offset = this.PageOffset,
			};

			do
			{
				// ShouldUnmaskProperties is passed with every page request, not only the first
				// one.
				RetrieveResponse response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;

				// Stops as soon as Utils.HasData reports no entities. This also ends paging when
				// the previous page was exactly full and nothing is left.
				if(!Utils.HasData(response.Entities))
				{
					break;
				}

				// Entities are written one at a time, so the pipeline gets them as each page
				// arrives.
				foreach (Entity entity in response.Entities)
				{
					WriteObject(entity);
				}
				
				// Another page is fetched only when RetrieveAll is set and this page was full.
				// Example: PageSize 100, PageOffset 0 and 250 matches give requests at offsets 0,
				// 100 and 200. The third returns 50, which is less than 100, so the loop ends.
				// With exactly 200 matches, the request at 200 comes back empty and the check
				// above ends the loop.
				if((bool)this.RetrieveAll && this.PageSize <= response.Entities.Count())
				{
					request.Offset += this.PageSize;
				}
				else
				{
					// Without RetrieveAll, only the single page at PageOffset is returned.
					break;
				}
			}while(true);
        }
    }
}
