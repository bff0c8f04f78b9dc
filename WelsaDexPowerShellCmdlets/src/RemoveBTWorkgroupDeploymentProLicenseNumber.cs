/*
 * Deletes WorkgroupDeploymentProLicenseNumber entities by ID, first asking the user to confirm
 * unless -Force is present. Every given ID becomes one EntityTarget, and all targets go out
 * together in a single DeleteRequest. Nothing is written to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets {

using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;

/// <summary>
/// Represents the DeploymentPro license number a  has.
/// </summary>
[Cmdlet(VerbsCommon.Remove, "BT_WorkgroupDeploymentProLicenseNumber")]
[Description("Represents the DeploymentPro license number a  has.")]
public class RemoveBTWorkgroupDeploymentProLicenseNumber : WelsaDex.Powershell.Cmdlets.BTBaseCmdLet {

	///<summary>
	/// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
	public SwitchParameter Force = false;
	
	///<summary>
	/// The id of the entity to remove.
	///</summary>
	[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
	[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
	public System.Guid[] Id;
	
	///<summary>
	/// InternalProcess
	///</summary>
	protected override void InternalProcess() {
		if (!this.Force.IsPresent) {
			// Setup the choices for our options
			var choiceYes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
			var choiceNo = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
			var choices = new System.Collections.ObjectModel.Collection <ChoiceDescription> { choiceYes, choiceNo };
		
			// The default choice is index 1 (No). Any answer other than index 0 (Yes) returns
			// without building or sending a request.
			if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the WorkgroupDeploymentProLicenseNumber object?", choices, 1) != 0)
			{
				return;
			}
		}
		
		var entityTargetList = new List<EntityTarget>();
		// One target is added per Guid, and duplicate IDs are not removed. The same ID listed
		// twice yields two targets for the same entity.
		foreach (System.Guid id in this.Id)
		{
			var entityTarget = new EntityTarget();
			entityTarget.Id = id;
			// The entity name comes from the proxy type's name, so it matches the name the Get
			// cmdlet puts in its RetrieveRequest.
			entityTarget.EntityName = typeof(WorkgroupDeploymentProLicenseNumber).Name;
			entityTargetList.Add(entityTarget);
		}
		
		var request = new DeleteRequest();
		request.Ticket = this.Ticket;
		request.EntityTargets = entityTargetList.ToArray();
		// The response is discarded, and the cmdlet produces no output for the deleted entities.
		this.ExecuteRequest(request, null);
	}
}
}
