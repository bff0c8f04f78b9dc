/*
 * Deletes one or more invoices by ID through a single delete request, after an optional
 * confirmation prompt. Unless Force is given, the user must choose Yes; any other answer ends the
 * cmdlet before anything is sent. Each ID becomes a target naming the Invoice entity type, and all
 * targets go out together. Nothing is written to the pipeline.
 */
using MigrationProxy.WebApi;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;

namespace WelsaDex.Powershell.Cmdlets
{

    /// <summary>
    /// Represents an invoice.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_Invoice")]
    [Description("Represents an invoice.")]
    public class RemoveMWInvoice : MWBaseCmdLet
    {
        protected override void InternalProcess()
        {
            // Force skips the prompt entirely, so scripts can delete without interaction.
            if (!this.Force.IsPresent)
            {
                // Prompt for confirmation of deletion.
                ChoiceDescription cdYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription cdNo = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> cdoptions = new Collection<ChoiceDescription>() { cdYes, cdNo };
                // The last argument, 1, makes No the default, so pressing Enter keeps the invoice.
                int iChoice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Invoice object?", cdoptions, 1);

                // Index 0 is Yes. Any other index, including No, returns before a request is
                // built.
                if (iChoice != 0)
                {
                    return;
                }
            }

            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // Duplicate IDs are not merged; each one adds its own target.
            foreach (Guid guid in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = guid;
                entityTarget.EntityName = typeof(MigrationProxy.WebApi.Invoice).Name;
                entityTargets.Add(entityTarget);
            }

            MigrationProxy.WebApi.DeleteRequest request = new MigrationProxy.WebApi.DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargets.ToArray();
            this.ExecuteRequest(request);
        }

        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;
    }
}
