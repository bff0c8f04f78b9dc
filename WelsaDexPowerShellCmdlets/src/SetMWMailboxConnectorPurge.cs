/*
 * Updates mailbox connector purge entities passed in by the caller. The input array is replaced by
 * the result of LinqUtils.CloneObject, and the optional parameters the caller bound are written
 * onto every entity in it. The whole array is then sent in one UpdateRequest through
 * ExecuteRequest, and the updated entities returned are written to the pipeline one by one.
 */
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;
using System;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_MailboxConnectorPurge")]
    [Description("Represents a to-be-purged/purge-notified mailbox connector.")]
    public class SetMWMailboxConnectorPurge : MWBaseCmdLet
    {
        /// <summary>
        /// Each entity keeps its own Id and other fields; only the properties named by bound
        /// parameters below are changed. CreateDate and UpdateDate have no parameter here.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MailboxConnectorPurge[] mailboxconnectorpurge;
        
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime PurgeDate;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime PurgeNotificationDate;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public string Version;

        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public Guid UserId;

        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public string Name;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;


        protected override void InternalProcess()
        {
            // The loop and the request below both use the array returned here, not the one
            // originally bound.
            this.mailboxconnectorpurge = LinqUtils.CloneObject<MigrationProxy.WebApi.MailboxConnectorPurge[]>(this.mailboxconnectorpurge);

			foreach (MailboxConnectorPurge entity in this.mailboxconnectorpurge)
			{
                // Only bound parameters are applied, so an omitted one leaves each entity's value
                // as it was. An explicit -Version $null or -UserId of Guid.Empty is still bound,
                // so it is applied and overwrites the value on every entity.
                if (this.MyInvocation.BoundParameters.ContainsKey("PurgeDate"))
                {
                    entity.PurgeDate = this.PurgeDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotificationDate"))
                {
                    entity.PurgeNotificationDate = this.PurgeNotificationDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    entity.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
                {
                    entity.UserId = this.UserId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    entity.Name = this.Name;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    entity.AccessLevel = this.AccessLevel;
                }
            }

            UpdateRequest request = new UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = this.mailboxconnectorpurge;

            // The cast assumes an UpdateResponse comes back; any other type throws
            // InvalidCastException.
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
            this.WriteObject(response.Entities, true);
        }
    }
}
