/*
 * Deletes one or more NPSBanner records by id after an optional confirmation prompt. Unless Force
 * is present the user is asked once, with No as the default, and any answer other than Yes ends
 * the cmdlet without sending anything. Otherwise every id becomes an EntityTarget and all targets
 * are sent together in one DeleteRequest; nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using MigrationProxy.WebApi;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using Google.Apis.Services;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents a NPSBanner.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MW_NPSBanner")]
    [Description("Represents a NPSBanner.")]

    public class RemoveMWNPSBanner : MWBaseCmdLet
    {

        #region parameters
        [Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;
        #endregion

        #region constructors
        #endregion

        #region destructors
        #endregion

        #region InternalProcess
        protected override void InternalProcess()
        {
            if (Force.IsPresent == false)
            {
                ChoiceDescription cdYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
                ChoiceDescription cdNo = new ChoiceDescription("&No", "This means the object won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { cdYes, cdNo };

                // The default choice index is 1, so accepting the default picks No; only index 0,
                // Yes, lets the deletion go ahead.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the NPSBanner object?", choices, 1) != 0)
                {
                    return;
                }
            }
            // One target is built per id in input order, so duplicate ids yield duplicate targets
            // in the same request.
            List<EntityTarget> entityTargetList = new List<EntityTarget>();
            foreach (var id in this.Id)
            {
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                entityTarget.EntityName = typeof(NPSBanner).Name;
                entityTargetList.Add(entityTarget);
            }
            DeleteRequest request = new DeleteRequest();
            request.Ticket = this.Ticket;
            request.EntityTargets = entityTargetList.ToArray();
            // The response is not inspected, so the cmdlet produces no output on success.
            ExecuteRequest(request);
        }
        #endregion

    }
}
