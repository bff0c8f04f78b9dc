/*
 * Builds one HybridDelegate entity from the cmdlet's parameters, sends it to the service in a
 * CreateRequest authorised by the inherited Ticket, and writes the entities the service returns to
 * the pipeline.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_HybridDelegate")]
    [Description("Represents a hybrid delegate.")]
    public class AddMWHybridDelegate : MWBaseCmdLet
    {
        /// <summary>
        /// When not given, Id stays Guid.Empty and that value is sent as it is.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id = System.Guid.Empty;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox Exchange Guid.", DontShow = false)]
        public System.Nullable<System.Guid> MailboxExchangeGuid;

        /// <summary>
        /// The value is stored as the raw string. No splitting on '|' happens in this cmdlet.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "'|' separated list of delegate Exchange Guids.", DontShow = false)]
        public System.String DelegateExchangeGuids;

        [Parameter(Mandatory = false, HelpMessage = "Delegate group ID.", DontShow = false)]
        public System.Nullable<System.Guid> DelegateGroupId;

        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP Address.", DontShow = false)]
        public System.String PrimarySMTPAddress;

        [Parameter(Mandatory = false, HelpMessage = "'|' separated list of delegate SMTP addresses.", DontShow = false)]
        public System.String DelegateSMTPAddresses;

        /// <summary>
        /// ConnectorId, CreateDate, UpdateDate and Version are value types. When they are not
        /// given, their defaults (Guid.Empty, DateTime.MinValue, 0) are sent rather than being left
        /// out.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public System.Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public System.String AccessLevel;

        protected override void InternalProcess()
        {
            // Every field is copied whether or not its parameter was bound. Nullable and string
            // fields that were not given are therefore sent as null.
            var hybridDelegate = new MigrationProxy.WebApi.HybridDelegate();
            hybridDelegate.Id = this.Id;
            hybridDelegate.MailboxExchangeGuid = this.MailboxExchangeGuid;
            hybridDelegate.DelegateExchangeGuids = this.DelegateExchangeGuids;
            hybridDelegate.DelegateGroupId = this.DelegateGroupId;
            hybridDelegate.PrimarySMTPAddress = this.PrimarySMTPAddress;
            hybridDelegate.DelegateSMTPAddresses = this.DelegateSMTPAddresses;
            hybridDelegate.ConnectorId = this.ConnectorId;
            hybridDelegate.CreateDate = this.CreateDate;
            hybridDelegate.UpdateDate = this.UpdateDate;
            hybridDelegate.Version = this.Version;
            hybridDelegate.AccessLevel = this.AccessLevel;

            // The request carries exactly one entity. The cast throws InvalidCastException if
            // ExecuteRequest returns any other response type.
            var request = new CreateRequest { Ticket = this.Ticket, Entities = new Entity[] { hybridDelegate } };
            var response = (CreateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the returned array, so each created entity goes down the
            // pipeline as its own object.
            this.WriteObject(response.Entities, true);
        }
    }
}
