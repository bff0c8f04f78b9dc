/*
 * Implements a PowerShell cmdlet that turns optional filter and sort parameters into one paged
 * retrieve request for MailboxMigration entities. It then hands that request to the inherited
 * RetrieveEntities helper, together with a converter that wraps each result in a
 * MailboxMigrationDTO. InternalProcess does all the work. It walks the parameters in a fixed order
 * and adds a filter only for those the caller actually bound. It collects sort orders from the
 * SortBy_ switches and rejects the call if more than one was given. Filters come from the base
 * class's RetrieveFiltersForParameter, which is told each value's kind (Guid, String, Int32,
 * Int64, DateTime, Boolean or an enum type), and the request is then filled with ticket, entity
 * name, paging, condition, joins and orders before it is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    // Disable the warning for missing comments on public properties.
#pragma warning disable CS1591
    [Cmdlet(VerbsCommon.Get, "BT_MailboxMigration")]
    [Description("Represents a mailbox migration.")]
    public class GetBTMailboxMigration : BTBaseCmdLet
    {       
                                     
        
        /// <summary>
        /// Number of entities asked for in one request. It is sent as the request Count and is also
        /// passed to RetrieveEntities alongside RetrieveAll. When the caller does not bind it, the
        /// field initializer leaves it at 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Number of entities to skip before the first one returned, sent as the request Offset. As
        /// an int field with no initializer it starts at 0, so by default the first page is read.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Passed by value straight to RetrieveEntities. Unlike the sort switches, it is not tested
        /// through BoundParameters, so -RetrieveAll:$false really passes false.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Declared as a plain bool rather than a SwitchParameter, so the caller must supply a
        /// value, as in -ShouldUnmaskProperties $true. It is passed unchanged as the last argument
        /// of RetrieveEntities.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;        

		/// <summary>
		/// Both aliases bind to this same field, so -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN are
		/// one input. It is typed object[] so that any value PowerShell hands over is accepted.
		/// InternalProcess strips PSObject wrappers before the values reach
		/// RetrieveFiltersForParameter as Guid filter values.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

		/// <summary>
		/// Boolean filter taken as a single string rather than an array. InternalProcess wraps it
		/// in a one-element array and tags it with the Boolean value kind, leaving the reading of
		/// the text to RetrieveFiltersForParameter. No sort switch exists for it.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

		/// <summary>
		/// Date filter values arrive as strings and are forwarded unconverted with the DateTime
		/// value kind. Unlike the Guid and String filters, it has a single alias with no _IN form.
		/// </summary>
		[Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;

        /// <summary>
        /// Adds one ascending CreateDate Order whenever the switch is bound, even if it is set to
        /// false. Combining it with its descending partner, or with any other SortBy_ switch, makes
        /// InternalProcess throw before a request is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Descending counterpart of the switch above; it counts toward the same single-sort limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;	
		
		/// <summary>
		/// Handled like CreateDate: the strings are forwarded as DateTime filter values, with a
		/// matching ascending and descending sort pair.
		/// </summary>
		[Alias("FilterBy_DateTime_UpdateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;

        /// <summary>
        /// UpdateDate sort switches follow the same one-order rule as every other SortBy_ pair.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;	
		
		/// <summary>
		/// Guid filter with an _IN alias, unwrapped from PSObject the same way as Id. No sort
		/// switch is offered for it.
		/// </summary>
		[Alias("FilterBy_Guid_MailboxId", "FilterBy_Guid_MailboxId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public object[] MailboxId;

		/// <summary>
		/// ConnectorId, ServerId and UserId are all built like MailboxId: object[] values, PSObject
		/// unwrapping, Guid value type, and no sorting.
		/// </summary>
		[Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public object[] ConnectorId;

		[Alias("FilterBy_Guid_ServerId", "FilterBy_Guid_ServerId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Server ID.", DontShow = false)]
        public object[] ServerId;

		[Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public object[] UserId;

		/// <summary>
		/// DateTime filter paired with its own ascending and descending sort switches.
		/// </summary>
		[Alias("FilterBy_DateTime_ItemEndDate")]
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public string[] ItemEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Descending;	
		
		/// <summary>
		/// Same shape as ItemEndDate: DateTime strings plus a sort pair.
		/// </summary>
		[Alias("FilterBy_DateTime_ItemStartDate")]
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public string[] ItemStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Descending;	

		/// <summary>
		/// Second Boolean filter. Like IsDeleted, its single string is wrapped into a one-element
		/// array before filtering, and it cannot be sorted on.
		/// </summary>
		[Alias("FilterBy_Boolean_UseServerAffinity")]
        [Parameter(Mandatory = false, HelpMessage = "Use server affinity.", DontShow = false)]
        public string UseServerAffinity;

		/// <summary>
		/// String filter that accepts several values at once. The values are unwrapped from
		/// PSObject and sent with the String value type, and the property also has a sort pair.
		/// </summary>
		[Alias("FilterBy_String_Version", "FilterBy_String_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;	
		
		/// <summary>
		/// Tags is filtered and sorted as one String property. The values go to the filter builder
		/// as given, with no splitting in this file.
		/// </summary>
		[Alias("FilterBy_String_Tags", "FilterBy_String_Tags_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public object[] Tags;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Descending;	
		
		/// <summary>
		/// StartDate, StartRequestedDate and CompleteDate are DateTime filters that each come with
		/// a sort pair, all built identically.
		/// </summary>
		[Alias("FilterBy_DateTime_StartDate")]
        [Parameter(Mandatory = false, HelpMessage = "Start date.", DontShow = false)]
        public string[] StartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StartDate.", DontShow = false)]
        public SwitchParameter SortBy_StartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StartDate.", DontShow = false)]
        public SwitchParameter SortBy_StartDate_Descending;	
		
		[Alias("FilterBy_DateTime_StartRequestedDate")]
        [Parameter(Mandatory = false, HelpMessage = "Start requested date.", DontShow = false)]
        public string[] StartRequestedDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StartRequestedDate.", DontShow = false)]
        public SwitchParameter SortBy_StartRequestedDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by StartRequestedDate.", DontShow = false)]
        public SwitchParameter SortBy_StartRequestedDate_Descending;	
		
		[Alias("FilterBy_DateTime_CompleteDate")]
        [Parameter(Mandatory = false, HelpMessage = "Complete date.", DontShow = false)]
        public string[] CompleteDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_CompleteDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by CompleteDate.", DontShow = false)]
        public SwitchParameter SortBy_CompleteDate_Descending;	
		
		/// <summary>
		/// String filter on failure text, which can be matched against several values and sorted
		/// like the other String properties.
		/// </summary>
		[Alias("FilterBy_String_FailureMessage", "FilterBy_String_FailureMessage_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Failure message.", DontShow = false)]
        public object[] FailureMessage;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureMessage.", DontShow = false)]
        public SwitchParameter SortBy_FailureMessage_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureMessage.", DontShow = false)]
        public SwitchParameter SortBy_FailureMessage_Descending;	
		
		/// <summary>
		/// Same String filter and sort handling as FailureMessage.
		/// </summary>
		[Alias("FilterBy_String_FailureStack", "FilterBy_String_FailureStack_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Failure stack.", DontShow = false)]
        public object[] FailureStack;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureStack.", DontShow = false)]
        public SwitchParameter SortBy_FailureStack_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FailureStack.", DontShow = false)]
        public SwitchParameter SortBy_FailureStack_Descending;	
		
		/// <summary>
		/// String filter on the stored address text. Values are passed as-is after PSObject
		/// unwrapping, with no address parsing here.
		/// </summary>
		[Alias("FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "IP address of the client who started the migration.", DontShow = false)]
        public object[] IpAddress;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
        public SwitchParameter SortBy_IpAddress_Descending;	
		
		/// <summary>
		/// Values are sent with the Int64 value type. They stay as plain objects here, so no
		/// numeric conversion happens in this file.
		/// </summary>
		[Alias("FilterBy_Int64_MaximumDataTransfer", "FilterBy_Int64_MaximumDataTransfer_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer.", DontShow = false)]
        public object[] MaximumDataTransfer;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransfer.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransfer_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransfer.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransfer_Descending;	
		
		/// <summary>
		/// Int32-typed filter with a sort pair, built like MaximumDataTransfer apart from the type
		/// name.
		/// </summary>
		[Alias("FilterBy_Int32_MaximumItemsPerFolder", "FilterBy_Int32_MaximumItemsPerFolder_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Max items per folder.", DontShow = false)]
        public object[] MaximumItemsPerFolder;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemsPerFolder.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemsPerFolder_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemsPerFolder.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemsPerFolder_Descending;	
		
		/// <summary>
		/// Int32-typed filter and sort on priority, handled the same way as MaximumItemsPerFolder.
		/// </summary>
		[Alias("FilterBy_Int32_Priority", "FilterBy_Int32_Priority_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Priority.", DontShow = false)]
        public object[] Priority;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Priority.", DontShow = false)]
        public SwitchParameter SortBy_Priority_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Priority.", DontShow = false)]
        public SwitchParameter SortBy_Priority_Descending;	
		
		/// <summary>
		/// RepairStartDate and RepairEndDate are DateTime filters with sort pairs, following the
		/// same pattern as the other date fields.
		/// </summary>
		[Alias("FilterBy_DateTime_RepairStartDate")]
        [Parameter(Mandatory = false, HelpMessage = "Repair start date.", DontShow = false)]
        public string[] RepairStartDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairStartDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairStartDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairStartDate_Descending;	
		
		[Alias("FilterBy_DateTime_RepairEndDate")]
        [Parameter(Mandatory = false, HelpMessage = "Repair end date.", DontShow = false)]
        public string[] RepairEndDate;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairEndDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by RepairEndDate.", DontShow = false)]
        public SwitchParameter SortBy_RepairEndDate_Descending;	
		
		/// <summary>
		/// Enum filter given as strings. InternalProcess passes the assembly-qualified name of
		/// MailboxQueueStatus as the type, so each string is paired with that enum type. No sort
		/// switch exists for it.
		/// </summary>
		[Alias("FilterBy_Status")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
        public string[] Status;

		/// <summary>
		/// Enum filter paired with MailboxQueueTypes, handled the same way as Status.
		/// </summary>
		[Alias("FilterBy_Type")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Type.", DontShow = false)]
        public string[] Type;

		/// <summary>
		/// LicensePackId and MasterLicensePackId are Guid filters with _IN aliases and no sorting.
		/// </summary>
		[Alias("FilterBy_Guid_LicensePackId", "FilterBy_Guid_LicensePackId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "License pack ID.", DontShow = false)]
        public object[] LicensePackId;

		[Alias("FilterBy_Guid_MasterLicensePackId", "FilterBy_Guid_MasterLicensePackId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).", DontShow = false)]
        public object[] MasterLicensePackId;

		/// <summary>
		/// Third Boolean filter, handled like IsDeleted and UseServerAffinity.
		/// </summary>
		[Alias("FilterBy_Boolean_ConsumedLicense")]
        [Parameter(Mandatory = false, HelpMessage = "Whether a license was consumed.", DontShow = false)]
        public string ConsumedLicense;

		/// <summary>
		/// Restriction and MigrationServerIp are String filters with sort pairs.
		/// </summary>
		[Alias("FilterBy_String_Restriction", "FilterBy_String_Restriction_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Restriction.", DontShow = false)]
        public object[] Restriction;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.", DontShow = false)]
        public SwitchParameter SortBy_Restriction_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Restriction.", DontShow = false)]
        public SwitchParameter SortBy_Restriction_Descending;	
		
		[Alias("FilterBy_String_MigrationServerIp", "FilterBy_String_MigrationServerIp_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Migration Server Ip.", DontShow = false)]
        public object[] MigrationServerIp;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MigrationServerIp.", DontShow = false)]
        public SwitchParameter SortBy_MigrationServerIp_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MigrationServerIp.", DontShow = false)]
        public SwitchParameter SortBy_MigrationServerIp_Descending;	
		
		/// <summary>
		/// Int32 filter and sort pair, the last parameter InternalProcess reads.
		/// </summary>
		[Alias("FilterBy_Int32_AssignmentCount", "FilterBy_Int32_AssignmentCount_IN")]
        [Parameter(Mandatory = false, HelpMessage = "The assignment count.", DontShow = false)]
        public object[] AssignmentCount;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssignmentCount.", DontShow = false)]
        public SwitchParameter SortBy_AssignmentCount_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AssignmentCount.", DontShow = false)]
        public SwitchParameter SortBy_AssignmentCount_Descending;	

        /// <summary>
        /// Overrides the base cmdlet hook. It builds filters, orders and joins from the bound
        /// parameters, fills one RetrieveRequest, and calls RetrieveEntities once with it. The only
        /// exception raised here is the multiple-sort check, which fires before any request is
        /// created.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects the filters from every bound filter parameter. All of them end up in a
            // single Condition on the request.
            List<ManagementProxy.ManagementService.Filter> filters = new List<ManagementProxy.ManagementService.Filter>();
            // Holds at most one entry by the time the request is built, because the check after
            // the parameter blocks throws on more than one.
            List<ManagementProxy.ManagementService.Order> orders = new List<ManagementProxy.ManagementService.Order>();
            // Filled by the join loop from joinToFiltersDictionary, then copied to request.Joins.
            List<ManagementProxy.ManagementService.Join> joins = new List<ManagementProxy.ManagementService.Join>();

            // Each key pairs two entity names, and the join loop reads Item2 as the other entity's
            // name or alias. Each value is the list of filters that becomes that join's condition.
            Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>> joinToFiltersDictionary = new Dictionary<Tuple<string, string>, List<ManagementProxy.ManagementService.Filter>>();

            // Presence is tested through BoundParameters rather than by inspecting the field, so
            // an omitted parameter adds nothing. Keys given as string literals, like "Id" here,
            // must match the field name exactly, because unlike nameof the compiler does not check
            // them.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can deliver values wrapped in PSObject. Taking BaseObject passes the
                // raw value (for example a Guid) to the filter builder, while values that are not
                // wrapped pass through unchanged. The field itself is overwritten with the
                // unwrapped array.
                Id = Id.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Uses value kind Default with the type name "Guid". The parameter name is
                // supplied for both name arguments of RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(Id), "Guid", nameof(Id), Id));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {                
                // A Boolean parameter holds one string, so it is wrapped in a one-element array to
                // fit the same signature the multi-value filters use.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, nameof(IsDeleted), "Boolean", nameof(IsDeleted), new object[] { IsDeleted }));
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CreateDate)))
            {                
                // DateTime filters forward the caller's strings untouched. Turning them into dates
                // or ranges is left to RetrieveFiltersForParameter.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(CreateDate), "DateTime", nameof(CreateDate), CreateDate));
            }                
            // A sort switch adds its Order whenever its key is bound, including
            // -SortBy_CreateDate_Ascending:$false, because only presence is tested.
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CreateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CreateDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(UpdateDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(UpdateDate), "DateTime", nameof(UpdateDate), UpdateDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "UpdateDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "UpdateDate", IsAscending = false });
            }            
            // Same unwrapping and Guid filtering as Id, applied to MailboxId.
            if (MyInvocation.BoundParameters.ContainsKey("MailboxId"))
            {
                MailboxId = MailboxId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(MailboxId), "Guid", nameof(MailboxId), MailboxId));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                ConnectorId = ConnectorId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(ConnectorId), "Guid", nameof(ConnectorId), ConnectorId));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("ServerId"))
            {
                ServerId = ServerId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(ServerId), "Guid", nameof(ServerId), ServerId));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                UserId = UserId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(UserId), "Guid", nameof(UserId), UserId));                
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ItemEndDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(ItemEndDate), "DateTime", nameof(ItemEndDate), ItemEndDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ItemEndDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ItemEndDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(ItemStartDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(ItemStartDate), "DateTime", nameof(ItemStartDate), ItemStartDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ItemStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "ItemStartDate", IsAscending = false });
            }            
            // Same one-element wrapping as IsDeleted, because this Boolean filter is also a single
            // string.
            if (MyInvocation.BoundParameters.ContainsKey("UseServerAffinity"))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, nameof(UseServerAffinity), "Boolean", nameof(UseServerAffinity), new object[] { UseServerAffinity }));
            }
            // String filters use the String type name but the Default value kind, the same kind
            // used for Guid and numeric filters.
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                Version = Version.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(Version), "String", nameof(Version), Version));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Version", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Tags"))
            {
                Tags = Tags.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(Tags), "String", nameof(Tags), Tags));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Tags", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Tags", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(StartDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(StartDate), "DateTime", nameof(StartDate), StartDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "StartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "StartDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(StartRequestedDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(StartRequestedDate), "DateTime", nameof(StartRequestedDate), StartRequestedDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartRequestedDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "StartRequestedDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_StartRequestedDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "StartRequestedDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(CompleteDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(CompleteDate), "DateTime", nameof(CompleteDate), CompleteDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CompleteDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CompleteDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_CompleteDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "CompleteDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey("FailureMessage"))
            {
                FailureMessage = FailureMessage.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(FailureMessage), "String", nameof(FailureMessage), FailureMessage));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureMessage_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "FailureMessage", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureMessage_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "FailureMessage", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("FailureStack"))
            {
                FailureStack = FailureStack.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(FailureStack), "String", nameof(FailureStack), FailureStack));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureStack_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "FailureStack", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_FailureStack_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "FailureStack", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("IpAddress"))
            {
                IpAddress = IpAddress.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(IpAddress), "String", nameof(IpAddress), IpAddress));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "IpAddress", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_IpAddress_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "IpAddress", IsAscending = false });
            }
            // The Int64 type name is the only thing that differs from the String and Guid blocks.
            // The unwrapped values are forwarded as objects.
            if (MyInvocation.BoundParameters.ContainsKey("MaximumDataTransfer"))
            {
                MaximumDataTransfer = MaximumDataTransfer.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(MaximumDataTransfer), "Int64", nameof(MaximumDataTransfer), MaximumDataTransfer));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransfer_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MaximumDataTransfer", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransfer_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MaximumDataTransfer", IsAscending = false });
            }
            // Int32 filters follow the same path, with "Int32" as the type name.
            if (MyInvocation.BoundParameters.ContainsKey("MaximumItemsPerFolder"))
            {
                MaximumItemsPerFolder = MaximumItemsPerFolder.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(MaximumItemsPerFolder), "Int32", nameof(MaximumItemsPerFolder), MaximumItemsPerFolder));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemsPerFolder_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MaximumItemsPerFolder", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemsPerFolder_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MaximumItemsPerFolder", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("Priority"))
            {
                Priority = Priority.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(Priority), "Int32", nameof(Priority), Priority));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Priority_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Priority", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Priority_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Priority", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey(nameof(RepairStartDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(RepairStartDate), "DateTime", nameof(RepairStartDate), RepairStartDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairStartDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RepairStartDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairStartDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RepairStartDate", IsAscending = false });
            }            
            if (MyInvocation.BoundParameters.ContainsKey(nameof(RepairEndDate)))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, nameof(RepairEndDate), "DateTime", nameof(RepairEndDate), RepairEndDate));
            }                
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairEndDate_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RepairEndDate", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_RepairEndDate_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "RepairEndDate", IsAscending = false });
            }            
            // Enum filters use value kind Enum and pass the type's assembly-qualified name as
            // plain text. That text is not checked by the compiler, so a rename or move of
            // MailboxQueueStatus has to be mirrored here by hand.
            if (MyInvocation.BoundParameters.ContainsKey("Status"))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Enum, nameof(Status), "ManagementProxy.ManagementService.MailboxQueueStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Status), Status));
            }
            // Same Enum handling as Status, naming MailboxQueueTypes instead.
            if (MyInvocation.BoundParameters.ContainsKey("Type"))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Enum, nameof(Type), "ManagementProxy.ManagementService.MailboxQueueTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", nameof(Type), Type));
            }
            if (MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
            {
                LicensePackId = LicensePackId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(LicensePackId), "Guid", nameof(LicensePackId), LicensePackId));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
            {
                MasterLicensePackId = MasterLicensePackId.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(MasterLicensePackId), "Guid", nameof(MasterLicensePackId), MasterLicensePackId));                
            }
            // Boolean ConsumedLicense is wrapped in a one-element array like the other
            // single-string Boolean filters.
            if (MyInvocation.BoundParameters.ContainsKey("ConsumedLicense"))
            {                
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, nameof(ConsumedLicense), "Boolean", nameof(ConsumedLicense), new object[] { ConsumedLicense }));
            }
            if (MyInvocation.BoundParameters.ContainsKey("Restriction"))
            {
                Restriction = Restriction.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(Restriction), "String", nameof(Restriction), Restriction));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Restriction", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_Restriction_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "Restriction", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("MigrationServerIp"))
            {
                MigrationServerIp = MigrationServerIp.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(MigrationServerIp), "String", nameof(MigrationServerIp), MigrationServerIp));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MigrationServerIp_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MigrationServerIp", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_MigrationServerIp_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "MigrationServerIp", IsAscending = false });
            }
            if (MyInvocation.BoundParameters.ContainsKey("AssignmentCount"))
            {
                AssignmentCount = AssignmentCount.Select(obj => (obj is PSObject) ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Default, nameof(AssignmentCount), "Int32", nameof(AssignmentCount), AssignmentCount));                
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssignmentCount_Ascending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "AssignmentCount", IsAscending = true });
            }
            if (MyInvocation.BoundParameters.ContainsKey("SortBy_AssignmentCount_Descending"))
            {
                orders.Add(new ManagementProxy.ManagementService.Order { PropertyName = "AssignmentCount", IsAscending = false });
            }
            // This check runs only after every parameter has been read. A call with, say,
            // -SortBy_Priority_Ascending and -SortBy_Version_Descending fails here with no request
            // sent, and so does giving both directions for one property. Giving no sort switch is
            // allowed and leaves Orders empty.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // Built only after validation passes, so a rejected sort combination never reaches the
            // service.
            RetrieveRequest request = new RetrieveRequest();
            // Ticket comes from the base class and is copied onto the request unchanged.
            request.Ticket = Ticket;
            // typeof(...).Name yields the bare class name "MailboxMigration", without its
            // namespace, which is used as the entity name.
            request.EntityName = typeof(MailboxMigration).Name;
            // Offset and Count come straight from PageOffset and PageSize. With the defaults, the
            // request starts at entity 0 and asks for 100 entities.
            request.Offset = PageOffset;            
            request.Count = PageSize;
            // All filters share one Condition whose IsOrCondition is false, so they are not
            // OR-combined. A call with no filter parameters sends an empty filter array.
            Condition condition = new Condition();
            condition.IsOrCondition = false;
            condition.Filters = filters.ToArray();
            request.Condition = condition;

            // Each dictionary entry becomes one inner join, whose condition carries that entry's
            // filter list.
            foreach (var joinToFiltersPair in joinToFiltersDictionary)
            {
                var entityNamePair = joinToFiltersPair.Key;
                // Item2 may be either a real entity name or an alias; the alias dictionary decides
                // which.
                var otherEntityNameOrAlias = entityNamePair.Item2;
                string otherEntityName;
                string otherEntityAlias = null;
                // TryGetValue both tests and resolves the name. "AssignedToUser" maps to entity
                // SystemUser and keeps "AssignedToUser" as the alias, whereas "Customer" is not a
                // key, so it is used as the entity name with a null alias.
                if (entityAliasToEntityNameDictionary.TryGetValue(otherEntityNameOrAlias, out otherEntityName))
                {
                    otherEntityAlias = otherEntityNameOrAlias;
                }
                else
                {
                    // On a miss, TryGetValue leaves otherEntityName null, so it has to be set here
                    // from the original text.
                    otherEntityName = otherEntityNameOrAlias;
                }

                // The join type is fixed to Inner. The alias is null when the name was not an
                // alias.
                joins.Add(new ManagementProxy.ManagementService.Join()
                {
                    Type = JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,                    
                    Condition = new ManagementProxy.ManagementService.Condition()
                    {
                        Filters = joinToFiltersPair.Value.ToArray()
                    }
                });
            }
            // The arrays are taken after the loop so that joins added inside it are included.
            // Orders holds zero or one entry at this point.
            request.Joins = joins.ToArray();
            request.Orders = orders.ToArray();
			
			
			// Asks for distinct results whenever any join is present, since an inner join against
			// a one-to-many pair can yield the same migration more than once.
			if (Utils.HasData(request.Joins)) 
            { 
                request.ApplyDistinct = true; 
            }

            // RetrieveEntities receives the built request and a lambda that wraps each
            // MailboxMigration in a new MailboxMigrationDTO. It also receives RetrieveAll,
            // PageSize and ShouldUnmaskProperties, so any fetching of further pages and the
            // writing of output are left to it.
            RetrieveEntities<MailboxMigration, MailboxMigrationDTO>(request, (MailboxMigration entity) => new MailboxMigrationDTO(entity), RetrieveAll, PageSize, ShouldUnmaskProperties);
        }
        
        /// <summary>
        /// Each key pairs an entity name with another entity name or alias, and each value pairs
        /// two property names. For example, (OfferingInstance, AssignedToUser) maps to
        /// (AssignedToUserId, Id), and AssignedToUser is one of the aliases in
        /// entityAliasToEntityNameDictionary. Tuple keys compare by value, so adding a duplicate
        /// pair would throw an ArgumentException when the cmdlet object is constructed.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>()
            {
                { new Tuple<string, string>("Customer","ProjectStats"), new Tuple<string, string>("OrganizationId", "OrganizationId")},
                { new Tuple<string, string>("Customer","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("CustomerDevice","CustomerDeviceUser"), new Tuple<string, string>("Id", "DeviceId")},
                { new Tuple<string, string>("CustomerDevice","CustomerDeviceUserModule"), new Tuple<string, string>("Id", "DeviceId")},
                { new Tuple<string, string>("CustomerDevice","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("CustomerEndUser","CustomerDeviceUser"), new Tuple<string, string>("Id", "EndUserId")},
                { new Tuple<string, string>("CustomerEndUser","CustomerDeviceUserModule"), new Tuple<string, string>("Id", "EndUserId")},
                { new Tuple<string, string>("CustomerEndUser","Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId")},
                { new Tuple<string, string>("CustomerEndUser","ActiveSubscription"), new Tuple<string, string>("ActiveSubscriptionId", "Id")},
                { new Tuple<string, string>("CustomerEndUser","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("CustomerEndUser","Subscription"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("CustomerGroup","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("CustomerResource","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("Endpoint","ExtendedProperty"), new Tuple<string, string>("Id", "ReferenceEntityId")},
                { new Tuple<string, string>("OfferingInstance","AssignedToUser"), new Tuple<string, string>("AssignedToUserId", "Id")},
                { new Tuple<string, string>("OfferingInstance","OfferingMetadata"), new Tuple<string, string>("OfferingMetadataId", "Id")},
                { new Tuple<string, string>("OfferingInstance","Customer"), new Tuple<string, string>("OrganizationId", "OrganizationId")},
                { new Tuple<string, string>("OrganizationMember","SystemUser"), new Tuple<string, string>("SystemUserId", "Id")},
                { new Tuple<string, string>("OrganizationMember","Workgroup"), new Tuple<string, string>("OrganizationId", "WorkgroupOrganizationId")},
                { new Tuple<string, string>("TeamMembership","SystemUser"), new Tuple<string, string>("SystemUserId", "Id")},
                { new Tuple<string, string>("Workgroup","Customer"), new Tuple<string, string>("Id", "WorkgroupId")}
            };
            
        /// <summary>
        /// Maps an alias to the real entity name, which the join loop uses to split an alias from a
        /// name. The dictionary uses the default string comparer, so lookups are case-sensitive:
        /// "assignedtouser" would not resolve and would be treated as an entity name.
        /// </summary>
        private Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>()
            {
                { "ActiveSubscription", "Subscription"},
                { "AssignedToUser", "SystemUser"}
            };        
    }
    #pragma warning restore CS1591
}
