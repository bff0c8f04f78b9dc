/*
 * Creates one SqlRegion record on the server from the cmdlet's parameters. InternalProcess copies
 * each parameter onto a new SqlRegion, wraps it in a single-entity CreateRequest with the
 * inherited Ticket, and sends it through the base class's ExecuteRequest. Whatever entities come
 * back in the CreateResponse are written to the pipeline.
 */
using System;
using MigrationProxy.WebApi;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using Google.Apis.Services;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">The API/SOAP wrapper for a license pack.</para>
    /// </summary>

    [Cmdlet(VerbsCommon.Add, "MW_SqlRegion")]
    [Description("The API/SOAP wrapper for a license pack.")]

    public class AddMWSqlRegion : MWBaseCmdLet
    {

        #region parameters

        /// <summary>
        /// Optional, so when it is omitted the entity is sent with the Guid field's default value
        /// rather than one chosen here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;

        [Parameter(Mandatory = true, HelpMessage = "Name")]
        public string Name;

        [Parameter(Mandatory = true, HelpMessage = "SqlDateSource")]
        public string SqlDateSource;

        [Parameter(Mandatory = true, HelpMessage = "WorkerURL")]
        public string WorkerURL;

        [Parameter(Mandatory = true, HelpMessage = "Account ID.")]
        public bool IsActive;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        #endregion

        #region constructors
        #endregion

        #region destructors
        #endregion

        #region InternalProcess
        protected override void InternalProcess()
        {
            SqlRegion entity = new SqlRegion();
            entity.Id = this.Id;
            entity.Name = this.Name;
            entity.SqlDateSource = this.SqlDateSource;
            entity.WorkerURL = this.WorkerURL;
            entity.IsActive = this.IsActive;
            entity.AccessLevel = this.AccessLevel;
            // The request carries exactly one entity; the cast on the response assumes
            // ExecuteRequest answers a CreateRequest with a CreateResponse.
            CreateRequest request = new CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new Entity[] { entity };
            CreateResponse response = (CreateResponse)ExecuteRequest(request);
            // Passing true enumerates the returned array, so each entity reaches the pipeline as
            // its own object rather than as one array.
            WriteObject(response.Entities, true);
            return;

        }
        #endregion

    }
}
