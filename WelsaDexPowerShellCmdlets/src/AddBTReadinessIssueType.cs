using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents the readiness issue type.</para>
    /// <para type="description">Represents the readiness issue type.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_ReadinessIssueType")]
    [Description("Represents the readiness issue type.")]
    public class AddBTReadinessIssueType : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">ID.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        /// <summary>
        /// <para type="description">Created.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public System.DateTime Created;

        /// <summary>
        /// <para type="description">Updated.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public System.DateTime Updated;

        /// <summary>
        /// <para type="description">Version.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        /// <summary>
        /// <para type="description">Code of the readiness issue type.</para>
        /// </summary> 
        [Parameter(Mandatory = true, HelpMessage = "Code of the readiness issue type.")]
        public ManagementProxy.ManagementService.ReadinessIssueCode Code;

        /// <summary>
        /// <para type="description">Severity of the readiness issue type.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Severity of the readiness issue type.")]
        public ManagementProxy.ManagementService.ReadinessIssueSeverity Severity;

        /// <summary>
        /// <para type="description">Related KB article number of the readiness issue type.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Related KB article number of the readiness issue type.")]
        public string KbArticleNumber;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds one readiness issue type from the bound parameters, creates it, and writes the
        /// created entity.
        /// </summary>
        protected override void InternalProcess()
        {
            // Starts from a fresh DTO, so any property not bound keeps whatever default the DTO
            // gives it.
            var readinessissuetypeDTO = new ReadinessIssueTypeDTO();

            // BoundParameters decides what is copied, because an unset value-type field cannot be
            // told apart from an explicit default.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                readinessissuetypeDTO.Id = Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                readinessissuetypeDTO.IsDeleted = IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                readinessissuetypeDTO.Created = Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                readinessissuetypeDTO.Updated = Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                readinessissuetypeDTO.Version = Version;
            }

            // Code is mandatory, so this branch always runs for a completed call.
            if (this.MyInvocation.BoundParameters.ContainsKey("Code"))
            {
                readinessissuetypeDTO.Code = Code;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Severity"))
            {
                readinessissuetypeDTO.Severity = Severity;
            }

            // Unlike the other fields, KbArticleNumber is a string, so an unbound value stays as
            // the DTO default and is never set to null here.
            if (this.MyInvocation.BoundParameters.ContainsKey("KbArticleNumber"))
            {
                readinessissuetypeDTO.KbArticleNumber = KbArticleNumber;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                readinessissuetypeDTO.AccessLevel = AccessLevel;
            }

            var request = new ManagementProxy.ManagementService.CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new ManagementProxy.ManagementService.Entity[1] { (ManagementProxy.ManagementService.ReadinessIssueType)readinessissuetypeDTO.CreateInternalObject() }
            };

            // Sends a single entity, so the response is expected to hold exactly one.
            var createResponse = (ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request);
            // Single throws if the response holds zero entities or more than one. The "as" cast
            // gives null when the entity is not a ReadinessIssueType.
            var createdObject = createResponse.Entities.Single() as ManagementProxy.ManagementService.ReadinessIssueType;

            // With true, the single DTO is written as one object because it is not a collection.
            this.WriteObject(new ReadinessIssueTypeDTO(createdObject), true);
        }
    }
}
