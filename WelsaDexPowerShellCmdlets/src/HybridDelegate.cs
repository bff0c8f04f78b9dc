/*
 * Three PowerShell cmdlets that wrap a management service for hybrid migration entities: Set
 * updates hybrid delegates, Remove deletes hybrid delegates by id, and Add creates one hybrid
 * mailbox. Each cmdlet builds a request that carries the inherited Ticket and sends it through
 * ExecuteRequest from BTBaseCmdLet. The Set and Add cmdlets copy only the parameters the caller
 * actually bound onto a DTO, so omitted parameters leave existing or default DTO values untouched.
 * Set and Add convert the service's returned entities back into DTOs and write them to the
 * pipeline, while Remove writes nothing.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;


namespace WelsaDex.Powershell.Cmdlets
{
	#region SetBTHybridDelegate

    /// <summary>
    /// Represents a BT HybridDelegate object.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_" + nameof(HybridDelegate))]
    [Description("Represents a hybrid delegate in MigrationWiz.")]
    public class SetBTHybridDelegate : BTBaseCmdLet
    {
        #region parameters
        /// <summary>
        /// The entities to update, declared in both the "Environment" and "Url" parameter sets so
        /// it is mandatory whichever set is chosen; it can be bound from the pipeline by value or
        /// by property name.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public HybridDelegateDTO[] hybriddelegate;

        /// <summary>
        /// Non-nullable, so an unbound value would be Guid.Empty; the BoundParameters check in
        /// InternalProcess keeps that default from overwriting the DTO's ConnectorId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox exchange Id.", DontShow = false)]
        public Guid? MailboxExchangeGuid;

        /// <summary>
        /// Assigned to the DTO as the raw '|'-separated string; no splitting or Guid parsing
        /// happens in this cmdlet.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "'|' separated list of delegate exchange Guids.", DontShow = false)]
        public string DelegateExchangeGuids;

        [Parameter(Mandatory = false, HelpMessage = "Delegate group Id.", DontShow = false)]
        public Guid? DelegateGroupId;

        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP address.", DontShow = false)]
        public string PrimarySMTPAddress;

        [Parameter(Mandatory = false, HelpMessage = "Delegate SMTP addresses.", DontShow = false)]
        public string DelegateSMTPAddresses;

        /// <summary>
        /// A plain bool rather than a switch, so the caller must pass a value, e.g. -IsDeleted
        /// $false, to clear the flag explicitly.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        #region "Process record"
        protected override void InternalProcess()
        {
            // The loop below runs over whatever CloneObject returns, and the parameter overrides
            // are applied to those objects.
            this.hybriddelegate = this.hybriddelegate.CloneObject();

            List<HybridDelegate> hybridDelegateUpdates = new List<HybridDelegate>();
            // The same overrides apply to every DTO, so passing -ConnectorId with three entities
            // gives all three that one connector id.
            foreach (HybridDelegateDTO hybridDelegateUpdate in this.hybriddelegate)
            {

                #region Initialize Entity
                // Testing BoundParameters rather than the field value separates "not passed" from
                // "passed with the default value". For example, omitting -IsDeleted keeps each
                // DTO's own flag, while -IsDeleted $false forces it to false.
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    hybridDelegateUpdate.ConnectorId = ConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxExchangeGuid"))
                {
                    hybridDelegateUpdate.MailboxExchangeGuid = MailboxExchangeGuid;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateExchangeGuids"))
                {
                    hybridDelegateUpdate.DelegateExchangeGuids = DelegateExchangeGuids;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
                {
                    hybridDelegateUpdate.DelegateGroupId = DelegateGroupId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
                {
                    hybridDelegateUpdate.PrimarySMTPAddress = PrimarySMTPAddress;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateSMTPAddresses"))
                {
                    hybridDelegateUpdate.DelegateSMTPAddresses = DelegateSMTPAddresses;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    hybridDelegateUpdate.IsDeleted = IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    hybridDelegateUpdate.AccessLevel = AccessLevel;
                }
                #endregion

                // Each DTO is converted to the service-side HybridDelegate entity, and the list
                // keeps the input order.
                hybridDelegateUpdates.Add(hybridDelegateUpdate.CreateInternalObject() as HybridDelegate);
            }

            // build the update request
            var request = new UpdateRequest { Ticket = Ticket, Entities = hybridDelegateUpdates.ToArray() };

            // All entities go to the service in one UpdateRequest; the explicit cast throws
            // InvalidCastException if ExecuteRequest returns a different response type.
            UpdateResponse updateResponse = (UpdateResponse)this.ExecuteRequest(request);

            // Each entity the service returns is wrapped back into a DTO, so the output reflects
            // the service's view of the records and not the local copies.
            List<HybridDelegateDTO> resultList = new List<HybridDelegateDTO>();           
            foreach (var action in updateResponse.Entities)
            {
                resultList.Add(new HybridDelegateDTO(action as HybridDelegate));
            }

            // Send the object back to the pipeline in case it is needed by the user
            this.WriteObject(resultList.ToArray(), true);
        }
        #endregion
    }
    #endregion

    #region RemoveBTHybridDelegate

    /// <summary>
    /// Represents a BT HybridDelegate object.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_" + nameof(HybridDelegate))]
    [Description("Represents a hybrid delegate in MigrationWiz.")]
    public class RemoveBTHybridDelegate : BTBaseCmdLet
    {
        #region parameters
        /// <summary>
        /// Ids of the hybrid delegates to delete, mandatory in both parameter sets and accepted
        /// from the pipeline.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]        
        public Guid[] Id;

        /// <summary>
        /// When present, skips the interactive confirmation so the delete runs without prompting.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
        #endregion

        #region "Process record"
        protected override void InternalProcess()
        {
            // The prompt needs an interactive host; -Force is the way to run this cmdlet without
            // one.
            if (!this.Force.IsPresent)
            {
                ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { choiceYes, choiceNo };
                // Index 1 ("No") is the default choice. Any result other than 0 ("Yes") returns
                // before a request is built, so nothing is deleted.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridDelegate object?", choices, 1) != 0)
                {
                    return;
                }
            }

            // One EntityTarget is built per id. Duplicate ids are not filtered and are sent as
            // separate targets.
            var entityTargets = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                // The entity name sent to the service is the type's simple name, so it follows the
                // HybridDelegate class name.
                entityTarget.EntityName = typeof(HybridDelegate).Name;
                entityTargets.Add(entityTarget);
            }

            // All targets go in a single DeleteRequest. The response is not inspected, and nothing
            // is written to the pipeline.
            var request = new DeleteRequest { Ticket = Ticket, EntityTargets = entityTargets.ToArray() };
            this.ExecuteRequest(request);
        }
        #endregion
    }
    #endregion

    #region AddBTHybridMailbox

    /// <summary>
    /// Represents a BT HybridMailbox object.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_" + nameof(HybridMailbox))]
    [Description("Represents a hybrid mailbox in MigrationWiz.")]
    public class AddBTHybridMailbox : BTBaseCmdLet
    {
        #region parameters
        /// <summary>
        /// Copied onto the new DTO only when bound; otherwise the DTO keeps its own default id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Batch ID.", DontShow = false)]
        public Guid BatchId;

        [Parameter(Mandatory = false, HelpMessage = "Previous batch ID attached.", DontShow = false)]
        public Guid? PreBatchId;

        /// <summary>
        /// The only mandatory parameter of this cmdlet, so every created mailbox carries an
        /// explicit connector id.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Organization Unit ID.", DontShow = false)]
        public Guid OrganizationalUnitId;

        /// <summary>
        /// CreateDate and UpdateDate are sent only when the caller binds them; otherwise the DTO's
        /// defaults are used.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// Copied only when bound, like every other parameter here, so an unbound Version is not
        /// sent as 0 from this field.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "Primary SMTP address.", DontShow = false)]
        public string PrimarySMTPAddress;

        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public HybridMigrationStatus Status;

        [Parameter(Mandatory = false, HelpMessage = "Status message.", DontShow = false)]
        public string StatusMessage;

        /// <summary>
        /// Passed through as a HybridPreferences object; it is assigned as given, with no per-field
        /// merging in this cmdlet.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.", DontShow = false)]
        public HybridPreferences Preferences;

        [Parameter(Mandatory = false, HelpMessage = "Exchange Guid.", DontShow = false)]
        public Guid? ExchangeGuid;

        [Parameter(Mandatory = false, HelpMessage = "Delegate Group Id.", DontShow = false)]
        public Guid? DelegateGroupId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the license pack attached to this hybrid mailbox.", DontShow = false)]
        public Guid LicensePackId;

        [Parameter(Mandatory = false, HelpMessage = "License status for this mailbox.", DontShow = false)]
        public HybridLicenseStatus LicenseStatus;

        /// <summary>
        /// Nullable, so binding $null sets the DTO's count to null, while not binding it leaves the
        /// DTO's value in place.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox items count.", DontShow = false)]
        public int? MailboxItemsCount;

        /// <summary>
        /// Size expressed in kilobytes, held as a nullable int and bound the same way as
        /// MailboxItemsCount.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size in KB.", DontShow = false)]
        public int? MailboxSizeInKB;

        [Parameter(Mandatory = false, HelpMessage = "Recipient type details.", DontShow = false)]
        public string RecipientTypeDetails;

        [Parameter(Mandatory = false, HelpMessage = "User principal name.", DontShow = false)]
        public string UserPrincipalName;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        #region "Process record"
        protected override void InternalProcess()
        {
            // A fresh DTO, so every property the caller does not bind keeps the DTO's own initial
            // value.
            HybridMailboxDTO entity = new HybridMailboxDTO();

            #region Initialize Entity

            // Unlike the Set cmdlet, this checks parameters one by one against a single new
            // entity, because Add creates exactly one mailbox per invocation.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                entity.Id = Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                entity.IsDeleted = IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("BatchId"))
            {
                entity.BatchId = BatchId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PreBatchId"))
            {
                entity.PreBatchId = PreBatchId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
            {
                entity.ConnectorId = ConnectorId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationalUnitId"))
            {
                entity.OrganizationalUnitId = OrganizationalUnitId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
            {
                entity.CreateDate = CreateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
            {
                entity.UpdateDate = UpdateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                entity.Version = Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
            {
                entity.PrimarySMTPAddress = PrimarySMTPAddress;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
            {
                entity.Status = Status;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
            {
                entity.StatusMessage = StatusMessage;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Preferences"))
            {
                entity.Preferences = Preferences;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeGuid"))
            {
                entity.ExchangeGuid = ExchangeGuid;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
            {
                entity.DelegateGroupId = DelegateGroupId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
            {
                entity.LicensePackId = LicensePackId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("LicenseStatus"))
            {
                entity.LicenseStatus = LicenseStatus;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxItemsCount"))
            {
                entity.MailboxItemsCount = MailboxItemsCount;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSizeInKB"))
            {
                entity.MailboxSizeInKB = MailboxSizeInKB;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("RecipientTypeDetails"))
            {
                entity.RecipientTypeDetails = RecipientTypeDetails;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UserPrincipalName"))
            {
                entity.UserPrincipalName = UserPrincipalName;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                entity.AccessLevel = AccessLevel;
            }
            #endregion

            // The DTO is converted to the service's HybridMailbox entity and sent as the only
            // element of a CreateRequest.
            var request = new CreateRequest { Ticket = Ticket, Entities = new Entity[] { entity.CreateInternalObject() as HybridMailbox } };
            // Single() throws unless the CreateResponse holds exactly one entity, so a create that
            // returns zero or several entities surfaces as an exception here.
            HybridMailbox addedObject = (ExecuteRequest(request) as CreateResponse).Entities.Single() as HybridMailbox;

            // The service's returned mailbox, not the locally built DTO, is written out, so values
            // the service fills in appear in the output.
            this.WriteObject(new HybridMailboxDTO(addedObject), true);
        }
        #endregion
    }
    #endregion
}
