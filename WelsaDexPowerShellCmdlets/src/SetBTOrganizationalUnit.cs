using ObteNix;
using System.Collections.Generic;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;
using System;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <example>
    ///     <code>Set-BT_OrganizationalUnit [-Ticket &lt;WelsaDex.PowerShellCore.ManagementTicket&gt;] -organizationalunit &lt;WelsaDex.PowerShell.DTOs.BT.OrganizationalUnitDTO[]&gt; [-IsDeleted &lt;System.Boolean&gt;]
    ///     [-ConnectorId &lt;System.Guid&gt;] [-Name &lt;System.String&gt;] [-AccessLevel &lt;ManagementProxy.ManagementService.AccessLevel&gt;] [-Login &lt;ObteNix.WelsaDexLogin&gt;]
    ///     &lt;CommonParameters&gt;</code>
    ///     <para>
    ///     <code>Set-BT_OrganizationalUnit [-Ticket &lt;WelsaDex.PowerShellCore.ManagementTicket&gt;] -organizationalunit &lt;WelsaDex.PowerShell.DTOs.BT.OrganizationalUnitDTO[]&gt; [-IsDeleted &lt;System.Boolean&gt;]
    ///     [-ConnectorId &lt;System.Guid&gt;] [-Name &lt;System.String&gt;] [-AccessLevel &lt;ManagementProxy.ManagementService.AccessLevel&gt;] [-Url &lt;System.Uri&gt;]
    ///     &lt;CommonParameters&gt;</code>
    ///     </para>
    /// </example>
    /// <summary>
    ///     Represents an Organizational Unit in MigrationWiz.
    /// </summary>
    [System.Management.Automation.Cmdlet(VerbsCommon.Set, "BT_OrganizationalUnit")]
    [System.ComponentModel.Description("Represents an Organizational Unit in MigrationWiz.")]
    public class SetBTOrganizationalUnit : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public OrganizationalUnitDTO[] organizationalunit;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Connector ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId;

        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public string Name;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #region Methods

        /// <summary>
        /// Applies the bound parameters to each entity passed in and sends them all in a single
        /// update request. Parameters that were not bound leave the matching properties unchanged,
        /// which is why each assignment checks BoundParameters instead of the field's default
        /// value.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone
            organizationalunit = LinqUtils.CloneObject(organizationalunit);
            // Create list of entities to update from the entities.
            List<OrganizationalUnit> updateEntities = new List<OrganizationalUnit>();
            // The loop variable shares its name with the field, so this.organizationalunit refers
            // to the array and the bare name refers to each item.
            foreach (OrganizationalUnitDTO organizationalunit in this.organizationalunit)
            {
                // Set the properties only if the parameter is present.        
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    // Checking BoundParameters means an explicit -IsDeleted:$false is still
                    // written, while leaving the switch out keeps the entity's current value.
                    organizationalunit.IsDeleted = IsDeleted;
                }

                // Set the properties only if the parameter is present.        
                if (MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    // An unbound ConnectorId would be Guid.Empty, so the BoundParameters check
                    // stops every entity's connector from being overwritten with it.
                    organizationalunit.ConnectorId = ConnectorId;
                }

                // Set the properties only if the parameter is present.        
                if (MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    organizationalunit.Name = Name;
                }

                // Set the properties only if the parameter is present.        
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    organizationalunit.AccessLevel = AccessLevel;
                }

                // Add to the list of entities to update.
                updateEntities.Add((OrganizationalUnit)organizationalunit.CreateInternalObject());
            }

            // Create the request.
            UpdateRequest request = new UpdateRequest();
            // All entities go in one request, so they are sent together rather than one call per
            // entity.
            request.Ticket = Ticket;
            request.Entities = updateEntities.ToArray();

            // Execute request.
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);

            // Write the outputs.
            List<OrganizationalUnitDTO> outputValues = new List<OrganizationalUnitDTO>();

            // The output comes from the service response rather than from the edited inputs, so it
            // shows whatever the service returned for each updated entity.
            foreach (OrganizationalUnit entity in response.Entities)
            {
                outputValues.Add(new OrganizationalUnitDTO(entity));
            }

            // Passing true enumerates the array, so each DTO is written to the pipeline as a
            // separate object.
            WriteObject(outputValues.ToArray(), true);
        }
        #endregion
    }
}
