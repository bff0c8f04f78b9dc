namespace WelsaDex.Powershell.Cmdlets {
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

/// <summary>
/// Represents the DeploymentPro license number a  has.
/// </summary>
[Cmdlet(VerbsCommon.Add, "BT_WorkgroupDeploymentProLicenseNumber")]
[Description("Represents the DeploymentPro license number a  has.")]
public class AddBTWorkgroupDeploymentProLicenseNumber : WelsaDex.Powershell.Cmdlets.BTBaseCmdLet {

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
		// Builds the record to send from only the parameters the caller actually supplied, so
		// unset fields keep the DTO's own defaults.
		var workgroupdeploymentprolicensenumber = new WorkgroupDeploymentProLicenseNumberDTO();
		
		
		// BoundParameters is checked rather than the field value, because a field left at
		// Guid.Empty, false or zero cannot be told apart from one the caller set to that value.
		if (this.MyInvocation.BoundParameters.ContainsKey("Id")) {
			workgroupdeploymentprolicensenumber.Id = Id;
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) {
			workgroupdeploymentprolicensenumber.IsDeleted = IsDeleted;
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId")) {
			workgroupdeploymentprolicensenumber.WorkgroupOrganizationId = WorkgroupOrganizationId;
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("LicenseQuantity")) {
			workgroupdeploymentprolicensenumber.LicenseQuantity = LicenseQuantity;
		}
		if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) {
			workgroupdeploymentprolicensenumber.AccessLevel = AccessLevel;
		}
		
		// One create request carries exactly one entity, built from the DTO's internal object.
		var createRequest = new CreateRequest();
		createRequest.Ticket = this.Ticket;
		createRequest.Entities = new [] {
			(WorkgroupDeploymentProLicenseNumber)workgroupdeploymentprolicensenumber.CreateInternalObject()
		};
		
		// Single() throws unless the response holds exactly one entity; the "as" cast yields null
		// if that entity is of another type.
		var response = ((CreateResponse)(this.ExecuteRequest(createRequest, null))).Entities.Single() as WorkgroupDeploymentProLicenseNumber;
		// Enumerating the collection writes each result as its own pipeline object rather than as
		// one wrapped value.
		WriteObject(new WorkgroupDeploymentProLicenseNumberDTO(response), true);
	}
}
}
