/*
 * Deletes hybrid mailbox entities by id, first asking the user to confirm unless Force is given.
 * Each id becomes an entity target tagged with the hybrid mailbox type name. All targets go to the
 * service together in one delete request that carries the session ticket, and the response is not
 * written to the pipeline.
 */
#pragma warning disable 1591

namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.Management.Automation.Host;
    using System.ComponentModel;
    using System.Collections.ObjectModel;

    /// <summary>
    ///<para type="synopsis">Remove MW_HybridMailbox.</para>
    ///<para type="description">Represents a hybrid Mailbox.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_HybridMailbox")]
    [Description("Represents a hybrid Mailbox.")]
    public class RemoveMWHybridMailbox : MWBaseCmdLet
    {
        /// <summary>
        ///<para type="description">The id of the entity to remove.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        /// <summary>
        ///<para type="description">This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>
        ///<para type="synopsis">Cmdlet Internal Process</para>
        /// </summary>
        protected override void InternalProcess()
        {
            if (!this.Force.IsPresent)
            {
                ChoiceDescription yes = new System.Management.Automation
                .Host.ChoiceDescription("&Yes", "This means the object will be deleted");

                ChoiceDescription no = new System.Management.Automation
                .Host.ChoiceDescription("&No", "This means the object won't be deleted");

                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> 
                { yes, no };

                // The default index 1 points at the No choice, so pressing Enter at the prompt
                // cancels the deletion.
                int choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the HybridMailbox object?", 
                    choices, 1);

                // Only index 0, the Yes choice, lets the deletion go ahead; any other answer
                // returns before a request is built, so nothing is removed.
                if(choice != 0)
                {
                    return;
                }
            }

            List<MigrationProxy.WebApi.EntityTarget> targets = new List<MigrationProxy.WebApi.EntityTarget>();
            // One target is made per id in the given order; repeated ids are not merged and each
            // produces its own target.
            foreach(var id in this.Id)
            {
                MigrationProxy.WebApi.EntityTarget target = new MigrationProxy.WebApi.EntityTarget();
                target.Id = id;
                // The entity name is taken from the type's own name, so it follows that class if
                // the class is renamed.
                target.EntityName = typeof(MigrationProxy.WebApi.HybridMailbox).Name;
                targets.Add(target);
            }

            var request = new MigrationProxy.WebApi.DeleteRequest
            {
                Ticket = this.Ticket
            };

            request.EntityTargets = targets.ToArray();
            this.ExecuteRequest(request);
        }
    }
}
