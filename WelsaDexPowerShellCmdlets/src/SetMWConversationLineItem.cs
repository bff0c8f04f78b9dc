/*
 * Updates existing ConversationLineItem entities. The given entity array is run through
 * LinqUtils.CloneObject, the fields the caller named on the command line are written onto every
 * entity, and the whole array is sent in one UpdateRequest. The entities the server returns are
 * then written to the pipeline. Fields without a parameter here, such as Id, CreateDate and
 * UpdateDate, are sent as they are in the input entities.
 */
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
    [Cmdlet(VerbsCommon.Set, "MW_ConversationLineItem")]
	
	[System.ComponentModel.Description("Represents a conversation line item.")]
    public class SetMWConversationLineItem : MWBaseCmdLet
    {
        /// <summary>
		/// The entities to update.
		/// </summary>
        [Parameter(Mandatory=true, HelpMessage="The entities to update.")]
		public ConversationLineItem[] conversationlineitem;
        
        /// <summary>
		/// Connector ID.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Connector ID.")]
        public Guid ConnectorId;
        
        /// <summary>
		/// Export User.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Export User.")]
        public String ExportUser;
        
        /// <summary>
		/// Import UserPrincipalName.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Import UserPrincipalName.")]
        public String ImportUserPrincipalName;
        
        /// <summary>
		/// Chat thread filter regular expression.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Chat thread filter regular expression.")]
        public String ChatThreadFilter;
        
        /// <summary>
		/// Status.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Status.")]
        public ConversationItemMigrationStatus Status;
        
        /// <summary>
		/// Type of the migration.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="Type of the migration.")]
        public MailboxQueueTypes MigrationType;
        
        /// <summary>
		/// True if the entity is built by a query containing only some columns.
		/// </summary>
        [Parameter(Mandatory=false, 
			HelpMessage="True if the entity is built by a query containing only some columns.")]
        public String AccessLevel;
        
		protected override void InternalProcess()
		{
			// The array is replaced with the result of LinqUtils.CloneObject before any field is
			// assigned. The loop and the request then use that result.
			this.conversationlineitem = LinqUtils.CloneObject(this.conversationlineitem);

			foreach (ConversationLineItem entity in this.conversationlineitem)
			{
				// Each field is overwritten only if its parameter was bound. An unbound Status or
				// MigrationType keeps the entity's value instead of the enum default. An
				// explicitly bound value, even an empty string or a default enum, replaces it on
				// every entity.
				if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
				{
					entity.ConnectorId = this.ConnectorId;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ExportUser"))
				{
					entity.ExportUser = this.ExportUser;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ImportUserPrincipalName"))
				{
					entity.ImportUserPrincipalName = this.ImportUserPrincipalName;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ChatThreadFilter"))
				{
					entity.ChatThreadFilter = this.ChatThreadFilter;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
				{
					entity.Status = this.Status;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("MigrationType"))
				{
					entity.MigrationType = this.MigrationType;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					entity.AccessLevel = this.AccessLevel;
				}
			}

			// All edited entities go in a single request, not one request per entity.
			UpdateRequest request = new UpdateRequest()
			{
				Ticket = this.Ticket,

				Entities = this.conversationlineitem,
			};
			UpdateResponse response = this.ExecuteRequest(request) as UpdateResponse;
			// The true argument makes WriteObject enumerate the array, so each updated entity goes
			// down the pipeline as its own object.
			WriteObject(response.Entities, true);
        }
    }
}
