/*
 * Three cmdlets that list, delete and update SqlRegion entities through the base class's Ticket
 * and ExecuteRequest. The Get cmdlet turns its bound filter and sort parameters into one search
 * condition and at most one sort order, then requests pages and writes each entity to the
 * pipeline. The Remove cmdlet asks for confirmation unless Force is given, then sends one delete
 * request that names every id. The Set cmdlet clones the entities it is given, overwrites only the
 * properties that were bound, sends them in one update and writes back the returned entities. Each
 * cmdlet tests MyInvocation.BoundParameters, so a parameter counts whenever it was passed, even
 * with a default-looking value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Each filter parameter takes an array and two aliases, so one value or a list can be passed
    /// under the same parameter. Each sort switch adds one order, and at most one order is
    /// accepted.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_SqlRegion")]
    [Description("The API/SOAP wrapper for a license pack.")]
    public class GetMWSqlRegion : MWBaseCmdLet
    {
        /// <summary>
        /// Page size value, indicates the max amount of entities retrieved in one request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;

        /// <summary>
        /// Page offset value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// Retrieve all results.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Whether passwords are unmasked.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        // Search parameters

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;

        /// <summary>
        /// Name
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name", DontShow = false)]
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public object[] Name;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// Sort by Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// SqlDateSource
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "SqlDateSource", DontShow = false)]
        [Alias("FilterBy_String_SqlDateSource", "FilterBy_String_SqlDateSource_IN")]
        public object[] SqlDateSource;

        /// <summary>
        /// Sort by SqlDateSource.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by SqlDateSource.", DontShow = false)]
        public SwitchParameter SortBy_SqlDateSource_Ascending;

        /// <summary>
        /// Sort by SqlDateSource.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by SqlDateSource.", DontShow = false)]
        public SwitchParameter SortBy_SqlDateSource_Descending;

        /// <summary>
        /// WorkerURL
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "WorkerURL", DontShow = false)]
        [Alias("FilterBy_String_WorkerURL", "FilterBy_String_WorkerURL_IN")]
        public object[] WorkerURL;

        /// <summary>
        /// Sort by WorkerURL.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkerURL.", DontShow = false)]
        public SwitchParameter SortBy_WorkerURL_Ascending;

        /// <summary>
        /// Sort by WorkerURL.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by WorkerURL.", DontShow = false)]
        public SwitchParameter SortBy_WorkerURL_Descending;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Account ID.", DontShow = false)]
        [Alias("FilterBy_Boolean_IsActive")]
        public string IsActive;

        /// <summary>
        /// Builds the filter and order lists from the bound parameters, rejects more than one sort
        /// order, then pages through the results.
        /// </summary>
        protected override void InternalProcess()
        {
            // Each bound filter parameter adds the filters returned for it, and all of them end up
            // in a single condition.
            List<SearchFilter> filters = new List<SearchFilter>();
            List<SearchOrder> orders = new List<SearchOrder>();

            // Manage 'Id' parameter
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Values that arrive from the pipeline or from variables may be wrapped in
                // PSObject. Unwrapping them hands the raw Guid or string to the filter builder
                // instead of the wrapper.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The same array goes to the builder whether it holds one id or several. Building
                // filters from it is left to the base class.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equals, "Id", "Guid", "Id", this.Id));
            }
            // Manage 'Name' parameter
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equals, "Name", "String", "Name", this.Name));
            }
            // The switch is tested by binding rather than by value, so passing it explicitly as
            // false still adds an ascending order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new SearchOrder { PropertyName = "Name", IsAscending = true });
            }
            // If both Name switches are passed, two orders are added and the check after the
            // parameters throws.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new SearchOrder { PropertyName = "Name", IsAscending = false });
            }

            // Manage 'SqlDateSource' parameter
            if (this.MyInvocation.BoundParameters.ContainsKey("SqlDateSource"))
            {
                // Unwrapped for the same reason as Id, so the builder receives plain strings.
                SqlDateSource = SqlDateSource.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equals, "SqlDateSource", "String", "SqlDateSource", this.SqlDateSource));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SqlDateSource_Ascending"))
            {
                orders.Add(new SearchOrder { PropertyName = "SqlDateSource", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_SqlDateSource_Descending"))
            {
                orders.Add(new SearchOrder { PropertyName = "SqlDateSource", IsAscending = false });
            }

            // Manage 'WorkerURL' parameter
            if (this.MyInvocation.BoundParameters.ContainsKey("WorkerURL"))
            {
                // Unwrapped for the same reason as Id, so the builder receives plain strings.
                WorkerURL = WorkerURL.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Equals, "WorkerURL", "String", "WorkerURL", this.WorkerURL));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkerURL_Ascending"))
            {
                orders.Add(new SearchOrder { PropertyName = "WorkerURL", IsAscending = true });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_WorkerURL_Descending"))
            {
                orders.Add(new SearchOrder { PropertyName = "WorkerURL", IsAscending = false });
            }
            // Manage 'IsActive' parameter
            if (this.MyInvocation.BoundParameters.ContainsKey("IsActive"))
            {
                // IsActive is a single string, so it is wrapped in a one-element array and sent
                // with the Single value type and the Boolean type name. Any conversion of the text
                // happens inside the builder.
                filters.AddRange(RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Single, "IsActive", "Boolean", "IsActive", new object[] { this.IsActive }));
            }

            // The count covers all six sort switches together. For example, SortBy_Name_Ascending
            // plus SortBy_WorkerURL_Descending gives 2 and throws before any request is sent.
            if(orders.Count > 1) {
                // lets allow only one SortBy_
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
            // With no filter parameters bound, the condition carries an empty filter array and the
            // OR flag cleared.
            SearchCondition condition = new SearchCondition();
            condition.IsOrCondition = false;
            condition.SearchFilters = filters.ToArray();

            // Initialize retrieve request
            RetrieveRequest request = new RetrieveRequest();

            // Initialize entity retrieve request parameters
            request.Ticket = Ticket;
            // The entity name comes from the CLR type name, so renaming the SqlRegion class
            // changes the string sent to the service.
            request.EntityName = typeof(SqlRegion).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = condition;
            // PageSize is both the number of entities asked for per request and the step added to
            // the offset. The default is 100.
            request.Count = PageSize;
            request.Offset = PageOffset;

            // Requests pages until one is empty, until a page is shorter than PageSize, or after
            // the first page when RetrieveAll is not set. With RetrieveAll, PageSize 100 and 240
            // matching rows, the offsets go 0, 100, 200, and the third page of 40 ends the loop.
            while(true) {
                // Execute request and get response
                RetrieveResponse response = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as RetrieveResponse;

                // check if there is data to output
                if(!response.Entities.HasData()) {
                    // This also stops the loop when the previous page held exactly PageSize
                    // entities and nothing is left.
                    break;
                }

                // Write the output entities to the pipeline
                foreach(Entity entity in response.Entities) {
                    // Entities are written one at a time, so downstream pipeline commands start
                    // before later pages are fetched.
                    this.WriteObject(entity);
                }

                // check if we need to retrieve more records
                if(!RetrieveAll || PageSize > response.Entities.Count()) {
                    // A page shorter than PageSize is taken as the last one, which saves a request
                    // that would come back empty.
                    break;
                }

                // The request object is reused, so only the offset moves between pages while the
                // filters and orders stay the same.
                request.Offset += PageSize;
            }
        }
    }

    /// <summary>
    /// Deletes every given id in one request after a single confirmation that covers the whole
    /// array.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_SqlRegion")]
    [Description("The API/SOAP wrapper for a license pack.")]

    public class RemoveMWSqlRegion : MWBaseCmdLet
    {
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        protected override void InternalProcess()
        {
            // Force skips the prompt entirely, for scripts that run without an interactive host.
            if(!Force.IsPresent) {
                ChoiceDescription choice_yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription choice_no = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> choices_options = new Collection<ChoiceDescription> { choice_yes, choice_no };
                // The default choice index 1 is No. Any answer other than index 0 returns before a
                // request is built, so nothing is deleted.
                if(Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the " + typeof(SqlRegion).Name + " object?", choices_options, 1) != 0) {
                    return;
                }
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // Each id becomes its own target with the same entity name. Duplicate ids are passed
            // through unchanged.
            foreach(Guid id in Id) {
                entityTargets.Add(new EntityTarget { Id = id, EntityName = typeof(SqlRegion).Name });
            }

            // Initialize delete request
            DeleteRequest request = new DeleteRequest();

            // Initialize authenticated request parameters
            request.Ticket = Ticket;

            // Initialize entity delete request parameters        
            request.EntityTargets = entityTargets.ToArray();

            // Execute request and get response
            this.ExecuteRequest(request, null);
        }
    }

    /// <summary>
    /// Applies the given property values to every entity in the array and sends them all in one
    /// update.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_SqlRegion")]
    [Description("The API/SOAP wrapper for a license pack.")]

    public class SetMWSqlRegion : MWBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public SqlRegion[] sqlregion;

        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name", DontShow = false)]
        public string Name;

        /// <summary>
        /// SqlDateSource.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "SqlDateSource", DontShow = false)]
        public string SqlDateSource;

        /// <summary>
        /// WorkerURL.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "WorkerURL", DontShow = false)]
        public string WorkerURL;

        /// <summary>
        /// Account ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Account ID.", DontShow = false)]
        public bool IsActive;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;


        /// <summary>
        /// Works on clones, and each property is applied only when its parameter was bound, so
        /// unbound properties keep the values the entities already had.
        /// </summary>
        protected override void InternalProcess()
        {
            // we don't want to mess up with the actual cached values, so clone the objects first.
            this.sqlregion = LinqUtils.CloneObject<SqlRegion[]>(this.sqlregion);

            // Update the cloned entity with provided parameters
            foreach (var entity in this.sqlregion)
            {
                // The binding check matters most for IsActive, a bool whose default of false would
                // otherwise overwrite every entity's value.
                if(this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    entity.Name = Name;
                }
                if(this.MyInvocation.BoundParameters.ContainsKey("SqlDateSource"))
                {
                    entity.SqlDateSource = SqlDateSource;
                }
                if(this.MyInvocation.BoundParameters.ContainsKey("WorkerURL"))
                {
                    entity.WorkerURL = WorkerURL;
                }
                // Passing -IsActive:$false is bound, so it sets false on every entity in the
                // array.
                if(this.MyInvocation.BoundParameters.ContainsKey("IsActive"))
                {
                    entity.IsActive = IsActive;
                }
                if(this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = AccessLevel;
                }
            }

            // Initialize update request
            var request = new UpdateRequest();

            // Initialize authenticated request parameters
            request.Ticket = Ticket;

            // Initialize API update request parameters        
            request.Entities = sqlregion;

            // Execute request and get response
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request, null);

            // Write the output
            this.WriteObject(response.Entities, true);
        }
    }
}
