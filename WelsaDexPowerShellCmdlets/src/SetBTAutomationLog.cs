/*
 * Updates automation log entities. DTOs arrive through a parameter or the pipeline, each property
 * the caller explicitly bound is overwritten on every one of them, and all of them are sent in one
 * update request. The bound array is first replaced with what CloneObject returns, and the edits
 * are made to that result. Each edited DTO becomes an internal AutomationLog, and the entities in
 * the response are wrapped back into DTOs and written to the pipeline one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "BT_AutomationLog")]
    [Description("Automation log.")]
    public class SetBTAutomationLog : BTBaseCmdLet
    {
        [Parameter(ParameterSetName = "Environment" , Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url" , Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public AutomationLogDTO[] automationlog;
        /// <summary>
        /// Each of the optional parameters that follow applies the same value to every DTO in the
        /// batch. For example, with three DTOs piped in, "-LogLevel" changes all three, and binding
        /// "-Id" gives every one of them the same Id.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public Boolean IsDeleted;
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Int32 Version;
        [Parameter(Mandatory = false, HelpMessage = "Message.")]
        public String Message;
        [Parameter(Mandatory = false, HelpMessage = "Organization id.")]
        public Guid OrganizationId;
        [Parameter(Mandatory = false, HelpMessage = "Log level.")]
        public AutomationLogLevel LogLevel;
        [Parameter(Mandatory = false, HelpMessage = "Task instance id.")]
        public Guid TaskInstanceId;
        [Parameter(Mandatory = false, HelpMessage = "Logged at.")]
        public DateTime LoggedAt;
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;  

        protected override void InternalProcess()
        {
            // The field is reassigned before the loop, so every later assignment acts on the array
            // that CloneObject returns.
            this.automationlog = this.automationlog.CloneObject<AutomationLogDTO[]>();

            List<AutomationLog> automationlogs = new List<AutomationLog>();
            foreach (AutomationLogDTO o in this.automationlog)
            {
                // Only bound parameters overwrite a DTO property. "-Version 0" is bound and writes
                // 0, while leaving Version out keeps each DTO's existing value.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                    o.Id = this.Id;

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                    o.IsDeleted = this.IsDeleted;

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                    o.Created = this.Created;

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                    o.Updated = this.Updated;

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                    o.Version = this.Version;

                if (this.MyInvocation.BoundParameters.ContainsKey("Message"))
                    o.Message = this.Message;

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                    o.OrganizationId = this.OrganizationId;

                if (this.MyInvocation.BoundParameters.ContainsKey("LogLevel"))
                    o.LogLevel = this.LogLevel;

                if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstanceId"))
                    o.TaskInstanceId = this.TaskInstanceId;

                if (this.MyInvocation.BoundParameters.ContainsKey("LoggedAt"))
                    o.LoggedAt = this.LoggedAt;

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                    o.AccessLevel = this.AccessLevel;  

                // The cast throws InvalidCastException if CreateInternalObject returns something
                // other than an AutomationLog, and that stops the whole batch before any request
                // is sent.
                automationlogs.Add((AutomationLog)o.CreateInternalObject());
            }

            UpdateRequest updateRequest = new UpdateRequest 
            { 
                Ticket = this.Ticket,
                Entities = automationlogs.ToArray()
            };
            UpdateResponse updateResponse = (UpdateResponse)this.ExecuteRequest(updateRequest);
            List<AutomationLogDTO> updatedAutomationLogs = new List<AutomationLogDTO>();
            // Each returned entity is cast to AutomationLog, so an entity of any other type in the
            // response throws here.
            foreach (var entity in updateResponse.Entities)
                updatedAutomationLogs.Add(new AutomationLogDTO((AutomationLog)entity));
            // Passing true enumerates the array, so each updated DTO is emitted as its own
            // pipeline object instead of one array object.
            base.WriteObject(updatedAutomationLogs.ToArray(), true);
        }
    }
}
