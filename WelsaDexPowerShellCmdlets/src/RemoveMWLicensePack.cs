/*
 * Defines Remove-MW_LicensePack, which deletes one or more license packs by id in a single delete
 * request after an optional confirmation. Unless -Force is given, the user is asked once for the
 * whole set of ids. After a yes, each id becomes an EntityTarget tagged with the LicensePack type
 * name, and all targets are sent together through the inherited ExecuteRequest. Nothing is written
 * to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;

    [Cmdlet(VerbsCommon.Remove, "MW_LicensePack")]
    [System.ComponentModel.Description("The API/SOAP wrapper for a license pack.")]
    public class RemoveMWLicensePack : MWBaseCmdLet
    {
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        protected override void InternalProcess()
        {
            // Ask for confirmation before removing
            if (!Force.IsPresent)
            {
                System.Management.Automation.Host.ChoiceDescription choiceDescriptionYes = new System.Management.Automation.Host.ChoiceDescription("&Yes", "This means the object will be deleted");
                System.Management.Automation.Host.ChoiceDescription choiceDescriptionNo = new System.Management.Automation.Host.ChoiceDescription("&No", "This means the object won't be deleted");
                System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription> promptChoices = new System.Collections.ObjectModel.Collection<System.Management.Automation.Host.ChoiceDescription>() { choiceDescriptionYes, choiceDescriptionNo };
                // The default choice is index 1 (No), so pressing Enter cancels. Any answer other
                // than 0 (Yes) returns before a request is built.
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the LicensePack object?", promptChoices, 1) != 0)
                {
                    // the user chose "no"
                    return;
                }
            }
            
            // execute the web request
            List<MigrationProxy.WebApi.EntityTarget> EntityTargets = new List<MigrationProxy.WebApi.EntityTarget>();

            // Ids are not deduplicated, so passing the same id twice yields two targets in the
            // request.
            foreach (System.Guid id in this.Id)
            {
                MigrationProxy.WebApi.EntityTarget EntityTarget = new MigrationProxy.WebApi.EntityTarget();
                EntityTarget.Id = id;
                // Type.Name gives the simple class name without its namespace, LicensePack, which
                // becomes the target's EntityName.
                EntityTarget.EntityName = typeof(MigrationProxy.WebApi.LicensePack).Name;

                EntityTargets.Add(EntityTarget);
            }

            MigrationProxy.WebApi.DeleteRequest DeleteRequest = new MigrationProxy.WebApi.DeleteRequest();
            DeleteRequest.Ticket = this.Ticket;
            DeleteRequest.EntityTargets = EntityTargets.ToArray();
            // The returned response is neither inspected nor written out.
            this.ExecuteRequest(DeleteRequest);
        }
    }
}
