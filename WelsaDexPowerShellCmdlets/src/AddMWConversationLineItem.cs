using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using ObteNix;

using MigrationProxy.WebApi;


namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a conversation line item.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_ConversationLineItem")]
	
	[System.ComponentModel.Description("Represents a conversation line item.")]
    public class AddMWConversationLineItem : MWBaseCmdLet
    {
        /// <summary>
		/// ID.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="ID.")]
        public Guid Id = Guid.Empty;
        
		/// <summary>
		/// Connector ID.
		/// </summary>
        [Parameter(Mandatory=true, HelpMessage="Connector ID.")]
        public Guid ConnectorId = Guid.Empty;
        
		/// <summary>
		/// Create date.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Create date.")]
        public DateTime CreateDate;
        
		/// <summary>
		/// Update date.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Update date.")]
        public DateTime UpdateDate;
        
		/// <summary>
		/// Export User.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Export User.")]
        public String ExportUser;
        
		/// <summary>
		/// Import UserPrincipalName.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Import UserPrincipalName.")]
        public String ImportUserPrincipalName;
        
		/// <summary>
		/// Chat thread filter regular expression.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Chat thread filter regular expression.")]
        public String ChatThreadFilter;
        
		/// <summary>
		/// Status.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Status.")]
        public ConversationItemMigrationStatus Status;
        
		/// <summary>
		/// Type of the migration.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="Type of the migration.")]
        public MailboxQueueTypes MigrationType;
        
		/// <summary>
		/// True if the entity is built by a query containing only some columns.
		/// </summary>
        [Parameter(Mandatory=false, HelpMessage="True if the entity is built by a query containing only some columns.")]
        public String AccessLevel;
        
		protected override void InternalProcess()
		{
			// Every field is copied as given, including unbound ones, so omitted dates go out as
			// DateTime's default value and an omitted Id as Guid.Empty.
			ConversationLineItem entity = new ConversationLineItem();
			entity.Id = this.Id;
			entity.ConnectorId = this.ConnectorId;
			entity.CreateDate = this.CreateDate;
			entity.UpdateDate = this.UpdateDate;
			entity.ExportUser = this.ExportUser;
			entity.ImportUserPrincipalName = this.ImportUserPrincipalName;
			entity.ChatThreadFilter = this.ChatThreadFilter;
			entity.Status = this.Status;
			entity.MigrationType = this.MigrationType;
			entity.AccessLevel = this.AccessLevel;

			// A single entity is wrapped in an array because the create request takes a batch.
			CreateRequest request = new CreateRequest()
			{
				Ticket = this.Ticket,
				Entities = new Entity []{entity},
			};

			// The cast yields null if the service returns another response type, and the next line
			// would then throw.
			CreateResponse response = this.ExecuteRequest(request) as CreateResponse;
			// The second argument enumerates the returned array, so each created entity reaches
			// the pipeline as its own object.
			WriteObject(response.Entities, true);
        }
    }
}
