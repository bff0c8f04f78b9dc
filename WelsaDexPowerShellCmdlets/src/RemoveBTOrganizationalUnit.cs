using ObteNix;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Collections.ObjectModel;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <example>
    ///     <code>Remove-BT_OrganizationalUnit [-Id] &lt;System.Guid[]&gt; [-Force [&lt;System.Management.Automation.SwitchParameter&gt;]] [-Login &lt;ObteNix.WelsaDexLogin&gt;]</code>
    ///     <para>
    ///     Remove-BT_OrganizationalUnit [-Id] &lt;System.Guid[]&gt; [-Force [&lt;System.Management.Automation.SwitchParameter&gt;]] [-Url &lt;System.Uri&gt;]
    /// </para>
    /// </example>
    /// <summary>
    ///     Represents an Organizational Unit in MigrationWiz.
    /// </summary>
    [System.Management.Automation.Cmdlet(VerbsCommon.Remove, "BT_OrganizationalUnit")]
    [System.ComponentModel.Description("Represents an Organizational Unit in MigrationWiz.")]
    public class RemoveBTOrganizationalUnit : BTBaseCmdLet
    {
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = false;


        #region Methods

        /// <summary>
        /// Deletes every id passed in through a single delete request. Unless -Force is given, the
        /// user is asked once first.
        /// </summary>
        protected override void InternalProcess()
        {
            // -Force skips the prompt entirely, which matters for scripts that run without an
            // interactive host.
            if (!Force.IsPresent)
            {
                // Prompt for confirmation
                ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription> { yes, no };
                // The default choice is index 1 (No), so simply pressing Enter cancels; any answer
                // other than Yes returns before anything is deleted.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OrganizationalUnit object?", choices, 1) != 0) { return; }
            }

            // Create the list of EntityTargets
            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // Create the batch
            foreach (Guid id in Id)
            {
                // Create a new batch
                EntityTarget entityTarget = new EntityTarget();
                entityTarget.Id = id;
                // Each target names its entity type through the proxy type name, the same way the
                // Get cmdlet does.
                entityTarget.EntityName = typeof(OrganizationalUnit).Name;
                // Add to the batch
                entityTargets.Add(entityTarget);
            }

            // Create request
            DeleteRequest request = new DeleteRequest();
            request.Ticket = Ticket;
            // All ids go into one request; an empty Id array would send a request with no targets.
            request.EntityTargets = entityTargets.ToArray();

            // Execute request
            ExecuteRequest(request);

        }
        #endregion
    }
}
