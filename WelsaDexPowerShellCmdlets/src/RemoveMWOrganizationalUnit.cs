/*
 * Deletes one or more organizational units by Id after an interactive confirmation. Unless -Force
 * is given, the user is prompted first. On approval, one DeleteRequest targeting every supplied Id
 * is sent through ExecuteRequest, and nothing is written to the pipeline.
 */
using ObteNix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Remove, "MW_OrganizationalUnit")]
    [Description("Represents an organizational unit.")]
    public class RemoveMWOrganizationalUnit : MWBaseCmdLet
    {
        [Parameter(Mandatory = false, HelpMessage="This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;
    
        [Parameter(Mandatory = true, HelpMessage="The id of the entity to remove.", DontShow = false)]
        public Guid[] Id;
    
        protected override void InternalProcess()
        {
            if (!Force)
            {
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { yes, no };
                // The default choice, index 1, is No, so accepting the default cancels. Only index
                // 0, Yes, continues; any other result returns before a request is built.
                int decision = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OrganizationalUnit object?", choices, 1);
                if (decision != 0) return;
            }

            List<EntityTarget> list = new List<EntityTarget>();
            // One target per Id, in input order, so a duplicated Id yields a duplicated target.
            foreach (Guid entityId in Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = entityId;
                entityTarget.EntityName = typeof(OrganizationalUnit).Name;
                list.Add(entityTarget);
            }

            DeleteRequest request = new DeleteRequest();
            request.Ticket = Ticket;
            request.EntityTargets = list.ToArray();

            // The response is discarded.
            ExecuteRequest(request);
        }
    }
}
