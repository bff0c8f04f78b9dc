/*
 * Creates one mailbox error record through the migration web API from the cmdlet's parameters.
 * InternalProcess copies every parameter into a new MailboxError and wraps it in a one-element
 * CreateRequest that carries the Ticket held by the base cmdlet. The request goes through
 * ExecuteRequest, and the entities in the response are written to the PowerShell pipeline.
 */
using MigrationProxy.WebApi;
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// PowerShell exposes this as Add-MW_MailboxError. Every parameter is optional. An omitted
    /// value-type parameter keeps its default (Guid.Empty, 0 or DateTime.MinValue) and is sent as
    /// that value. Severity is nullable, so leaving it out sends null rather than a level.
    /// </summary>
    [Cmdlet("Add", "MW_MailboxError")]
    [Description("Represents a mailbox error.")]
    public class AddMWMailboxError : MWBaseCmdLet
    {
        /// <summary> ///Id</summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id = System.Guid.Empty;

        /// <summary> ///Auto ID</summary>
        [Parameter(Mandatory = false, HelpMessage = "Auto ID.", DontShow = false)]
        public long AutoId;

        /// <summary> ///Mailbox ID</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox ID.", DontShow = false)]
        public System.Guid MailboxId;

        /// <summary> ///Create date</summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        /// <summary> ///Update date</summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary> ///Message</summary>
        [Parameter(Mandatory = false, HelpMessage = "Message.", DontShow = false)]
        public string Message;

        /// <summary> ///Stack</summary>
        [Parameter(Mandatory = false, HelpMessage = "Stack.", DontShow = false)]
        public string Stack;

        /// <summary> ///Migration error type</summary>
        [Parameter(Mandatory = false, HelpMessage = "Migration error type.", DontShow = false)]
        public MailboxErrorType Type;

        /// <summary> ///Mailbox error level</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox error level.", DontShow = false)]
        public ErrorSeverityLevel? Severity;

        /// <summary> ///Mailbox folder ID</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder ID.", DontShow = false)]
        public string FolderId;

        /// <summary> ///Mailbox folder name</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox folder name.", DontShow = false)]
        public string ContainerName;

        /// <summary> ///Mailbox item ID</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item ID.", DontShow = false)]
        public string ItemId;

        /// <summary> ///Mailbox item subject</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item subject.", DontShow = false)]
        public string ItemSubject;

        /// <summary> ///Mailbox item size</summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox item size.", DontShow = false)]
        public long ItemSize;

        /// <summary> ///Support articles related to the current mailbox error</summary>
        [Parameter(Mandatory = false, HelpMessage = "Support articles related to the current mailbox error.", DontShow = false)]
        public SupportArticle[] SupportArticles;

        /// <summary> ///True if the entity is built by a query containing only some columns</summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;


        /// <summary>
        /// Runs the whole create in one pass: build the entity, send it, then emit the result.
        /// </summary>
        protected override void InternalProcess()
        {
            var entity = new MailboxError();

            // Values are copied as given, with no checks or defaults added here. For example,
            // omitting -Id sends Guid.Empty, and omitting -ItemSize sends 0.
            entity.Id = this.Id;
            entity.AutoId = this.AutoId;
            entity.MailboxId = this.MailboxId;
            entity.CreateDate = this.CreateDate;
            entity.UpdateDate = this.UpdateDate;
            entity.Message = this.Message;
            entity.Stack = this.Stack;
            entity.Type = this.Type;
            entity.Severity = this.Severity;
            entity.FolderId = this.FolderId;
            entity.ContainerName = this.ContainerName;
            entity.ItemId = this.ItemId;
            entity.ItemSubject = this.ItemSubject;
            entity.ItemSize = this.ItemSize;
            entity.SupportArticles = this.SupportArticles;
            // This is the same AccessLevel parameter field; only the explicit this qualifier is
            // left off.
            entity.AccessLevel = AccessLevel;

            var request = new CreateRequest();
            // Ticket is not declared among this cmdlet's parameters; it comes from the base cmdlet
            // and travels with the request.
            request.Ticket = this.Ticket;
            // The array holds exactly one entity, so each call creates a single mailbox error.
            request.Entities = new Entity[] { entity };
            // The cast requires the returned object to be a CreateResponse; any other type throws
            // InvalidCastException before output is written.
            CreateResponse response = (CreateResponse)ExecuteRequest(request);

            // Passing true enumerates the returned array, so each entity reaches the pipeline as a
            // separate object instead of one array object.
            this.WriteObject(response.Entities, true);
        }
    }
}
