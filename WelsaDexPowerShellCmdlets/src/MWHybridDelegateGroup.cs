/*
 * PowerShell cmdlets that create, query, update and delete hybrid delegate group entities, plus
 * one that creates a csv upload job, all through MigrationProxy WebApi request objects. Each
 * cmdlet derives from MWBaseCmdLet and does its work in an InternalProcess override: it copies
 * parameter values into a request, stamps it with the inherited Ticket and sends it through the
 * inherited ExecuteRequest. The Add, Get and Set cmdlets write the returned entities to the
 * pipeline, while Remove writes nothing. The Get cmdlet turns only the parameters the caller
 * actually bound into filters and sort orders, then reads the results page by page.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using WelsaDex;
    using ObteNix;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;

    /// <summary>
    /// Builds one new HybridDelegateGroup from the parameters and sends it in a create request,
    /// writing back the entities returned by the service.
    /// </summary>
    [Cmdlet("Add", "MW_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group.")]
    public class AddMWHybridDelegateGroup : MWBaseCmdLet
    {
        #region Bindings
        /// <summary>
        /// Not mandatory and has no initializer, so an unbound ConnectorId is sent as Guid.Empty,
        /// the same as Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = Guid.Empty;
        /// <summary>
        /// The only mandatory parameter here; the string is passed to the entity unchanged, with no
        /// parsing or validation in this cmdlet.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Serialized relationship graph data", DontShow = false)]
        public string Relationship;
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
        #endregion // Bindings

        protected override void InternalProcess()
        {
            // Create a new entity and set any specified properties
            var newObject = new MigrationProxy.WebApi.HybridDelegateGroup();
            // Every property is copied whether or not it was bound, so unbound parameters go to
            // the service as their defaults: Guid.Empty, default DateTime, 0 or null.
            newObject.Id = this.Id;
            newObject.ConnectorId = this.ConnectorId;
            newObject.Relationship = this.Relationship;
            newObject.CreateDate = this.CreateDate;
            newObject.UpdateDate = this.UpdateDate;
            newObject.Version = this.Version;
            newObject.AccessLevel = this.AccessLevel;

            // Build the create request and execute it
            var request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            // The create request carries a single-element array, so one invocation creates exactly
            // one entity.
            request.Entities = new MigrationProxy.WebApi.Entity[] { newObject };
            var response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the array, so each returned entity reaches the pipeline as a
            // separate object rather than as one array.
            this.WriteObject(response.Entities, true);
        }
    }

    /// <summary>
    /// Retrieves HybridDelegateGroup entities matching the bound filter parameters, optionally
    /// sorted by one property, one page or all pages at a time.
    /// </summary>
    [Cmdlet("Get", "MW_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group.")]
    public class GetMWHybridDelegateGroup : MWBaseCmdLet
    {
        #region Bindings
        /// <summary>
        /// Used both as the requested count per page and as the amount the offset advances between
        /// pages when RetrieveAll is set.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
        /// <summary>
        /// Declared as Object[] so callers can pass several values or values wrapped in PSObject;
        /// the aliases accept the FilterBy_ style names as the same parameter.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Object[] Id;
        [Alias("FilterBy_Guid_ConnectorId", "FilterBy_Guid_ConnectorId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Object[] ConnectorId;
        [Alias("FilterBy_String_Relationship", "FilterBy_String_Relationship_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Serialized relationship graph data", DontShow = false)]
        public Object[] Relationship;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Relationship.", DontShow = false)]
        public SwitchParameter SortBy_Relationship_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Relationship.", DontShow = false)]
        public SwitchParameter SortBy_Relationship_Descending;
        /// <summary>
        /// Unlike the other filters this is a string array, and it is passed with DefaultValue
        /// rather than AuxiliaryParameter and without the PSObject unwrapping step.
        /// </summary>
        [Alias("FilterBy_DateTime_CreateDate")]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;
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
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Object[] Version;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;
        #endregion // Bindings

        protected override void InternalProcess()
        {
            var filters = new List<MigrationProxy.WebApi.SearchFilter>();
            var orders = new List<MigrationProxy.WebApi.SearchOrder>();

            // Checking BoundParameters means only parameters the caller supplied produce filters;
            // an unbound parameter adds nothing, so with no filters bound the search condition has
            // an empty filter array.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Replaces any PSObject wrapper with its BaseObject so the filter builder receives
                // the underlying values; values that are not wrapped pass through as they are.
                this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AuxiliaryParameter, "Id", "Guid", "Id", this.Id));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                this.ConnectorId = this.ConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AuxiliaryParameter, "ConnectorId", "Guid", "ConnectorId", this.ConnectorId));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Relationship"))
            {
                this.Relationship = this.Relationship.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AuxiliaryParameter, "Relationship", "String", "Relationship", this.Relationship));
            }

            // Sort switches are tested by presence in BoundParameters, not by value, so passing a
            // switch as :$false still adds a sort order.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Relationship_Ascending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Relationship", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Relationship_Descending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder { PropertyName = "Relationship", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DefaultValue, "CreateDate", "DateTime", "CreateDate", this.CreateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "CreateDate", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder { PropertyName = "CreateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DefaultValue, "UpdateDate", "DateTime", "UpdateDate", this.UpdateDate));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "UpdateDate", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder { PropertyName = "UpdateDate", IsAscending = false });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                filters.AddRange(RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.AuxiliaryParameter, "Version", "Int32", "Version", this.Version));
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder() { PropertyName = "Version", IsAscending = true });
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new MigrationProxy.WebApi.SearchOrder { PropertyName = "Version", IsAscending = false });
            }

            // Runs after all switches are collected, so asking for both ascending and descending
            // on Relationship adds two orders and throws before any request is sent.
            if (orders.Count > 1)
            {
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            var searchCondition = new MigrationProxy.WebApi.SearchCondition();
            // False, so the filters are not combined as alternatives in one OR condition.
            searchCondition.IsOrCondition = false;
            searchCondition.SearchFilters = filters.ToArray();

            var request = new MigrationProxy.WebApi.RetrieveRequest();
            request.Ticket = this.Ticket;
            // The entity name is derived from the proxy type's name, so it follows that class
            // rather than a separate literal.
            request.EntityName = typeof(MigrationProxy.WebApi.HybridDelegateGroup).Name;
            request.SearchOrders = orders.ToArray();
            request.SearchCondition = searchCondition;
            request.Count = this.PageSize;
            // PageOffset is only the starting point; with RetrieveAll the loop below advances
            // request.Offset from here.
            request.Offset = this.PageOffset;

            // Each pass sends the same request object, changing only its Offset, until a page is
            // empty, short, or RetrieveAll is not set.
            while (true)
            {
                var retrieveResponse = this.ExecuteRequest(request, this.ShouldUnmaskProperties) as MigrationProxy.WebApi.RetrieveResponse;

                // Setup continuation token for get-all
                if (Utils.HasData(retrieveResponse.Entities))
                {
                    foreach (MigrationProxy.WebApi.Entity currentEntity in retrieveResponse.Entities)
                    {
                        // Entities are written one by one as each page arrives, so downstream
                        // commands see results before later pages are fetched.
                        this.WriteObject(currentEntity);
                    }

                    // A page at least PageSize long is taken to mean more may follow: with
                    // PageSize 100 and 100 entities returned, Offset goes from 0 to 100 and the
                    // loop repeats; with 37 returned it stops.
                    if (this.RetrieveAll && this.PageSize <= retrieveResponse.Entities.Count())
                    {
                        request.Offset += this.PageSize;
                        continue;
                    }
                }
                // Reached when a page has no data, when RetrieveAll is not set, or when the last
                // page was short, so without RetrieveAll exactly one request is made.
                break;
            }
        }
    }

    /// <summary>
    /// Applies changed Relationship and AccessLevel values to the given HybridDelegateGroup
    /// entities and sends them all in one update request.
    /// </summary>
    [Cmdlet("Set", "MW_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group.")]
    public class SetMWHybridDelegateGroup : MWBaseCmdLet
    {
        #region Bindings
        /// <summary>
        /// Receives complete entity objects, such as those written by the Get cmdlet; all of their
        /// other properties are sent back as they are.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.HybridDelegateGroup[] hybriddelegategroup;
        [Parameter(Mandatory = false, HelpMessage = "Serialized relationship graph data", DontShow = false)]
        public string Relationship;
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
        #endregion // Bindings

        protected override void InternalProcess()
        {
            // Get a copy of the current objects using Linq copy
            this.hybriddelegategroup = LinqUtils.CloneObject<MigrationProxy.WebApi.HybridDelegateGroup[]>(this.hybriddelegategroup);
            // Runs over the array assigned from CloneObject above, so changes land on that result
            // rather than on the objects the caller passed in.
            foreach (var updateObject in this.hybriddelegategroup)
            {
                // A property is overwritten only when its parameter was bound, so passing
                // -Relationship $null sets it to null on every entity while omitting it keeps each
                // entity's own value.
                if (this.MyInvocation.BoundParameters.ContainsKey("Relationship")) updateObject.Relationship = this.Relationship;
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) updateObject.AccessLevel = this.AccessLevel;
            }

            // Build the update request and execute it
            var request = new MigrationProxy.WebApi.UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = this.hybriddelegategroup;
            // A direct cast, so a response of any other type throws InvalidCastException instead
            // of yielding null.
            var response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(request);

            // Only output what was updated
            this.WriteObject(response.Entities, true);
        }
    }

    /// <summary>
    /// Deletes HybridDelegateGroup entities by id after one confirmation prompt, which Force skips.
    /// </summary>
    [Cmdlet("Remove", "MW_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group.")]
    public class RemoveMWHybridDelegateGroup : MWBaseCmdLet
    {
        #region Bindings
        /// <summary>
        /// Mandatory, so at least one id is required; duplicate ids are not merged and each
        /// produces its own delete target.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion // Bindings

        protected override void InternalProcess()
        {
            // Without Force the user is prompted once for the whole set of ids, not once per
            // entity.
            if (!this.Force)
            {
                var yes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object will be deleted");
                var no = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object won't be deleted");
                var choices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>() { yes, no };
                // The default choice is index 1, No, so accepting the default cancels the delete.
                int answer = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridDelegateGroup object?", choices, 1);

                // Any answer other than Yes at index 0 returns before a request is built, so
                // nothing is deleted.
                if (answer != 0)
                {
                    return;
                }
            }

            var entityTargets = new List<MigrationProxy.WebApi.EntityTarget>();
            foreach (var id in this.Id)
            {
                var target = new MigrationProxy.WebApi.EntityTarget();
                target.Id = id;
                // Every target carries the same entity name, taken from the proxy type's name,
                // alongside its own id.
                target.EntityName = typeof(MigrationProxy.WebApi.HybridDelegateGroup).Name;
                entityTargets.Add(target);
            }

            var request = new MigrationProxy.WebApi.DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargets.ToArray();
            // The response is discarded, so a successful delete writes nothing to the pipeline.
            this.ExecuteRequest(request);
        }
    }

    /// <summary>
    /// Builds one new CsvUploadJob from the parameters and sends it in a create request, writing
    /// back the entities the service returns.
    /// </summary>
    [Cmdlet("Add", "MW_CsvUploadJob")]
    [Description("Represents a csv upload job, and one hybrid project may contain one csv upload job.")]
    public class AddMWCsvUploadJob : MWBaseCmdLet
    {
        #region Bindings
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = Guid.Empty;
        /// <summary>
        /// Mandatory, so PowerShell always binds a value and the Guid.Empty initializer is
        /// replaced; AssetId below works the same way.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId = Guid.Empty;
        /// <summary>
        /// Not mandatory, so an unbound Status is sent as the default value of the HybridStatus
        /// enum.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public MigrationProxy.WebApi.HybridStatus Status;
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        [Parameter(Mandatory = true, HelpMessage = "Asset ID.", DontShow = false)]
        public Guid AssetId = Guid.Empty;
        [Parameter(Mandatory = true, HelpMessage = "Csv upload filename.", DontShow = false)]
        public string FileName;
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
        #endregion // Bindings

        protected override void InternalProcess()
        {
            // Create a new entity and set any specified properties
            var newObject = new MigrationProxy.WebApi.CsvUploadJob();
            // As with the hybrid delegate group, every property is copied whether or not it was
            // bound, so unbound dates, Version and AccessLevel go out as their defaults.
            newObject.Id = this.Id;
            newObject.ConnectorId = this.ConnectorId;
            newObject.Status = this.Status;
            newObject.CreateDate = this.CreateDate;
            newObject.UpdateDate = this.UpdateDate;
            newObject.Version = this.Version;
            newObject.AssetId = this.AssetId;
            newObject.FileName = this.FileName;
            newObject.AccessLevel = this.AccessLevel;

            // Build the create request and execute it
            var request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            // One entity per request, so creating several upload jobs takes one invocation each.
            request.Entities = new MigrationProxy.WebApi.Entity[] { newObject };
            var response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);
            this.WriteObject(response.Entities, true);
        }
    }
}
