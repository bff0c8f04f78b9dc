/*
 * Defines two cmdlets over MailboxError entities on the server, each handing one request to the
 * inherited ExecuteRequest. SetMWMailboxError takes existing entities, clones them, and overwrites
 * only the fields whose parameters the caller actually bound. It then sends all of them in one
 * UpdateRequest and writes the returned entities to the pipeline. RemoveMWMailboxError asks for
 * confirmation unless Force is given, then turns each Guid into an EntityTarget named after the
 * MailboxError type and sends them together in one DeleteRequest.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Web;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    ///  Updates changes to an existing one on the server.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_MailboxError")]
    [Description("Represents a mailbox error.")]
    public class SetMWMailboxError : MWBaseCmdLet
    {
        #region Cmdlet parameters
        /// <summary>
        /// The same parameter values are applied to every entity in this array, so one call can
        /// stamp identical changes on many errors.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxError[] mailboxerror;

        /// <summary>
        /// These optional fields are only written to the entities when present in BoundParameters.
        /// Their unbound CLR defaults are never sent, which is unlike the add cmdlet's
        /// unconditional copy.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public Guid MailboxId;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Message.", DontShow = false)]
        public String Message;

        [Parameter(Mandatory = false, HelpMessage = "Stack.", DontShow = false)]
        public String Stack;

        /// <summary>
        /// Type is a non-nullable enum, so it can be set but not cleared. Severity below is
        /// nullable, so binding it to $null clears the stored level.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration error type.", DontShow = false)]
        public MigrationProxy.WebApi.MailboxErrorType Type;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox error level.", DontShow = false)]
        public MigrationProxy.WebApi.ErrorSeverityLevel? Severity;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder ID.", DontShow = false)]
        public String FolderId;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder name.", DontShow = false)]
        public String ContainerName;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox item ID.", DontShow = false)]
        public String ItemId;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox item subject.", DontShow = false)]
        public String ItemSubject;

        [Parameter(Mandatory = false, HelpMessage = "Mailbox item size.", DontShow = false)]
        public Int64 ItemSize;

        [Parameter(Mandatory = false, HelpMessage = "Support articles related to the current mailbox error.", DontShow = false)]
        public MigrationProxy.WebApi.SupportArticle[] SupportArticles;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public String AccessLevel;

        #endregion

        /// <summary>
        /// Process the request
        /// </summary>
        protected override void InternalProcess()
        {
            // clone the object so we don't upadte it in-place
            this.mailboxerror = LinqUtils.CloneObject(this.mailboxerror);

            // apply the updates
            foreach (var currentEntity in this.mailboxerror)
            {
                // Checking BoundParameters, rather than the field value, tells "not given" apart
                // from "given as the default". For example, -ItemSize 0 sets the size to 0, while
                // omitting -ItemSize keeps each entity's existing size. The key strings must match
                // the field names exactly, or the update for that field is silently skipped.
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxId"))
                {
                    currentEntity.MailboxId = this.MailboxId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
                {
                    currentEntity.CreateDate = this.CreateDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
                {
                    currentEntity.UpdateDate = this.UpdateDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Message"))
                {
                    currentEntity.Message = this.Message;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Stack"))
                {
                    currentEntity.Stack = this.Stack;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                {
                    currentEntity.Type = this.Type;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Severity"))
                {
                    // Because the check is on presence and not value, an explicit null Severity is
                    // written through and replaces any existing level.
                    currentEntity.Severity = this.Severity;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("FolderId"))
                {
                    currentEntity.FolderId = this.FolderId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ContainerName"))
                {
                    currentEntity.ContainerName = this.ContainerName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemId"))
                {
                    currentEntity.ItemId = this.ItemId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemSubject"))
                {
                    currentEntity.ItemSubject = this.ItemSubject;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ItemSize"))
                {
                    currentEntity.ItemSize = this.ItemSize;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("SupportArticles"))
                {
                    // Every entity receives the same SupportArticles array reference, not a
                    // separate array per entity.
                    currentEntity.SupportArticles = this.SupportArticles;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    currentEntity.AccessLevel = this.AccessLevel;
                }
            }

            // execute the request
            var request = new UpdateRequest { Ticket = this.Ticket, Entities = this.mailboxerror };
            // All cloned entities go in one UpdateRequest. The cast to UpdateResponse fails with
            // an InvalidCastException if the server result has another type.
            var response = (UpdateResponse)this.ExecuteRequest(request);

            // write the result to the pipeline
            this.WriteObject(response.Entities, true);
        }
    }

    /// <summary>
    /// Remove the specified MailboxError object.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_MailboxError")]
    [Description("Represents a mailbox error.")]
    public class RemoveMWMailboxError : MWBaseCmdLet
    {
        #region Cmdlet parameters
        /// <summary>
        /// When present, the confirmation prompt is skipped entirely. Without it, each run of
        /// InternalProcess prompts once before any request is built.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;

        /// <summary>
        /// Several IDs can be passed in one call, and all are deleted by a single request.
        /// PowerShell rejects an empty array for a mandatory parameter unless the parameter allows
        /// empty collections.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;

        #endregion

        /// <summary>
        /// Process the request
        /// </summary>
        protected override void InternalProcess()
        {
            // confirm the operation
            if (!this.Force.IsPresent)
            {
                // The ampersand marks the hotkey letter, so the user can answer with Y or N.
                var yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                var no = new ChoiceDescription("&No", "This means the object won't be deleted");

                // Order matters: the later check treats index 0 as Yes. The default choice of 1
                // means pressing Enter picks No and cancels without contacting the server.
                var choices = new Collection<ChoiceDescription> { yes, no };

                // if the answer was "no"
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the MailboxError object?", choices, 1) != 0)
                {
                    // quit
                    return;
                }
            }

            // initialize 
            var currentTargets = new List<EntityTarget>();

            // for each model specified on the command line
            foreach (var currentEntityId in this.Id)
            {
                // create a MigrationProxy.WebApi.Request.EntityTarget
                var currentTarget = new EntityTarget();
                // Duplicate IDs are not removed, so each occurrence becomes its own target.
                currentTarget.Id = currentEntityId;
                // The entity name is taken from the type, here "MailboxError", so it follows the
                // proxy class name if that type is renamed.
                currentTarget.EntityName = typeof(MigrationProxy.WebApi.MailboxError).Name;
                currentTargets.Add(currentTarget);
            }

            // execute the request
            var request = new DeleteRequest { Ticket = this.Ticket, EntityTargets = currentTargets.ToArray() };
            // The delete response is discarded and nothing is written to the pipeline, so success
            // is only visible through the absence of an error.
            this.ExecuteRequest(request);
        }
    }
}
