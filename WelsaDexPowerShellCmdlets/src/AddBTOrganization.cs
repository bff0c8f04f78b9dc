/*
 * Builds one organization from the supplied parameters, sends it to the management service in a
 * create request, and writes back the entity the service returns. InternalProcess copies into a
 * fresh OrganizationDTO only the parameters the caller actually bound. Unbound fields therefore
 * keep the DTO's own defaults rather than this cmdlet's field defaults (Guid.Empty, false, 0,
 * DateTime.MinValue). The DTO is then converted to the service's Organization type and wrapped in
 * a single-entity request, which the base class executes. The one entity in the response is
 * wrapped back into a DTO for output.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Add, "BT_Organization")]
	[Description("Represents an organization.")]
	public class AddBTOrganization : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// Every parameter is optional, and value-type fields cannot show on their own whether they
		/// were supplied, so InternalProcess checks BoundParameters instead of comparing against
		/// defaults.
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
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "Name.")]
		public string Name;

		[Parameter(Mandatory = false, HelpMessage = "Organization type.")]
		public OrganizationType Type;

		[Parameter(Mandatory = false, HelpMessage = "Location.")]
		public string Location;

		[Parameter(Mandatory = false, HelpMessage = "Purge period in days.")]
		public int PurgePeriod;

		[Parameter(Mandatory = false, HelpMessage = "Date of last purge.")]
		public DateTime PurgeDate;

		[Parameter(Mandatory = false, HelpMessage = "Organization settings.")]
		public OrganizationSettings OrganizationSettings;

		[Parameter(Mandatory = false, HelpMessage = "Zone condition.")]
		public ManagementProxy.ManagementService.Condition ZoneCondition;

		[Parameter(Mandatory = false, HelpMessage = "Indicates whether the organization has been provisioned.")]
		public bool IsProvisioned;

		[Parameter(Mandatory = false, HelpMessage = "Short name, which is the domain name of the first user of the company, without the extension (e.g. \"welsadex\").")]
		public string ShortName;

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n"
		+ "            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;

		#endregion

		/// <summary>
		/// Each check uses the parameter name as a string key, so renaming a field without changing
		/// its matching string silently stops that value from being copied.
		/// </summary>
		protected override void InternalProcess()
		{
			OrganizationDTO organization = new OrganizationDTO();
			// For example, passing -Name X -PurgePeriod 0 sets both Name and PurgePeriod (to 0)
			// explicitly, while omitting PurgePeriod leaves the DTO's PurgePeriod untouched.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				organization.Id = this.Id;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				organization.IsDeleted = this.IsDeleted;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				organization.Created = this.Created;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				organization.Updated = this.Updated;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				organization.Version = this.Version;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				organization.Name = this.Name;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
			{
				organization.Type = this.Type;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("Location"))
			{
				organization.Location = this.Location;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("PurgePeriod"))
			{
				organization.PurgePeriod = this.PurgePeriod;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("PurgeDate"))
			{
				organization.PurgeDate = this.PurgeDate;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationSettings"))
			{
				organization.OrganizationSettings = this.OrganizationSettings;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ZoneCondition"))
			{
				organization.ZoneCondition = this.ZoneCondition;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("IsProvisioned"))
			{
				organization.IsProvisioned = this.IsProvisioned;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("ShortName"))
			{
				organization.ShortName = this.ShortName;
			}
			if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				organization.AccessLevel = this.AccessLevel;
			}

			// Now perform the actual populate
			CreateRequest request = new CreateRequest()
			{
				Ticket = this.Ticket,
				Entities = new Entity[] { (Organization)organization.CreateInternalObject() }
			};
			// Single() throws if the response holds zero entities or more than one. The as cast
			// gives null instead of throwing when the entity is not an Organization, and that null
			// is what reaches the OrganizationDTO constructor.
			Organization created = ((CreateResponse)this.ExecuteRequest(request)).Entities.Single() as Organization;
			// The true flag asks PowerShell to enumerate the value if it is a collection; here the
			// single new DTO is written as the result.
			this.WriteObject(new OrganizationDTO(created), true);
		}
	}
}
