/*
 * Creates one mailbox connector purge record from command-line values. Every parameter is copied
 * onto a new MailboxConnectorPurge entity, which is wrapped in a CreateRequest carrying the
 * session Ticket and sent through the base class's ExecuteRequest. The entities the response
 * returns are written to the pipeline.
 */
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;
using System;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_MailboxConnectorPurge")]
    [Description("Represents a to-be-purged/purge-notified mailbox connector.")]
    public class AddMWMailboxConnectorPurge : MWBaseCmdLet
    {
        /// <summary>
        /// Only Name is mandatory. Any parameter left out is still copied, so the entity is sent
        /// with Guid.Empty, default(DateTime) (DateTime.MinValue) or null in its place.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = Guid.Empty;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate = new DateTime();

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate = new DateTime();

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime PurgeDate = new DateTime();

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime PurgeNotificationDate = new DateTime();

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version = null;

        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public Guid UserId = Guid.Empty;

        [Parameter(Mandatory = true, HelpMessage = "Name.", DontShow = false)]
        public string Name = null;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;

        protected override void InternalProcess()
        {
            MailboxConnectorPurge entity = new MailboxConnectorPurge();
            entity.Id = this.Id;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.PurgeDate = this.PurgeDate;
            entity.PurgeNotificationDate = this.PurgeNotificationDate;
            entity.Version = this.Version;
            entity.UserId = this.UserId;
            entity.Name = this.Name;
            entity.AccessLevel = this.AccessLevel;

            // The Entities array holds a single element, so each invocation creates exactly one
            // record.
            CreateRequest request = new CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new Entity[] { entity };

            // The cast assumes ExecuteRequest returns a CreateResponse for a CreateRequest; any
            // other type raises InvalidCastException here.
            CreateResponse response = (CreateResponse)this.ExecuteRequest(request);
            // Passing true enumerates Entities, so each created entity reaches the pipeline as a
            // separate object rather than as one array.
            this.WriteObject(response.Entities, true);
        }
    }
}
