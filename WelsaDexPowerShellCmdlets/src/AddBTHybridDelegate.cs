/*
 * Creates one hybrid delegate record from the cmdlet's parameters through the management service
 * and writes the created record back to the pipeline. InternalProcess copies only the parameters
 * the caller actually supplied into a HybridDelegateDTO. It converts that DTO to the service
 * entity and sends it in a single-entity CreateRequest with the base cmdlet's Ticket. The one
 * entity returned is wrapped in a new DTO for output.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Add-BT_HybridDelegate

    /// <summary>
    /// <para type="synopsis">
    /// Represents a hybrid delegate in MigrationWiz.
    /// </para>
    /// <para type="description">
    /// This command adds or creates a new HybridDelegate object.
    /// </para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_HybridDelegate")]
    [Description("Represents a hybrid delegate in MigrationWiz.")]
    public class AddBTHybridDelegate : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Optional; when omitted, the DTO's Id is left untouched rather than set to Guid.Empty.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox exchange Id.")]
        public Guid? MailboxExchangeGuid;

        /// <summary>
        /// Passed to the DTO as one unsplit string; the cmdlet does not parse or check the '|'
        /// separators.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "'|' separated list of delegate exchange Guids.")]
        public string DelegateExchangeGuids;

        [Parameter(Mandatory = false, HelpMessage = "Delegate group Id.")]
        public Guid? DelegateGroupId;

        [Parameter(Mandatory = true, HelpMessage = "Primary SMTP address.")]
        public string PrimarySMTPAddress;

        [Parameter(Mandatory = false, HelpMessage = "Delegate SMTP addresses.")]
        public string DelegateSMTPAddresses;

        /// <summary>
        /// The DateTime, bool and int fields default to DateTime.MinValue, false and 0, so the
        /// BoundParameters checks below are what tell an unsupplied value from an explicit one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;
        #endregion

        /// <summary>
        /// Since Powershell's ProcessRecord() is "final", we define another method to be "overridden" by inherited cmdlet.
        /// </summary>
        protected override void InternalProcess()
        {
            var hybridDelegate = new HybridDelegateDTO();
            // instantiate a new DTO for the request

            // populate the DTO properties
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                hybridDelegate.Id = this.Id;
            }
            // ConnectorId and PrimarySMTPAddress are mandatory parameters, so PowerShell binds
            // them before this runs and these two checks succeed in normal use.
            if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                hybridDelegate.ConnectorId = this.ConnectorId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("MailboxExchangeGuid"))
            {
                hybridDelegate.MailboxExchangeGuid = this.MailboxExchangeGuid;
            }
            if (MyInvocation.BoundParameters.ContainsKey("DelegateExchangeGuids"))
            {
                hybridDelegate.DelegateExchangeGuids = this.DelegateExchangeGuids;
            }
            if (MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
            {
                hybridDelegate.DelegateGroupId = this.DelegateGroupId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
            {
                hybridDelegate.PrimarySMTPAddress = this.PrimarySMTPAddress;
            }
            if (MyInvocation.BoundParameters.ContainsKey("DelegateSMTPAddresses"))
            {
                hybridDelegate.DelegateSMTPAddresses = this.DelegateSMTPAddresses;
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                hybridDelegate.CreateDate = this.CreateDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                hybridDelegate.UpdateDate = this.UpdateDate;
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                hybridDelegate.IsDeleted = this.IsDeleted;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                hybridDelegate.Version = this.Version;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                hybridDelegate.AccessLevel = this.AccessLevel;
            }

            // make the request
            var request = new CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new Entity[] 
                {
                    (HybridDelegate)hybridDelegate.CreateInternalObject()
                },
            };
            // The cast throws InvalidCastException if ExecuteRequest returns anything other than a
            // CreateResponse.
            var response = (CreateResponse)this.ExecuteRequest(request);

            // return the result
            var _result = response.Entities.Single() as HybridDelegate;
            // Single() above throws unless the response holds exactly one entity, which matches
            // the one entity sent; that entity is wrapped in a DTO before output.
            WriteObject(new HybridDelegateDTO(_result), true);
        }

    }
    #endregion


}
