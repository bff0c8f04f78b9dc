/*
 * Deletes ReportMetadata entities by id through the management service. InternalProcess first asks
 * for confirmation unless Force is set, then builds one EntityTarget per supplied Guid, all tagged
 * with the ReportMetadata type name. It sends them together in a single DeleteRequest that carries
 * the base cmdlet's Ticket.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet class representing "Remove-BT_ReportMetadata".
    /// 
    /// Report metadata entity class. 
    ///             Represents an report type in the catalog.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_ReportMetadata")]
    [Description("Report metadata entity class. \n            " +
    "Represents an report type in the catalog.")]
    public class RemoveBTReportMetadata : BTBaseCmdLet
    {
        #region Input parameters

        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(
            ParameterSetName = "Environment",
            Mandatory = true, 
            HelpMessage = "The id of the entity to remove.", 
            ValueFromPipeline = true, 
            ValueFromPipelineByPropertyName = true)]
        [Parameter(
            ParameterSetName = "Url",
            Mandatory = true, 
            HelpMessage = "The id of the entity to remove.", 
            ValueFromPipeline = true, 
            ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;
        
        /// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", 
            DontShow = false)]
        public SwitchParameter Force = false;
        #endregion


        /// <summary>
        /// Processes the record.
        /// </summary>
        protected override void InternalProcess()
        {

            // Force skips the prompt entirely; without it, the user must explicitly pick Yes
            // before anything is deleted.
            if (!this.Force)
            {
                var choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                var choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
                var options = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { choiceYes, choiceNo };
                // The default choice index 1 is No, so accepting the default cancels the deletion.
                var choice = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the ReportMetadata object?", options, 1);

                // Index 0 is Yes; any other answer returns before a request is built, so nothing
                // is sent to the service.
                if (choice != 0)
                {
                    return;
                }
            }

            var entities = new List<EntityTarget>();

            foreach (var id in this.Id)
            {
                // EntityName comes from the ReportMetadata type name, which tells the service what
                // kind of entity each id refers to.
                var entityTarget = new EntityTarget() 
                 { 
                    Id = id, 
                    EntityName = typeof(ReportMetadata).Name 
                };
                
                entities.Add(entityTarget);
            };

            // Every id goes into this one request; for example, an Id of three Guids yields three
            // targets in a single DeleteRequest.
            var request = new DeleteRequest() { Ticket = this.Ticket };

            request.EntityTargets = entities.ToArray();

            // The response is discarded, so this cmdlet writes nothing to the pipeline.
            ExecuteRequest(request);
        }
    } //RemoveBTReportMetadataCommand
} //WelsaDex.Powershell.Cmdlets
