/*
 * Deletes workgroups by id through the management service. Unless -Force is given, the user is
 * asked to confirm first, and declining sends nothing. Otherwise every id in Id becomes an
 * EntityTarget naming the Workgroup entity, and all targets go to the service in one delete
 * request with the base cmdlet's Ticket. Nothing is written to the pipeline.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    #pragma warning disable 1591
    /// <summary>Delete a workgroup.</summary>
    [System.Management.Automation.Cmdlet(System.Management.Automation.VerbsCommon.Remove, "BT_Workgroup"),
     System.ComponentModel.Description(@"A workgroup is managing a list of customers.
            A workgroup may be associated with a payment profile. It also has a Plan Type which defines the level of features enabled in MSPC.
            Each master system user has access to one workgroup at least. A system user can invite somebody to manage his/her workgroup.")]

    
    public class RemoveBTWorkgroup : BTBaseCmdLet
    {
        #region parameters
        /// <summary>This parameter hides the confirmation prompts and force the cmdlet to continue its operation.</summary>
        [Parameter(Mandatory = false, HelpMessage = @"This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
        public SwitchParameter Force = false;

        /// <summary>The id of the entity to remove.</summary>
        [Parameter(ParameterSetName = @"Environment", Mandatory = true, HelpMessage = @"The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = @"Url", Mandatory = true, HelpMessage = @"The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public System.Guid[] Id;

        #endregion

        protected override void InternalProcess()
        {
            #region Ask For Delete Confirmation
            // Without -Force the host shows a Yes/No choice whose default index 1 is No, so
            // pressing Enter or choosing No cancels the whole deletion; only index 0 continues.
            if (this.Force.IsPresent == false)
            {
                // setting up the choices
                var choices = new Collection<ChoiceDescription>
                                  {
                                  new ChoiceDescription("&Yes", @"This means the object(s) will be deleted"),
                                  new ChoiceDescription("&No", @"This means the object(s) won't be deleted")
                                  };

                // prompting the question
                if (this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Workgroup object?", choices, 1) != 0)
                {
                    return;
                }
            }
            #endregion

            var entityTargets = new List<ManagementProxy.ManagementService.EntityTarget>();
            // One target is made per id, in input order, and duplicate ids are not merged, so each
            // is sent as a separate target.
            foreach (var id in this.Id)
            {
                var target = new ManagementProxy.ManagementService.EntityTarget();
                target.Id = id;
                // The service is told the entity kind by name, taken from the proxy type's simple
                // name, so it always matches that class.
                target.EntityName = typeof(ManagementProxy.ManagementService.Workgroup).Name;
                entityTargets.Add(target);
            }

            var request = new ManagementProxy.ManagementService.DeleteRequest();
            request.Ticket = Ticket;
            request.EntityTargets = entityTargets.ToArray();
            // The response is discarded, so a successful delete produces no output.
            ExecuteRequest(request);
        }
        
        /// <summary>
        /// Public parameterless constructor that PowerShell uses to create the cmdlet.
        /// </summary>
        public RemoveBTWorkgroup(){}
    }
    #pragma warning restore 1591
}
