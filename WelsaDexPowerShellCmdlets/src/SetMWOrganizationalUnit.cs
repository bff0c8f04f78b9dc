/*
 * Updates existing organizational units. The entities passed in are cloned, the bound property
 * parameters are applied to each clone, and all of them go to the service in one UpdateRequest.
 * The entities the service returns are written to the pipeline.
 */
using ObteNix;
using System;
using System.Management.Automation;
using System.ComponentModel;
using System.Management.Automation.Host;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_OrganizationalUnit")]
    [Description("Represents an organizational unit.")]
    public class SetMWOrganizationalUnit : MWBaseCmdLet
    {
        [Parameter(Mandatory = true, HelpMessage="The entities to update.", DontShow = false)]
        public OrganizationalUnit[] organizationalunit;
    
        [Parameter(Mandatory = false, HelpMessage="Connector ID.", DontShow = false)]
        public Guid ConnectorId;
    
        [Parameter(Mandatory = false, HelpMessage="Name.", DontShow = false)]
        public string Name;
    
        [Parameter(Mandatory = false, HelpMessage="True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;
    
        protected override void InternalProcess()
        {
            // The changes below are made on the objects returned by CloneObject, which replace the
            // bound array.
            organizationalunit = organizationalunit.CloneObject();
            foreach (OrganizationalUnit entity in organizationalunit)
            {
                // Only bound parameters overwrite a property, so an omitted parameter keeps the
                // entity's current value. A bound parameter sets the same value on every entity in
                // the array.
                if (MyInvocation.BoundParameters.ContainsKey("ConnectorId")) entity.ConnectorId = ConnectorId;
                if (MyInvocation.BoundParameters.ContainsKey("Name")) entity.Name = Name;
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel")) entity.AccessLevel = AccessLevel;
            }

            UpdateRequest request = new UpdateRequest();
            request.Ticket = Ticket;
            request.Entities = organizationalunit;

            // The explicit cast throws InvalidCastException on any other response type.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);
            WriteObject(response.Entities, enumerateCollection: true);    
        }
    }
}
