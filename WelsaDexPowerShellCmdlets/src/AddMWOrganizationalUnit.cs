using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "MW_OrganizationalUnit")]
    [Description("Represents an organizational unit.")]
    public class AddMWOrganizationalUnit : MWBaseCmdLet
    {
        // Entity parameters
        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id = Guid.Empty;

        /// <summary>
        /// Connector ID.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.", DontShow = false)]
        public Guid ConnectorId = Guid.Empty;

        /// <summary>
        /// Create date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public DateTime CreateDate;

        /// <summary>
        /// Update date.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public DateTime UpdateDate;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        /// <summary>
        /// True if the entity is built by a query containing only some columns.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.", DontShow = false)]
        public string AccessLevel;

        // source entity properties
        /// <summary>
        /// Name.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Name.", DontShow = false)]
        public string Name;

        protected override void InternalProcess()
        {
            // Every field is copied straight from the parameters, so fields left out keep their
            // defaults: an empty Guid Id, DateTime.MinValue dates, Version 0 and a null
            // AccessLevel.
            OrganizationalUnit from = new OrganizationalUnit();
            //Set entity parameters values
            from.Id = Id;
            // ConnectorId is mandatory, so the cmdlet always sends one, but an explicit empty Guid
            // is still accepted here.
            from.ConnectorId = ConnectorId;
            from.Name = Name;
            from.CreateDate = CreateDate;
            from.UpdateDate = UpdateDate;
            from.Version = Version;
            from.AccessLevel = AccessLevel;

            // Initialize create request        
            CreateRequest request = new CreateRequest();

            // Initialize authenticated request parameters
            request.Ticket = Ticket;
            // A single unit is wrapped in a one-element array because the create request takes a
            // batch; the returned entities are enumerated so each one is written to the pipeline
            // separately.
            request.Entities = new OrganizationalUnit[] { from };

            // Execute request and get response
            CreateResponse response = (CreateResponse)ExecuteRequest(request, null);

            // Write the output
            WriteObject(response.Entities, true);

        }
    }
}
