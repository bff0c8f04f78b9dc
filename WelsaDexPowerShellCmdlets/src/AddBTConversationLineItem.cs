/*
 * Creates one conversation line item from the cmdlet's parameters, sends it to the management
 * service in a create request, and writes the entity the service returns to the pipeline as a DTO.
 * A parameter is copied onto the DTO only if the caller bound it, so an omitted parameter leaves
 * the DTO's own value in place instead of the field's zero value. CreateInternalObject converts
 * the DTO to the service type, and the response must hold exactly one entity.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Add, "BT_ConversationLineItem")]
	[Description("Represents a conversation line item in MigrationWiz.")]
	public class AddBTConversationLineItem: BTBaseCmdLet
	{
        [Parameter(Mandatory = false , HelpMessage = "ID.")]
		public Guid Id;

        [Parameter(Mandatory = false , HelpMessage = "Is deleted.")]
		public bool IsDeleted;
        
		/// <summary>
		/// ConnectorId is the only mandatory parameter, so PowerShell requires it before processing
		/// starts and its BoundParameters check below always passes.
		/// </summary>
		[Parameter(Mandatory = true , HelpMessage = "Connector ID.")]
		public Guid ConnectorId;
        
		[Parameter(Mandatory = false , HelpMessage = "Customer end user ID.")]
		public Guid CustomerEndUserId;

        [Parameter(Mandatory = false , HelpMessage = "Create date.")]
		public DateTime CreateDate;

        [Parameter(Mandatory = false , HelpMessage = "Update date.")]
		public DateTime UpdateDate;
        
		[Parameter(Mandatory = false , HelpMessage = "Export User.")]
		public string ExportUser;
        
		[Parameter(Mandatory = false , HelpMessage = "Import UserPrincipalName.")]
		public string ImportUserPrincipalName;
        
		[Parameter(Mandatory = false , HelpMessage = "Folder filter regular expression.")]
		public string ChatThreadFilter;
        
		[Parameter(Mandatory = false , HelpMessage = "Status.")]
		public ManagementProxy.ManagementService.ConversationItemMigrationStatus Status;
        
		[Parameter(Mandatory = false , HelpMessage = "MigrationType.")]
		public ManagementProxy.ManagementService.MailboxQueueTypes MigrationType;
      
		[Parameter(Mandatory = false , HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;
      
		protected override void InternalProcess()
		{
			var BTEntity = new WelsaDex.PowerShell.DTOs.BT.ConversationLineItemDTO();
			
			// Checking BoundParameters instead of the field value separates "not given" from
			// "given as a default". For example, -IsDeleted:$false is copied, while leaving
			// IsDeleted out keeps the DTO's value. Guid.Empty and DateTime.MinValue likewise reach
			// the DTO only when passed explicitly.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				BTEntity.Id = this.Id;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				BTEntity.IsDeleted = this.IsDeleted;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
			{
				BTEntity.ConnectorId = this.ConnectorId;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("CustomerEndUserId"))
			{
				BTEntity.CustomerEndUserId = this.CustomerEndUserId;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
			{
				BTEntity.CreateDate = this.CreateDate;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
			{
				BTEntity.UpdateDate = this.UpdateDate;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("ExportUser"))
			{
				BTEntity.ExportUser = this.ExportUser;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserPrincipalName"))
			{
				BTEntity.ImportUserPrincipalName = this.ImportUserPrincipalName;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("ChatThreadFilter"))
			{
				BTEntity.ChatThreadFilter = this.ChatThreadFilter;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				BTEntity.Status = this.Status;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("MigrationType"))
			{
				BTEntity.MigrationType = this.MigrationType;
			}
			
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				BTEntity.AccessLevel = this.AccessLevel;
			}
			// The cast assumes CreateInternalObject returns a ConversationLineItem. Any other type
			// throws InvalidCastException before a request is built.
			var request = new ManagementProxy.ManagementService.CreateRequest() 
			{
				Ticket = this.Ticket, 
				Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.ConversationLineItem)BTEntity.CreateInternalObject() }
			};
			// Single() throws if the response carries zero entities or more than one. The as-cast
			// gives null if that entity is not a ConversationLineItem.
			var result = ((ManagementProxy.ManagementService.CreateResponse)ExecuteRequest(request)).Entities.Single() as ManagementProxy.ManagementService.ConversationLineItem;
			
			// The output wraps the entity the service returned, so it shows the values after the
			// create, not the parameters as sent.
			WriteObject(new WelsaDex.PowerShell.DTOs.BT.ConversationLineItemDTO(result), true);
		}
	}	
}
