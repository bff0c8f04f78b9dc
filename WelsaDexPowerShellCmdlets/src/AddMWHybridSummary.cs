using System;
using System.Management.Automation;
using ObteNix;
using MigrationProxy.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid summary.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_HybridSummary")]
    [System.ComponentModel.Description("Represents a hybrid summary.")]
    public class AddMWHybridSummary : MWBaseCmdLet
    {
        /// <summary>
        /// ID.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
#pragma warning restore 1591
        public Guid Id = Guid.Empty;

        /// <summary>
        /// Connector ID.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
#pragma warning restore 1591
        public Guid ConnectorId = Guid.Empty;

        /// <summary>
        /// Create date.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
#pragma warning restore 1591
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
#pragma warning restore 1591
        public DateTime UpdateDate;

        /// <summary>
        /// Last viewed event log date.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Last viewed event log date.", DontShow = false)]
#pragma warning restore 1591
        public DateTime LastViewedEventLogDate;

        /// <summary>
        /// Version.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
#pragma warning restore 1591
        public Int32 Version;

        /// <summary>
        /// The O365 license packs in string array.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "The O365 license packs in string array.", DontShow = false)]
#pragma warning restore 1591
        public String[] O365LicensePacks;

        /// <summary>
        /// The Retention Policies in string array.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "The Retention Policies in string array.", DontShow = false)]
#pragma warning restore 1591
        public String[] RetentionPolicies;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
#pragma warning disable 1591
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
#pragma warning restore 1591
        public String AccessLevel;

        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            // build the entity based on the parameters
            HybridSummary entity = new HybridSummary();
            // Id defaults to Guid.Empty when not supplied and is sent as is; the code here assigns
            // no value of its own.
            entity.Id = this.Id;
            // ConnectorId is mandatory, so binding always supplies it even though the field starts
            // as Guid.Empty.
            entity.ConnectorId = this.ConnectorId;
            // Date parameters that are not passed stay at default(DateTime), 0001-01-01, and are
            // sent with that value rather than being left out.
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.LastViewedEventLogDate = this.LastViewedEventLogDate;
            // An unbound Version is sent as 0.
            entity.Version = this.Version;
            // Array parameters that are not passed are sent as null, not as empty arrays.
            entity.O365LicensePacks = this.O365LicensePacks;
            entity.RetentionPolicies = this.RetentionPolicies;
            entity.AccessLevel = this.AccessLevel;

            // build the save request
            CreateRequest request = new CreateRequest();
            request.Ticket = this.Ticket;
            // The create request always carries exactly this one entity.
            request.Entities = new Entity[] { entity };

            // execute the request
            CreateResponse response = (CreateResponse)this.ExecuteRequest(request);

            // The response collection is enumerated, so the created entities are written to the
            // pipeline one by one.
            this.WriteObject(response.Entities, true);
        }
    }
}
