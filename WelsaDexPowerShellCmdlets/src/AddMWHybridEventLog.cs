/*
 * Creates a single hybrid event log record on the service from PowerShell parameters.
 * InternalProcess copies every parameter field onto a new HybridEventLog. It wraps that log as the
 * only entity of a CreateRequest carrying the base class's Ticket and sends it through
 * ExecuteRequest. The entities returned in the CreateResponse are then written to the pipeline.
 * Only ConnectorId is mandatory, and any optional parameter the caller omits still travels in the
 * request with its field's default value.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.InteropServices;
using System.Web;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets {
    /// <summary>
    /// Registers the cmdlet as Add-MW_HybridEventLog. The Description text is metadata and plays no
    /// part in processing.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_HybridEventLog")]
    [Description("Represents a hybrid event log.")]
    public class AddMWHybridEventLog : MWBaseCmdLet {

#region Parameters

        /// <summary>
        /// <para type="description">Batch ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Batch ID.")]
        public Guid BatchId;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id = Guid.Empty;
        
        /// <summary>
        /// <para type="description">Connector ID.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public Guid ConnectorId = Guid.Empty;
        
        /// <summary>
        /// <para type="description">Log Type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Log Type.")]
        public MigrationProxy.WebApi.HybridLogType LogType;

        /// <summary>
        /// <para type="description">Message.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Message.")]
        public String Message;

        /// <summary>
        /// <para type="description">Status.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public MigrationProxy.WebApi.HybridEventStatus Status;

        /// <summary>
        /// <para type="description">Source Type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Source Type.")]
        public MigrationProxy.WebApi.HybridEventSource SourceType;

        /// <summary>
        /// <para type="description">Resolution Type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Resolution Type.")]
        public MigrationProxy.WebApi.HybridEventResolution ResolutionType;

        /// <summary>
        /// <para type="description">KB Topic ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "KB Topic ID.")]
        public String KBTopicId;

        /// <summary>
        /// <para type="description">Severity.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Severity.")]
        public MigrationProxy.WebApi.HybridEventSeverity Severity;

        /// <summary>
        /// <para type="description">Event Type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Event Type.")]
        public MigrationProxy.WebApi.HybridEventType EventType;

        /// <summary>
        /// <para type="description">Create date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;

        /// <summary>
        /// <para type="description">Update date.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Int32 Version;

        /// <summary>
        /// <para type="description">True if the entity is built by a query containing only some columns.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

#endregion

        /// <summary>
        /// No parameter is checked here beyond what PowerShell binding enforces, so the record sent
        /// holds exactly the bound field values or their defaults.
        /// </summary>
        protected override void InternalProcess() {
            var entity = new MigrationProxy.WebApi.HybridEventLog();
            // Every field is copied whether or not it was supplied. An omitted Id stays
            // Guid.Empty, omitted dates are DateTime.MinValue, Version is 0, strings are null and
            // each enum field holds its type's default value. For example, calling with only
            // -ConnectorId sends a record whose Message and KBTopicId are null and whose BatchId
            // is Guid.Empty.
            entity.Id = Id;
            entity.BatchId = BatchId;
            entity.ConnectorId = ConnectorId;
            entity.LogType = LogType;
            entity.Message = Message;
            entity.Status = Status;
            entity.SourceType = SourceType;
            entity.ResolutionType = ResolutionType;
            entity.KBTopicId = KBTopicId;
            entity.Severity = Severity;
            entity.EventType = EventType;
            entity.CreateDate = CreateDate;
            entity.UpdateDate = UpdateDate;
            entity.Version = Version;
            entity.AccessLevel = AccessLevel;
            
            // The entity goes out as a one-element Entity array with the Ticket from the base
            // class, so each call of this cmdlet creates exactly one record.
            var request = new MigrationProxy.WebApi.CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new MigrationProxy.WebApi.Entity[] {
                entity
            };
            // The explicit cast throws InvalidCastException if ExecuteRequest returns a response
            // that is not a CreateResponse.
            var response = (MigrationProxy.WebApi.CreateResponse)this.ExecuteRequest(request);

            // Passing true makes PowerShell enumerate the array, so each created entity reaches
            // the pipeline as its own object rather than as one array.
            this.WriteObject(response.Entities, true);
        }
    }
}
