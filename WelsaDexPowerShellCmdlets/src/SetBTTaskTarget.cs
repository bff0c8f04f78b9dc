using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Updates task target records through the management service. Each record can come from the
    /// pipeline, and any field given as a parameter replaces that field on every record before the
    /// update is sent.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_TaskTarget")]
    [Description("Tracks entity records that will be used as a source or as a target for the task action (ex: user, device, anything).")]
    public class SetBTTaskTarget : BTBaseCmdLet
    {
        /// <summary>
        /// The two attributes put the records in both the Environment and Url parameter sets, so
        /// either way of connecting accepts them as pipeline input.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public TaskTargetDTO[] tasktarget;
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        /// <summary>
        /// The ID of system user this task target is for.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The ID of system user this task target is for.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// ID of the organization representing the customer for which this task target is for.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task target is for.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public String Name;

        /// <summary>
        /// The id of the data referred to by this .
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the data referred to by this .", DontShow = false)]
        public String DataId;

        /// <summary>
        /// Type of target.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Type of target.", DontShow = false)]
        public TargetType Type;

        /// <summary>
        /// Information about how this record was generated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.", DontShow = false)]
        public String GeneratedByInformation;

        /// <summary>
        /// Denotes the validity of the target.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Denotes the validity of the target.", DontShow = false)]
        public TargetValidity Validity;

        /// <summary>
        /// The validity message of the target.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The validity message of the target.", DontShow = false)]
        public String ValidityMessage;

        /// <summary>
        /// The invalid code of the target.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The invalid code of the target.", DontShow = false)]
        public ErrorCode ValidationCode;

        /// <summary>
        /// The id of the  that produced the entity this one is
        ///             pointing to. When tasks need to create task targets based off of targets from other
        ///             tasks, they will take a shortcut and point directly to the entities. This id
        ///             is a reference to the instance that the original target came from. This primarily
        ///             occurs with processing tasks that make targets for the children tasks.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The id of the  that produced the entity this one is\n            pointing to. When tasks need to create task targets based off of targets from other\n            tasks, they will take a shortcut and point directly to the entities. This id\n            is a reference to the instance that the original target came from. This primarily\n            occurs with processing tasks that make targets for the children tasks.", DontShow = false)]
        public Guid OriginTaskInstanceId;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #region BaseCmdLet Method Overrides

        /// <summary>
        /// Processes the commandlet. This method calls one or more service requests based on
        /// the cmdlet's parameters.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone DTO Objects sent in from the pipeline to prevent overwriting the originals
            tasktarget = LinqUtils.CloneObject(tasktarget);
            // Collects the service-side objects that all go into a single update request.
            List<TaskTarget> entities = new List<TaskTarget>();
            {
                // Create our service request
                var request = new UpdateRequest { Ticket = this.Ticket };
                // Each bound override is applied to every record in the batch. Passing Id or
                // Version with several piped records gives all of them the same value.
                foreach (var dto in tasktarget)
                {
                    // The fields are value types, so an unset parameter still holds a default such
                    // as Guid.Empty, false or DateTime.MinValue. Checking BoundParameters copies
                    // only what the caller actually typed, so those defaults never overwrite the
                    // record's own values.
                    if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                    {
                        dto.Id = this.Id;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                    {
                        dto.IsDeleted = this.IsDeleted;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                    {
                        dto.Created = this.Created;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                    {
                        dto.Updated = this.Updated;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                    {
                        dto.Version = this.Version;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                    {
                        dto.SystemUserId = this.SystemUserId;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                    {
                        dto.OrganizationId = this.OrganizationId;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                    {
                        dto.Name = this.Name;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("DataId"))
                    {
                        dto.DataId = this.DataId;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
                    {
                        dto.Type = this.Type;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
                    {
                        dto.GeneratedByInformation = this.GeneratedByInformation;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("Validity"))
                    {
                        dto.Validity = this.Validity;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("ValidityMessage"))
                    {
                        dto.ValidityMessage = this.ValidityMessage;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("ValidationCode"))
                    {
                        dto.ValidationCode = this.ValidationCode;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("OriginTaskInstanceId"))
                    {
                        dto.OriginTaskInstanceId = this.OriginTaskInstanceId;
                    }
                    if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                    {
                        dto.AccessLevel = this.AccessLevel;
                    }
                    // The record is converted only after every override is applied, so the service
                    // object carries the merged values.
                    entities.Add((TaskTarget)dto.CreateInternalObject());
                }

                // All records go to the service in one call, so the update is made in a single
                // round trip whatever the batch size.
                request.Entities = entities.ToArray();
                // The cast assumes an update request always gets an UpdateResponse back. Any other
                // response type throws InvalidCastException here.
                var response = (UpdateResponse)ExecuteRequest(request);

                List<TaskTargetDTO> updatedEntities = new List<TaskTargetDTO>();
                // The output comes from what the service returns, not from the records that were
                // sent, so values the service changed or filled in show up in the result.
                foreach (var changedEntity in response.Entities)
                {
                    updatedEntities.Add(new TaskTargetDTO((TaskTarget)changedEntity));
                }
                // With enumerate set to true, each DTO goes down the pipeline as its own object
                // instead of as one array.
                WriteObject(updatedEntities.ToArray(), true);
            }
        }
        #endregion
    }
}
