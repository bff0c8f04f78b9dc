using System;
using ObteNix;
using System.Management.Automation;
using System.ComponentModel;
using ManagementProxy.ManagementService;
using System.Collections.Generic;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents the readiness issue type.
    /// <para type="description">Represents the readiness issue type.</para>
    /// <para type="description">Required modules: ObteNix.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_ReadinessIssueType"), Description("Represents the readiness issue type.")]
    public class SetBTReadinessIssueType : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The entities to update.</para>
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public ReadinessIssueTypeDTO[] readinessissuetype;

        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// <para type="description">Code of the readiness issue type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Code of the readiness issue type.")]
        public ReadinessIssueCode Code;

        /// <summary>
        /// <para type="description">Severity of the readiness issue type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Severity of the readiness issue type.")]
        public ReadinessIssueSeverity Severity;

        /// <summary>
        /// <para type="description">Related KB article number of the readiness issue type.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Related KB article number of the readiness issue type.")]
        public string KbArticleNumber;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Runs once per pipeline input and applies only the bound parameters on top of each DTO,
        /// so a field that is not bound keeps the value the DTO already had. Without the
        /// BoundParameters checks, value-type fields such as Version or IsDeleted would overwrite
        /// the DTO with their defaults, 0 and false.
        /// </summary>
        protected override void InternalProcess()
        {
            // Works on copies so that the caller's objects, including ones still held in pipeline
            // variables, are not changed by the assignments below.
            readinessissuetype = readinessissuetype.CloneObject();

            List<ReadinessIssueType> entities = new List<ReadinessIssueType>();
            foreach (var readinessIssueTypeDTO in readinessissuetype)
            {
                // Setting Id through a parameter gives every DTO in the batch the same Id.
                if (MyInvocation.BoundParameters.ContainsKey("Id")) { readinessIssueTypeDTO.Id = Id; }
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted")) { readinessIssueTypeDTO.IsDeleted = IsDeleted; }
                if (MyInvocation.BoundParameters.ContainsKey("Created")) { readinessIssueTypeDTO.Created = Created; }
                if (MyInvocation.BoundParameters.ContainsKey("Updated")) { readinessIssueTypeDTO.Updated = Updated; }
                // Version is sent back with the entity as it is. When it is not bound, the version
                // read from the DTO is kept.
                if (MyInvocation.BoundParameters.ContainsKey("Version")) { readinessIssueTypeDTO.Version = Version; }
                if (MyInvocation.BoundParameters.ContainsKey("Code")) { readinessIssueTypeDTO.Code = Code; }
                if (MyInvocation.BoundParameters.ContainsKey("Severity")) { readinessIssueTypeDTO.Severity = Severity; }
                if (MyInvocation.BoundParameters.ContainsKey("KbArticleNumber")) { readinessIssueTypeDTO.KbArticleNumber = KbArticleNumber; }
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel")) { readinessIssueTypeDTO.AccessLevel = AccessLevel; }

                // Every entity goes into one UpdateRequest, so the whole batch is sent in a single
                // call.
                entities.Add((ReadinessIssueType)readinessIssueTypeDTO.CreateInternalObject());
            }
            var request = new UpdateRequest()
            {
                Ticket = Ticket,
                Entities = entities.ToArray()
            };

            var response = (UpdateResponse)ExecuteRequest(request);
            var dtosList = new List<ReadinessIssueTypeDTO>();
            foreach (Entity ent in response.Entities)
            {
                dtosList.Add(new ReadinessIssueTypeDTO((ReadinessIssueType)ent));
            }
            // Passing true enumerates the array, so each updated DTO goes down the pipeline as a
            // separate object.
            WriteObject(dtosList.ToArray(), true);
        }
    }
}
