/*
 * Creates one hybrid delegate group on the management service from the values given on the command
 * line, then writes the created entity back to the pipeline. InternalProcess copies each bound
 * parameter into a fresh DTO and converts that DTO into the service entity. It sends the entity in
 * a single-entity CreateRequest through ExecuteRequest, using the base class's Ticket, and wraps
 * the returned entity in a new DTO.
 */
using WelsaDex.PowerShellCore;
using ObteNix;
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid delegate group in MigrationWiz.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group in MigrationWiz.")]
    public class AddBTHybridDelegateGroup : BTBaseCmdLet
    {
        #region Fields
        /// <summary>
        /// Optional fields stay at their DTO defaults unless bound. A field's own default value,
        /// such as Guid.Empty for Id, is never copied, because copying depends on BoundParameters
        /// and not on the value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public System.Guid Id;

        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public System.Guid ConnectorId;

        [Parameter(Mandatory = true, HelpMessage = "Serialized relationship graph data.", DontShow = false)]
        public System.String Relationship;

        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public System.DateTime CreateDate;

        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public System.DateTime UpdateDate;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public System.Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            var dto = new WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO();

            // A property is copied only if the name that Utils.GetFieldName produces for it is
            // among the bound parameters. An explicitly bound default, such as -IsDeleted $false,
            // still counts and is copied.
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => Id)))
            {
                dto.Id = Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => ConnectorId)))
            {
                dto.ConnectorId = ConnectorId;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => Relationship)))
            {
                dto.Relationship = Relationship;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => CreateDate)))
            {
                dto.CreateDate = CreateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => UpdateDate)))
            {
                dto.UpdateDate = UpdateDate;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => IsDeleted)))
            {
                dto.IsDeleted = IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => Version)))
            {
                dto.Version = Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => AccessLevel)))
            {
                dto.AccessLevel = AccessLevel;
            }

            // The request carries exactly one entity, built by the DTO's CreateInternalObject and
            // cast to HybridDelegateGroup. The cast throws if that method returns another type.
            var request = new CreateRequest()
            {
                Ticket = this.Ticket,
                Entities = new HybridDelegateGroup[] { (HybridDelegateGroup)dto.CreateInternalObject() }
            };

            // Single throws unless the response holds exactly one entity, so an empty or
            // multi-entity CreateResponse becomes an error rather than a partial result. The
            // direct cast to CreateResponse also throws if ExecuteRequest returns another response
            // type.
            var result = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as HybridDelegateGroup;

            // The entity the service returned is written out, not the input DTO, so the caller
            // sees what the service sent back.
            this.WriteObject(new WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO(result), true);
        }
    }
}
