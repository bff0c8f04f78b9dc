/*
 * Defines a PowerShell cmdlet that creates one customer device management report and writes the
 * created entity back to the pipeline. Only the parameters the caller actually supplied are copied
 * onto a fresh DTO, so any parameter left out keeps the DTO's own default rather than this class's
 * field default. The DTO is turned into an internal entity and wrapped with the session ticket in
 * a create request. The request goes through the base cmdlet's ExecuteRequest, and the single
 * entity in the response is wrapped back into a DTO for output.
 */
using System;
using System.Linq;
using System.Management.Automation;
using WelsaDex.Powershell.Cmdlets;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "BT_CustomerDeviceManagementReport")]
    [Description("Represents information (error, status, event, etc) reported from a device management component (agent/module).")]
    public class AddBTCustomerDeviceManagementReport : BTBaseCmdLet
    {
        /// <summary>
        /// Every parameter is optional. Value-type fields such as Guid, bool, DateTime and Int32
        /// cannot tell "not given" apart from their zero value, so InternalProcess checks
        /// BoundParameters instead of reading these fields directly.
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
        public Int32 Version;
        [Parameter(Mandatory = false, HelpMessage = "Expiration date.")]
        public DateTime? Expires;
        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public Guid SystemUserId;
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public Guid OrganizationId;
        [Parameter(Mandatory = false, HelpMessage = "Id of the end user associated with the component.")]
        public Guid EndUserId;
        [Parameter(Mandatory = false, HelpMessage = "Id of the device that the agent is running on.")]
        public Guid DeviceId;
        [Parameter(Mandatory = false, HelpMessage = "The report type.")]
        public DeviceManagementReportType ReportType;
        [Parameter(Mandatory = false, HelpMessage = "The source component of the report.")]
        public DeviceManagementComponent Component;
        [Parameter(Mandatory = false, HelpMessage = "The version of the component (agent/module).")]
        public string ComponentVersion;
        [Parameter(Mandatory = false, HelpMessage = "The error code.")]
        public Int32 ErrorCode;
        [Parameter(Mandatory = false, HelpMessage = "The error message.")]
        public string ErrorMessage;
        [Parameter(Mandatory = false, HelpMessage = "The json-serialized report message.")]
        public string ReportMesssage;
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;

        /// <summary>
        /// Builds the DTO field by field, sends a create request holding exactly one entity, and
        /// emits the result.
        /// </summary>
        protected override void InternalProcess()
        {
            // Build the request.
            CustomerDeviceManagementReportDTO deviceManagementReportDTO = new CustomerDeviceManagementReportDTO();
            // ContainsKey separates an explicit value from an omitted one. For example,
            // "-ErrorCode 0" is bound and sets ErrorCode to 0, while leaving ErrorCode out never
            // touches the DTO property.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                deviceManagementReportDTO.Id = this.Id;

            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                deviceManagementReportDTO.IsDeleted = this.IsDeleted;

            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                deviceManagementReportDTO.Created = this.Created;

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                deviceManagementReportDTO.Updated = this.Updated;

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                deviceManagementReportDTO.Version = this.Version;

            if (this.MyInvocation.BoundParameters.ContainsKey("Expires"))
                deviceManagementReportDTO.Expires = this.Expires;

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                deviceManagementReportDTO.SystemUserId = this.SystemUserId;

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                deviceManagementReportDTO.OrganizationId = this.OrganizationId;

            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
                deviceManagementReportDTO.EndUserId = this.EndUserId;

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
                deviceManagementReportDTO.DeviceId = this.DeviceId;

            if (this.MyInvocation.BoundParameters.ContainsKey("ReportType"))
                deviceManagementReportDTO.ReportType = this.ReportType;

            if (this.MyInvocation.BoundParameters.ContainsKey("Component"))
                deviceManagementReportDTO.Component = this.Component;

            if (this.MyInvocation.BoundParameters.ContainsKey("ComponentVersion"))
                deviceManagementReportDTO.ComponentVersion = this.ComponentVersion;

            if (this.MyInvocation.BoundParameters.ContainsKey("ErrorCode"))
                deviceManagementReportDTO.ErrorCode = this.ErrorCode;

            if (this.MyInvocation.BoundParameters.ContainsKey("ErrorMessage"))
                deviceManagementReportDTO.ErrorMessage = this.ErrorMessage;

            // The key string must match the field name exactly as spelled, because BoundParameters
            // keys are parameter names. If the field were renamed but this string left alone, the
            // copy would be skipped without any error.
            if (this.MyInvocation.BoundParameters.ContainsKey("ReportMesssage"))
                deviceManagementReportDTO.ReportMesssage = this.ReportMesssage;

            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                deviceManagementReportDTO.AccessLevel = this.AccessLevel;  

            // The Entities array holds one element, cast from what CreateInternalObject returns.
            // If that result is some other type, the cast throws InvalidCastException before any
            // request is sent.
            CreateRequest createRequest = new CreateRequest 
            { 
                Ticket = this.Ticket, 
                Entities = new CustomerDeviceManagementReport[] { (CustomerDeviceManagementReport)deviceManagementReportDTO.CreateInternalObject() }
            };
            // ExecuteRequest's result is cast to CreateResponse, so a response of any other type
            // throws here.
            CreateResponse createResponse = (CreateResponse)this.ExecuteRequest(createRequest);
            // Single() throws InvalidOperationException if the response holds zero entities or
            // more than one. The "as" cast yields null instead of throwing when the entity is not
            // a CustomerDeviceManagementReport, and that null then reaches the DTO constructor.
            CustomerDeviceManagementReport createdCustomerDeviceManagementReport = createResponse.Entities.Single() as CustomerDeviceManagementReport;
            // Passing true tells WriteObject to enumerate the object if it is enumerable;
            // otherwise the DTO is written as a single item.
            base.WriteObject(new CustomerDeviceManagementReportDTO(createdCustomerDeviceManagementReport), true);
        }
    }
}
