/*
 * Updates existing entity-to-event-log mapping objects passed in by the caller, first overwriting
 * each one's AccessLevel when that parameter is supplied. It then sends them all in one
 * UpdateRequest and writes the entities returned by the service to the pipeline.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Web;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets {
    [Cmdlet(VerbsCommon.Set, "MW_EntityToEventLogMapping")]
    [Description("Represents a mapping of entity to event log.")]
    public class SetMWEntityToEventLogMapping : MWBaseCmdLet {

#region Parameters

       /// <summary>
       /// <para type="description">The entities to update.</para>
       /// </summary>
       [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
       public MigrationProxy.WebApi.EntityToEventLogMapping[] entitytoeventlogmapping;

       /// <summary>
       /// <para type="description">True if the entity is built by a query containing only some columns.</para>
       /// </summary>
       [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
       public string AccessLevel;

#endregion

        protected override void InternalProcess() {
            // The loop and the request work on the array returned by LinqUtils.CloneObject, which
            // replaces the bound array in the field.
            this.entitytoeventlogmapping = WelsaDex.LinqUtils.CloneObject<MigrationProxy.WebApi.EntityToEventLogMapping[]>(this.entitytoeventlogmapping);
            foreach(var currentObject in this.entitytoeventlogmapping) {
                // AccessLevel is applied only when the parameter was supplied. Passing
                // -AccessLevel $null therefore clears it on every object, while leaving the
                // parameter out keeps each object's own value.
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel")) currentObject.AccessLevel = AccessLevel;

            }
            
            var request = new MigrationProxy.WebApi.UpdateRequest();
            request.Ticket = this.Ticket;
            request.Entities = this.entitytoeventlogmapping;
            var response = (MigrationProxy.WebApi.UpdateResponse)this.ExecuteRequest(request);

            // Passing true enumerates the response array, so each updated entity is emitted
            // separately.
            this.WriteObject(response.Entities, true);
        }
    }
}
