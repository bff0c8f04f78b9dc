/*
 * Creates one workgroup member property record on the management service from the cmdlet's
 * parameters. InternalProcess copies into a WorkgroupMemberPropertyDTO only the fields the caller
 * actually bound. It converts that DTO to the proxy entity and sends it in a CreateRequest,
 * carrying the inherited Ticket, through ExecuteRequest. It then writes the entity returned by the
 * service back to the pipeline, wrapped in a new DTO.
 */
using System;
using System.Linq;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [System.Management.Automation.Cmdlet("Add", "BT_WorkgroupMemberProperty")]
    [Description("The properties of a system user associated with a workgroup.")]
    public class AddBTWorkgroupMemberProperty : BTBaseCmdLet
    {
        /// <summary>
        /// Every parameter is an optional value-type field, so an omitted one still holds its
        /// default (Guid.Empty, false, DateTime.MinValue, 0). The field alone cannot tell an
        /// omission from an explicit default, which is why InternalProcess checks BoundParameters
        /// instead of the values.
        /// </summary>
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public System.DateTime Created;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public System.DateTime Updated;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "ID of the system user who created this instance.", DontShow = false)]
        public System.Guid CreatedBySystemUserId;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Id of the system user that is a member of the workgroup specified by WorkgroupOrganizationId.", DontShow = false)]
        public System.Guid SystemUserId;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Workgroup organization Id.", DontShow = false)]
        public System.Guid WorkgroupOrganizationId;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "Organization member Id.", DontShow = false)]
        public System.Guid OrganizationMemberId;
        [System.Management.Automation.ParameterAttribute(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        protected override void InternalProcess()
        {
            // The DTO starts with its own defaults, and each guarded copy below overrides one
            // property only when that parameter appeared on the command line. For example,
            // -Version 0 is copied, while an omitted -Version leaves the DTO untouched.
            var newWorkgroupMemberPropertyDTO = new WorkgroupMemberPropertyDTO();
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                newWorkgroupMemberPropertyDTO.Id = this.Id;
            }
            // -IsDeleted:$false counts as bound and is copied as false; leaving the parameter out
            // keeps whatever the DTO initialised.
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                newWorkgroupMemberPropertyDTO.IsDeleted = this.IsDeleted;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                newWorkgroupMemberPropertyDTO.Created = this.Created;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                newWorkgroupMemberPropertyDTO.Updated = this.Updated;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                newWorkgroupMemberPropertyDTO.Version = this.Version;
            }
            if (MyInvocation.BoundParameters.ContainsKey("CreatedBySystemUserId"))
            {
                newWorkgroupMemberPropertyDTO.CreatedBySystemUserId = this.CreatedBySystemUserId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                newWorkgroupMemberPropertyDTO.SystemUserId = this.SystemUserId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
            {
                newWorkgroupMemberPropertyDTO.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("OrganizationMemberId"))
            {
                newWorkgroupMemberPropertyDTO.OrganizationMemberId = this.OrganizationMemberId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                newWorkgroupMemberPropertyDTO.AccessLevel = this.AccessLevel;
            }
        
            // The request carries an array of entities, but exactly one is sent here: the
            // CreateInternalObject result cast to the proxy WorkgroupMemberProperty type. It is
            // accompanied by the Ticket inherited from BTBaseCmdLet.
            var requestCreateWorkgroupMemberProperty = new CreateRequest
            {
                Ticket = Ticket,
                Entities = new Entity[] {(WorkgroupMemberProperty)newWorkgroupMemberPropertyDTO.CreateInternalObject()}
            };

            // Single() throws unless the response holds exactly one entity. The as-cast yields
            // null rather than throwing if that entity is another Entity subtype. The output is
            // built from the service's returned entity, not from the DTO that was sent.
            var newWorkgroupMemberProperty = ((CreateResponse)ExecuteRequest(requestCreateWorkgroupMemberProperty)).Entities.Single() as WorkgroupMemberProperty;
            // Passing true lets PowerShell enumerate the object if it is a collection; a single
            // DTO is written as one pipeline item.
            WriteObject(new WorkgroupMemberPropertyDTO(newWorkgroupMemberProperty), true);
        }
    }
}
