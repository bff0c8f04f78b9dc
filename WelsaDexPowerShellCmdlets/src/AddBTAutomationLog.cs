/*
 * Creates one automation log entity on the management service from PowerShell parameters and
 * writes the service's copy back to the pipeline. InternalProcess fills a new AutomationLogDTO
 * with only the parameters the caller actually supplied. It converts that DTO to the service's
 * AutomationLog and sends it in a CreateRequest carrying the inherited Ticket. The single entity
 * that comes back is wrapped in a new DTO for output.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Linq;
using AutomationLog = ManagementProxy.ManagementService.AutomationLog;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "BT_AutomationLog")]
    [Description("Automation log.")]
    public class AddBTAutomationLog : BTBaseCmdLet
    {
        /// <summary>
        /// Every parameter is optional and is copied to the DTO only when bound, so a field left
        /// off the command line keeps whatever value a new AutomationLogDTO starts with.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "Message.")]
        public string Message;

        [Parameter(Mandatory = false, HelpMessage = "Organization id.")]
        public Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Log level.")]
        public AutomationLogLevel LogLevel;

        [Parameter(Mandatory = false, HelpMessage = "Task instance id.")]
        public Guid TaskInstanceId;

        [Parameter(Mandatory = false, HelpMessage = "Logged at.")]
        public DateTime LoggedAt;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;


        #region boilerplate - never change

        protected override void InternalProcess()
        {
            AutomationLogDTO dtoEntity = new AutomationLogDTO();

            // The key string must match the declared parameter name; renaming a field without
            // updating its string here silently stops that parameter from being copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                dtoEntity.Id = this.Id;
            }

            // BoundParameters is checked instead of the field's value because value-type fields
            // cannot show omission: passing -IsDeleted:$false and leaving it off both leave false
            // in the field, but only the first adds the key and overwrites the DTO.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                dtoEntity.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                dtoEntity.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                dtoEntity.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                dtoEntity.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Message"))
            {
                dtoEntity.Message = this.Message;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                dtoEntity.OrganizationId = this.OrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LogLevel"))
            {
                dtoEntity.LogLevel = this.LogLevel;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstanceId"))
            {
                dtoEntity.TaskInstanceId = this.TaskInstanceId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LoggedAt"))
            {
                dtoEntity.LoggedAt = this.LoggedAt;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                dtoEntity.AccessLevel = this.AccessLevel;
            }

            // The request holds an array with exactly one entity, built from the DTO's
            // CreateInternalObject result cast to the service's AutomationLog type.
            CreateRequest request = new CreateRequest
            {
                Ticket = this.Ticket,
                Entities = new Entity[] { (AutomationLog)dtoEntity.CreateInternalObject() }
            };

            // The cast throws InvalidCastException if ExecuteRequest returns a response of another
            // type.
            var response = (CreateResponse)this.ExecuteRequest(request);

            // Single throws if the response holds zero or more than one entity, so any other count
            // ends the command with an exception; the as cast yields null when that one entity is
            // not an AutomationLog.
            AutomationLog createdEntity = response.Entities.Single() as AutomationLog;

            this.WriteObject(new AutomationLogDTO(createdEntity), true);
        }
        #endregion
    }
}
