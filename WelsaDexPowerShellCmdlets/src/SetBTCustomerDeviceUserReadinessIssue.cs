using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents the readiness issues for a user, a device, or a device user.</para>
    /// <para type="description">Represents the readiness issues for a user, a device, or a device user.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_CustomerDeviceUserReadinessIssue")]
    [Description("Represents the readiness issues for a user, a device, or a device user.")]
    public class SetBTCustomerDeviceUserReadinessIssue : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The entities to update.</para>
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = "Environment", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(Mandatory = true, ParameterSetName = "Url", HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CustomerDeviceUserReadinessIssueDTO[] customerdeviceuserreadinessissue;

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
        /// <para type="description">System user ID.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public System.Guid SystemUserId;

        /// <summary>
        /// <para type="description">Organization ID.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public System.Guid OrganizationId;

        /// <summary>
        /// <para type="description">ID of the user this readiness issue refers to.
        /// Can be empty if this readiness issue is common to all Users using this Device.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "ID of the user this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Users using this Device.")]
        public System.Guid EndUserId;

        /// <summary>
        /// <para type="description">ID of the device this readiness issue refers to.
        /// Can be empty if this readiness issue is common to all Devices used by the User.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "ID of the device this readiness issue refers to.\n            Can be empty if this readiness issue is common to all Devices used by the User.")]
        public System.Guid DeviceId;

        /// <summary>
        /// <para type="description">Code this readiness issue refers to.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "Code this readiness issue refers to.")]
        public ManagementProxy.ManagementService.ReadinessIssueCode IssueCode;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</para>
        /// </summary> 
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Applies the bound parameters to every pipeline entity and sends all of them in one
        /// update request, writing back the entities the service returns.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clones the input first so the overrides below change only the copies sent to the
            // service, not the objects the caller passed in.
            customerdeviceuserreadinessissue = LinqUtils.CloneObject(this.customerdeviceuserreadinessissue);
            var updateObjects = new List<ManagementProxy.ManagementService.CustomerDeviceUserReadinessIssue>();

            // An empty array produces an update request with no entities.
            foreach (var customerdeviceuserreadinessissueDTO in customerdeviceuserreadinessissue)
            {
                // Checks BoundParameters rather than the field value, because an unset Guid, bool,
                // DateTime or int field holds its default and could not be told apart from an
                // explicit default such as Guid.Empty or false.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    // A bound Id overwrites the Id of every entity in the batch, so all of them
                    // would then target the same record.
                    customerdeviceuserreadinessissueDTO.Id = Id;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    customerdeviceuserreadinessissueDTO.IsDeleted = IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    customerdeviceuserreadinessissueDTO.Created = Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    customerdeviceuserreadinessissueDTO.Updated = Updated;
                }

                // Version is copied only when given; otherwise each entity keeps the version it
                // arrived with.
                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    customerdeviceuserreadinessissueDTO.Version = Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    customerdeviceuserreadinessissueDTO.SystemUserId = SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    customerdeviceuserreadinessissueDTO.OrganizationId = OrganizationId;
                }

                // Passing Guid.Empty explicitly is a real change here: per the parameter help, an
                // empty user ID makes the issue common to all users of the device.
                if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
                {
                    customerdeviceuserreadinessissueDTO.EndUserId = EndUserId;
                }

                // Likewise an explicit Guid.Empty device ID makes the issue common to all devices
                // of the user.
                if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
                {
                    customerdeviceuserreadinessissueDTO.DeviceId = DeviceId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("IssueCode"))
                {
                    customerdeviceuserreadinessissueDTO.IssueCode = IssueCode;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    customerdeviceuserreadinessissueDTO.AccessLevel = AccessLevel;
                }

                // Conversion happens after all overrides so the service object carries the merged
                // values.
                updateObjects.Add((ManagementProxy.ManagementService.CustomerDeviceUserReadinessIssue)customerdeviceuserreadinessissueDTO.CreateInternalObject());
            }

            var request = new ManagementProxy.ManagementService.UpdateRequest()
            {
                Ticket = this.Ticket,
            };

            {
                // Every entity goes in a single request, so one call to the service covers the
                // whole pipeline batch.
                request.Entities = updateObjects.ToArray();
                var response = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request);

                var result = new List<CustomerDeviceUserReadinessIssueDTO>();
                // Results are built from the response, so the output reflects what the service
                // stored rather than what was sent.
                foreach (var obj in response.Entities)
                {
                    result.Add(new CustomerDeviceUserReadinessIssueDTO((ManagementProxy.ManagementService.CustomerDeviceUserReadinessIssue)obj));
                }

                // Passing true enumerates the array, so each entity is written to the pipeline
                // separately instead of as one array object.
                this.WriteObject(result.ToArray(), true);
            }
        }
    }
}
