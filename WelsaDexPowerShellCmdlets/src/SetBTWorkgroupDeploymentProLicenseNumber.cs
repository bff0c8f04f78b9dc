/*
 * Updates existing WorkgroupDeploymentProLicenseNumber entities from DTOs passed in, optionally
 * overriding fields with explicitly given parameters. Every DTO receives the same overrides and is
 * converted to its internal entity. All the entities are then sent in one UpdateRequest. The
 * entities in the response are wrapped back into DTOs and written to the pipeline one by one.
 */
namespace WelsaDex.Powershell.Cmdlets {

using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using WelsaDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

/// <summary>
/// Represents the DeploymentPro license number a  has.
/// </summary>
[Cmdlet(VerbsCommon.Set, "BT_WorkgroupDeploymentProLicenseNumber")]
[Description("Represents the DeploymentPro license number a  has.")]
public class SetBTWorkgroupDeploymentProLicenseNumber : WelsaDex.Powershell.Cmdlets.BTBaseCmdLet {

	///<summary>
	/// The entities to update.
	///</summary>
	[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
	[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
	public WorkgroupDeploymentProLicenseNumberDTO[] workgroupdeploymentprolicensenumber;
	
	///<summary>
	/// ID.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
	public System.Guid Id;
	
	///<summary>
	/// Is deleted.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
	public System.Boolean IsDeleted;
	
	///<summary>
	/// The workgroup organization ID.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "The workgroup organization ID.", DontShow = false)]
	public System.Guid WorkgroupOrganizationId;
	
	///<summary>
	/// The quantity of DeploymentPro licenses the  has.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "The quantity of DeploymentPro licenses the  has.", DontShow = false)]
	public System.Int32 LicenseQuantity;
	
	///<summary>
	/// The access level of this entity.  This is read-write if the entity can be used during an update,
	///             and is read-only if the entity is not valid to use for an update.
	///</summary>
	[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
	public ManagementProxy.ManagementService.AccessLevel AccessLevel;
	
	
	///<summary>
	/// InternalProcess
	///</summary>
	protected override void InternalProcess() {
		// The loop below works on the array returned by CloneObject. That array replaces the bound
		// field before any property is overwritten.
		workgroupdeploymentprolicensenumber = this.workgroupdeploymentprolicensenumber.CloneObject();
		
		
		var entities = new List<WorkgroupDeploymentProLicenseNumber>();
		foreach (WorkgroupDeploymentProLicenseNumberDTO workgroupdeploymentprolicensenumberIn in this.workgroupdeploymentprolicensenumber)
		{
			// Only parameters the caller actually bound override the DTO. Without these checks, an
			// unset parameter would write its field default over the DTO's value, such as
			// Guid.Empty for Id or 0 for LicenseQuantity.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
				// Id is applied to every DTO in the array. With -Id and three DTOs, all three
				// carry that one Id in the update.
				workgroupdeploymentprolicensenumberIn.Id = Id;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
				workgroupdeploymentprolicensenumberIn.IsDeleted = IsDeleted;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
				workgroupdeploymentprolicensenumberIn.WorkgroupOrganizationId = WorkgroupOrganizationId;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("LicenseQuantity")) {
				workgroupdeploymentprolicensenumberIn.LicenseQuantity = LicenseQuantity;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) {
				workgroupdeploymentprolicensenumberIn.AccessLevel = AccessLevel;
			}
			// The cast throws if CreateInternalObject returns another type. The converted entities
			// are gathered so that one request covers the whole array.
			entities.Add((WorkgroupDeploymentProLicenseNumber)workgroupdeploymentprolicensenumberIn.CreateInternalObject());
		}
		
		var updateRequest = new UpdateRequest();
		updateRequest.Ticket = this.Ticket;
		updateRequest.Entities =  entities.ToArray();
		
		// The entities in the response are written out, not the DTOs that were sent. The output
		// therefore shows the values as returned by the update.
		var response = (UpdateResponse)this.ExecuteRequest(updateRequest, null);
		var modifiedEntities = new List<WorkgroupDeploymentProLicenseNumberDTO>();
		foreach (WorkgroupDeploymentProLicenseNumber modifiedEntity in response.Entities){
			modifiedEntities.Add(new WorkgroupDeploymentProLicenseNumberDTO(modifiedEntity));
		}
		// With enumerateCollection true, each DTO is written as a separate pipeline object rather
		// than as one array.
		WriteObject(modifiedEntities.ToArray(), true);
	}
}
}
