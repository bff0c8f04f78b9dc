/*
 * Builds a group membership record from only the parameters the caller supplied, sends it to the
 * management service in one create request, and writes the created record back to the pipeline.
 * InternalProcess copies each bound parameter onto a GroupMembershipDTO, converts it to the
 * service entity, and wraps it with the inherited Ticket in a CreateRequest. It then turns the
 * single returned entity back into a DTO for output. GroupId and EndUserId are mandatory, and
 * every other field keeps the DTO's own default when omitted.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Host;
    using WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Defines the association between CustomerEndUsers and CustomerGroups.
    /// A CustomerGroup can have multiple CustomerEndUsers and CustomerEndUsers can belong to multiple CustomerGroups.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_GroupMembership")]
    [Description(@"Defines the association between CustomerEndUsers and CustomerGroups.
            A CustomerGroup can have multiple CustomerEndUsers and CustomerEndUsers can belong to multiple CustomerGroups.")]
    public class AddBTGroupMembership : BTBaseCmdLet
    {
        #region Cmdlet Parameters

        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Mandatory together with EndUserId, so PowerShell prompts or fails before InternalProcess
        /// runs if either is missing.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "ID of the group the end user belongs to.", DontShow = false)]
        public Guid GroupId;

        [Parameter(Mandatory = true, HelpMessage = "ID of the end user in this group.", DontShow = false)]
        public Guid EndUserId;

        [Parameter(Mandatory = false, HelpMessage = "Identity of the user in this group (e.g. UPN, username...).", DontShow = false)]
        public string IdentityInGroup;

        [Parameter(Mandatory = false, HelpMessage = @"ID of this user coming from the external endpoint environment (e.g. ID in the CRM).
            This is set in the case this group represents an endpoint.", DontShow = false)]
        public string ExternalId;

        /// <summary>
        /// Typed as the service enum, so PowerShell converts a name string to it while binding, and
        /// an unknown name fails binding.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        #endregion

        /// <summary>
        /// Tests BoundParameters key by key instead of the field values, because a value type such
        /// as Guid or bool can't show whether it was supplied. For example, omitting -IsDeleted
        /// leaves the DTO untouched, while passing -IsDeleted:$false sets it to false explicitly.
        /// Each key string must stay in step with its field name, or that parameter is silently
        /// dropped.
        /// </summary>
        protected override void InternalProcess()
        {
            GroupMembershipDTO groupMembership = new GroupMembershipDTO();

            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                groupMembership.Id = this.Id;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                groupMembership.IsDeleted = this.IsDeleted;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                groupMembership.Created = this.Created;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                groupMembership.Updated = this.Updated;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                groupMembership.Version = this.Version;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                groupMembership.SystemUserId = this.SystemUserId;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                groupMembership.OrganizationId = this.OrganizationId;
            }            

            // This test always succeeds, since GroupId is mandatory.
            if (this.MyInvocation.BoundParameters.ContainsKey("GroupId"))
            {
                groupMembership.GroupId = this.GroupId;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
            {
                groupMembership.EndUserId = this.EndUserId;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("IdentityInGroup"))
            {
                groupMembership.IdentityInGroup = this.IdentityInGroup;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                groupMembership.ExternalId = this.ExternalId;
            }            

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                groupMembership.AccessLevel = this.AccessLevel;
            }            

            // The entity array holds exactly one membership. The cast requires
            // CreateInternalObject to return the service GroupMembership type and throws
            // InvalidCastException otherwise.
            ManagementProxy.ManagementService.CreateRequest request = new ManagementProxy.ManagementService.CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.GroupMembership)groupMembership.CreateInternalObject() },
            };

            // Single() throws unless the response carries exactly one entity, matching the one
            // sent. The as-cast yields null if that entity is of another type.
            ManagementProxy.ManagementService.GroupMembership result = ((ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request)).Entities.Single() as ManagementProxy.ManagementService.GroupMembership;

            // Wraps the service result in a DTO, so the pipeline receives the same shape that was
            // built from the parameters. The true flag asks PowerShell to enumerate the object if
            // it is a collection.
            this.WriteObject(new GroupMembershipDTO(result), true);
        }
    }
}
