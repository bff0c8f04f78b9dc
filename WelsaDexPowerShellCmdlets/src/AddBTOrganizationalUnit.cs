/*
 * Builds an organizational unit from only the parameters the caller actually passed and sends it
 * to the management service in a single create request, authorised by the inherited ticket. The
 * service's reply must hold exactly one entity, which is converted back to a DTO and written to
 * the pipeline. Parameters the caller leaves out are not copied, so the DTO keeps whatever values
 * its own constructor gives it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Add, "BT_OrganizationalUnit")]
    [Description("Represents an Organizational Unit in MigrationWiz.")]
    public class AddBTOrganizationalUnit : BTBaseCmdLet
    {
        #region PowerShell Cmdlet Parameters
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id;
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;
        [Parameter(Mandatory = true, HelpMessage = "Connector ID.")]
        public Guid ConnectorId;
        [Parameter(Mandatory = false, HelpMessage = "Name.")]
        public string Name;
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;


		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		#endregion

		protected override void InternalProcess()
        {
            OrganizationalUnitDTO entity = new OrganizationalUnitDTO();

			// BoundParameters tells an omitted parameter apart from one passed with its default
			// value: for example, -IsDeleted:$false is copied, while leaving -IsDeleted out copies
			// nothing.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				entity.Id = this.Id;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				entity.IsDeleted = this.IsDeleted;
			}

			// ConnectorId is mandatory, so PowerShell binds it before processing in a normal
			// invocation, and this copy runs every time.
			if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
			{
				entity.ConnectorId = this.ConnectorId;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				entity.Name = this.Name;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate"))
			{
				entity.CreateDate = this.CreateDate;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate"))
			{
				entity.UpdateDate = this.UpdateDate;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				entity.Version = this.Version;
			}



			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				entity.AccessLevel = this.AccessLevel;
			}


			CreateRequest request = new CreateRequest { Ticket = this.Ticket };
            request.Entities = new Entity[] { (OrganizationalUnit)entity.CreateInternalObject() };

            // Single() throws if the response holds zero entities or more than one. The `as` cast
            // yields null rather than throwing when the entity is not an OrganizationalUnit.
            OrganizationalUnit organizationalUnit = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as OrganizationalUnit;

            // With enumerateCollection set to true, a single non-collection DTO is written as one
            // pipeline object.
            this.WriteObject(new OrganizationalUnitDTO(organizationalUnit), true);
        }
    }
}
