/*
 * Two cmdlets edit and delete conversation line items through the management service. The Set
 * cmdlet copies the incoming DTOs and, on each copy, overwrites only the fields the caller
 * explicitly supplied. It then converts the copies to internal entities, sends them in one
 * UpdateRequest and writes the returned entities back out as DTOs. The Remove cmdlet asks the host
 * for confirmation unless -Force is given, then builds one EntityTarget per ID and sends them
 * together in a DeleteRequest. Both attach the inherited Ticket to their request and pass it to
 * ExecuteRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Set Conversation Line Item
    /// </summary>
    [Cmdlet("Set", "BT_ConversationLineItem")]
    [Description("Represents a conversation line item in MigrationWiz.")]
    public class SetBTConversationLineItem : BTBaseCmdLet
    {
        #region Input Parameters

        /// <summary>
        /// Bound in both parameter sets, so the entities to update can come from the pipeline,
        /// either whole or by property name; the optional fields below are overrides applied to
        /// every entity in this array.
        /// </summary>
        [Parameter(ParameterSetName = CmdLetHelpers.EnvironmentSet, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = CmdLetHelpers.UrlSet, Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public ConversationLineItemDTO[] conversationlineitem;

        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Customer end user ID.", DontShow = false)]
        public Guid CustomerEndUserId;

        [Parameter(Mandatory = false, HelpMessage = "Export User.", DontShow = false)]
        public String ExportUser;

        [Parameter(Mandatory = false, HelpMessage = "Import UserPrincipalName.", DontShow = false)]
        public String ImportUserPrincipalName;

        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public String ChatThreadFilter;

        [Parameter(Mandatory = false, HelpMessage = "Status.", DontShow = false)]
        public ConversationItemMigrationStatus Status;

        [Parameter(Mandatory = false, HelpMessage = "MigrationType.", DontShow = false)]
        public MailboxQueueTypes MigrationType;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion


        protected override void InternalProcess()
        {
            // Deep copy input.
            conversationlineitem = conversationlineitem.CloneObject<ConversationLineItemDTO[]>();

            // Collects the converted internal entities so that all of them can be sent in a single
            // update.
            List<ConversationLineItem> updateItems = new List<ConversationLineItem>();

            // Apply changes to the entity objects.
            foreach (ConversationLineItemDTO item in conversationlineitem)
            {
                // BoundParameters holds only the parameters the caller actually passed, so an
                // omitted Guid or enum parameter leaves the DTO's value alone instead of
                // overwriting it with its default. For example, -IsDeleted:$false is still applied
                // because it was bound, while omitting -IsDeleted keeps the DTO's own flag.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id")) item.Id = this.Id;
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) item.IsDeleted = this.IsDeleted;
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId")) item.ConnectorId = this.ConnectorId;
                if (this.MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId")) item.CustomerEndUserId = this.CustomerEndUserId;
                if (this.MyInvocation.BoundParameters.ContainsKey("ExportUser")) item.ExportUser = this.ExportUser;
                if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserPrincipalName")) item.ImportUserPrincipalName = this.ImportUserPrincipalName;
                if (this.MyInvocation.BoundParameters.ContainsKey("ChatThreadFilter")) item.ChatThreadFilter = this.ChatThreadFilter;
                if (this.MyInvocation.BoundParameters.ContainsKey("Status")) item.Status = this.Status;
                if (this.MyInvocation.BoundParameters.ContainsKey("MigrationType")) item.MigrationType = this.MigrationType;
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) item.AccessLevel = this.AccessLevel;
                // The cast throws InvalidCastException if CreateInternalObject returns anything
                // other than a ConversationLineItem.
                updateItems.Add((ConversationLineItem)item.CreateInternalObject());
            }

            // Create an UpdateRequest for the ConversationLineItem objects.
            UpdateRequest request = new UpdateRequest() { Ticket = this.Ticket};
            // Every entity goes into this one request, so a single ExecuteRequest call updates the
            // whole array.
            request.Entities = updateItems.ToArray();
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);

            // Convert response from internal object to DTO
            List<ConversationLineItemDTO> itemDTOs = new List<ConversationLineItemDTO>();
            // The explicit type in the foreach casts each returned entity to ConversationLineItem
            // and throws if the response holds another entity type.
            foreach (ConversationLineItem itemInternal in response.Entities)
            {
                itemDTOs.Add(new ConversationLineItemDTO(itemInternal));
            }

            // Passing true enumerates the array, so each DTO goes down the pipeline as its own
            // object rather than as one array.
            WriteObject(itemDTOs.ToArray(), true);
        }
    }

    /// <summary>
    /// Remove Conversation Line Item
    /// </summary>
    [Cmdlet("Remove", "BT_ConversationLineItem")]
    [Description("Represents a conversation line item in MigrationWiz.")]
    public class RemoveBTConversationLineItem : BTBaseCmdLet
    {
        #region Input Parameters

        /// <summary>
        /// Defaults to not present, so the confirmation prompt is shown unless -Force is passed.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// One or more IDs, from the pipeline or by property name; each becomes one delete target.
        /// </summary>
        [Parameter(ParameterSetName = CmdLetHelpers.EnvironmentSet, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = CmdLetHelpers.UrlSet, Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        #endregion

        protected override void InternalProcess()
        {
            // Unless forced, ask for confirmation before deleting
            if (!this.Force.IsPresent)
            {
                ChoiceDescription consequenceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription consequenceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                Collection<ChoiceDescription> options = new Collection<ChoiceDescription> { consequenceYes, consequenceNo };
                // The last argument makes index 1 (No) the default choice; the return value is the
                // index of the chosen option, so 0 means Yes.
                int answer = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ConversationLineItem object?", options, 1);

                // Any answer other than Yes returns before a request is built or sent, so nothing
                // is deleted.
                if (answer != 0)
                    return;
            }

            List<EntityTarget> targets = new List<EntityTarget>();
            foreach (Guid item in Id)
            {
                EntityTarget target = new EntityTarget();
                target.Id = item;
                // The entity name comes from the internal type's name, "ConversationLineItem", and
                // tells the request which entity type each ID belongs to.
                target.EntityName = typeof(ConversationLineItem).Name;
                targets.Add(target);
            }


            DeleteRequest request = new DeleteRequest { Ticket = this.Ticket };
            request.EntityTargets = targets.ToArray();

            // The response is not read, and nothing is written to the pipeline afterwards.
            ExecuteRequest(request);
        }
    }
}
