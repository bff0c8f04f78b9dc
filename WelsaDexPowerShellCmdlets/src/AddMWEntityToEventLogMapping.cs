/*
 * Builds one EntityToEventLogMapping from the cmdlet parameters, wraps it in a single-entity
 * CreateRequest that carries the inherited Ticket, sends it through ExecuteRequest, and writes the
 * entities from the CreateResponse to the pipeline.
 */
namespace WelsaDex.Powershell.Cmdlets
{
	using System;
	using System.Management.Automation;
	using System.Management.Automation.Runspaces;
	using System.ComponentModel;

	using ObteNix;
	using MigrationProxyDataType = global::MigrationProxy.WebApi;

	/// <summary>
	/// The creation PowerShell generator for entity `EntityToEventLogMapping`.
	///
	/// The `EntityToEventLogMapping` contains mapping for entity to event log.
	/// </summary>	
	[Cmdlet(VerbsCommon.Add, "MW_EntityToEventLogMapping")]
	[Description("Represents a mapping of entity to event log.")]
	public class AddMWEntityToEventLogMapping : MWBaseCmdLet
	{
		#region Cmdlet Parameters	

		/// <summary>
		/// When omitted, Id stays Guid.Empty and is sent as that value.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public Guid Id = Guid.Empty;

		[Parameter(Mandatory = true, HelpMessage = "Event Log ID.")]
		public Guid EventLogId = Guid.Empty;

		[Parameter(Mandatory = true, HelpMessage = "Entity ID.")]
		public Guid EntityId = Guid.Empty;

		/// <summary>
		/// The optional fields keep their C# defaults when not supplied: Guid.Empty,
		/// DateTime.MinValue, 0 or null.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
		public Guid ConnectorId;

		[Parameter(Mandatory = false, HelpMessage = "Create date.")]
		public DateTime CreateDate;

		[Parameter(Mandatory = false, HelpMessage = "Update date.")]
		public DateTime UpdateDate;

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
		public string AccessLevel;

		protected override void InternalProcess()
		{
			var entity = new MigrationProxyDataType.EntityToEventLogMapping();
			entity.Id = Id;
			entity.EventLogId = EventLogId;
			entity.EntityId = EntityId;
			// Every field is copied whether or not it was bound, so unsupplied optional values go
			// into the request as their defaults.
			entity.ConnectorId = this.ConnectorId;			entity.CreateDate = this.CreateDate;			entity.UpdateDate = this.UpdateDate;			entity.Version = this.Version;			entity.AccessLevel = this.AccessLevel;

			var request = new MigrationProxyDataType.CreateRequest
			{
				Ticket = this.Ticket,
				Entities = new MigrationProxyDataType.Entity[] { entity }
			};

			var response = this.ExecuteRequest(request) as MigrationProxyDataType.CreateResponse;
			// With enumerate set to true, each returned entity is written as its own pipeline
			// object instead of one array.
			this.WriteObject(response.Entities, true);
		}
		#endregion
	}


}
