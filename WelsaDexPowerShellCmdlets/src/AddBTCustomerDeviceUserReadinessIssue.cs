/*
 * Creates one readiness-issue record on the management service from cmdlet arguments and writes
 * the created record back to the pipeline. InternalProcess copies only the parameters the caller
 * actually bound into a new DTO and converts it with CreateInternalObject. It sends the result in
 * a CreateRequest carrying the inherited Ticket, then wraps the single returned entity in a fresh
 * DTO for output.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    #region Namespaces
    using System;
    using System.Linq;
    using System.Management.Automation;
    using ManagementProxy.ManagementService;
    using PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;
    using WelsaDex.Powershell;
    using System.ComponentModel;
    #endregion

    /// <summary>
    /// The cmdlet is invoked as Add-BT_CustomerDeviceUserReadinessIssue, and all of its work is
    /// done in the InternalProcess override of BTBaseCmdLet.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_CustomerDeviceUserReadinessIssue")]
    [Description("Represents the readiness issues for a user, a device, or a device user.")]
    public class AddBTCustomerDeviceUserReadinessIssue : BTBaseCmdLet
    {
        #region Parameters

        //
		// Represents the readiness issues for a user, a device, or a device user.
		//

        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;

        /// <summary>
        /// When not passed, these fields hold false, Guid.Empty, DateTime.MinValue or 0.
        /// InternalProcess checks BoundParameters rather than these values, so passing
        /// -IsDeleted:$false still reaches the DTO, while omitting it leaves the DTO's own value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the user this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Users using this Device.")]
        public Guid EndUserId;

        [Parameter(Mandatory = false, HelpMessage = "ID of the device this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Devices used by the User.")]
        public Guid DeviceId;

        /// <summary>
        /// IssueCode is the only mandatory parameter, so PowerShell refuses to run the cmdlet
        /// without it, and it is always copied into the DTO.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Code this readiness issue refers to.")]
        public global::ManagementProxy.ManagementService.ReadinessIssueCode IssueCode;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public global::ManagementProxy.ManagementService.AccessLevel AccessLevel;

        #endregion

        protected override void InternalProcess()
        {
            var item = new CustomerDeviceUserReadinessIssueDTO();

            // Each block copies a parameter only when its name is in BoundParameters, the set of
            // names the caller supplied. For example, calling with only -IssueCode and -DeviceId
            // leaves every other DTO property untouched.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                item.Id = this.Id;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                item.IsDeleted = this.IsDeleted;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                item.Created = this.Created;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                item.Updated = this.Updated;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                item.Version = this.Version;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                item.SystemUserId = this.SystemUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                item.OrganizationId = this.OrganizationId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
            {
                item.EndUserId = this.EndUserId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
            {
                item.DeviceId = this.DeviceId;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IssueCode"))
            {
                item.IssueCode = this.IssueCode;
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                item.AccessLevel = this.AccessLevel;
            }

            // The request holds a one-element entity array. Single() on the response throws unless
            // exactly one entity comes back, and the as-cast gives null if that entity is not a
            // CustomerDeviceUserReadinessIssue.
            CreateRequest request = new CreateRequest();
            request.Ticket = this.Ticket;
            request.Entities = new Entity[] { item.CreateInternalObject() };
            CustomerDeviceUserReadinessIssue createdItem = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as CustomerDeviceUserReadinessIssue;

            // The created entity, with whatever values the service returned, is wrapped in a new
            // DTO before output rather than echoing the input item.
            base.WriteObject(new CustomerDeviceUserReadinessIssueDTO(createdItem), true);
        }
    }
}
