/*
 * Updates existing hybrid delegate groups whose DTOs arrive through the hybriddelegategroup
 * parameter, typically from the pipeline. Each bound field parameter overwrites that field on
 * every DTO. The bound DTO array is first replaced by the result of LinqUtils.CloneObject, and
 * each DTO is then converted with CreateInternalObject. All the entities are sent in one
 * UpdateRequest, and the entities in the response are wrapped back into DTOs and written out.
 */
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a hybrid delegate group in MigrationWiz.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_HybridDelegateGroup")]
    [Description("Represents a hybrid delegate group in MigrationWiz.")]
    public class SetBTHybridDelegateGroup : BTBaseCmdLet
    {
        #region Fields
        /// <summary>
        /// Mandatory in both the Environment and the Url parameter sets. It can be bound from the
        /// pipeline either as whole DTOs or by property name.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO[] hybriddelegategroup;

        /// <summary>
        /// Only these four fields can be changed here. Id, CreateDate, UpdateDate and Version are
        /// taken from the input DTOs unchanged.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public System.Guid ConnectorId;

        [Parameter(Mandatory = false, HelpMessage = "Serialized relationship graph data.", DontShow = false)]
        public System.String Relationship;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public System.Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            // The loop below edits whatever this call returns, not the array as it was bound.
            this.hybriddelegategroup = LinqUtils.CloneObject(this.hybriddelegategroup);

            var entitiesToUpdate = new List<HybridDelegateGroup>();

            foreach (var tempSetTypeInstance in this.hybriddelegategroup)
            {
                // One value is applied to every DTO in the batch, so piping three groups with
                // -IsDeleted $true marks all three. Unbound parameters leave each DTO's own value
                // alone.
                if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => ConnectorId)))
                {
                    tempSetTypeInstance.ConnectorId = ConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => Relationship)))
                {
                    tempSetTypeInstance.Relationship = Relationship;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => IsDeleted)))
                {
                    tempSetTypeInstance.IsDeleted = IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(Utils.GetFieldName<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>(_ => AccessLevel)))
                {
                    tempSetTypeInstance.AccessLevel = AccessLevel;
                }

                entitiesToUpdate.Add((HybridDelegateGroup)tempSetTypeInstance.CreateInternalObject());
            }

            // All entities from this invocation go in one request rather than one request per DTO.
            var request = new UpdateRequest
            {
                Ticket = this.Ticket,
                Entities = entitiesToUpdate.ToArray()
            };
            var response = (UpdateResponse)this.ExecuteRequest(request);
            var result = new List<WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO>();

            // Output is built from the response, so it shows the entities the service returned
            // rather than the edited inputs. Each entity is cast to HybridDelegateGroup, which
            // throws for any other type.
            foreach (var entity in response.Entities)
            {
                result.Add(new WelsaDex.PowerShell.DTOs.BT.HybridDelegateGroupDTO((HybridDelegateGroup)entity));
            }

            // Passing true enumerates the array, so each DTO reaches the pipeline as its own
            // object.
            this.WriteObject(result.ToArray(), true);
        }
    }
}
