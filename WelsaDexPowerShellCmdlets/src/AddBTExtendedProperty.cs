/*
 * Creates one extended property through the management service from the cmdlet's parameters.
 * InternalProcess copies into an ExtendedPropertyDTO only the parameters the caller actually
 * bound. It converts that DTO to an ExtendedProperty entity and sends it in a CreateRequest
 * carrying the inherited Ticket. The one entity in the response is wrapped in a new DTO and
 * written to the pipeline. ReferenceEntityType, ReferenceEntityId and Name are mandatory, and
 * every other field is optional.
 */
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Represents an entity extended property.
	/// </summary>
	[Cmdlet(VerbsCommon.Add, "BT_ExtendedProperty")]
	[Description("Represents an entity extended property.")]
	public class AddBTExtendedProperty : BTBaseCmdLet
	{
		protected override void InternalProcess()
		{
			var dto = new ExtendedPropertyDTO();
			// Each field is copied only when BoundParameters holds its name, so an omitted
			// parameter leaves the DTO field alone instead of assigning Guid.Empty, false or 0
			// from the unset cmdlet field.
			if (MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				dto.Id = Id;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				dto.IsDeleted = IsDeleted;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				dto.Created = Created;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				dto.Updated = Updated;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				dto.Version = Version;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				dto.SystemUserId = SystemUserId;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
			{
				dto.ReferenceEntityType = ReferenceEntityType;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
			{
				dto.ReferenceEntityId = ReferenceEntityId;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				dto.Name = Name;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("IsEncrypted"))
			{
				dto.IsEncrypted = IsEncrypted;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
			{
				dto.WorkgroupOrganizationId = WorkgroupOrganizationId;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				dto.AccessLevel = AccessLevel;
			}
			
			if (MyInvocation.BoundParameters.ContainsKey("Value"))
			{
				// PowerShell can hand Value over wrapped in a PSObject, so BaseObject is taken to
				// store the underlying .NET value, such as a plain string, rather than the
				// wrapper; the unwrapped value also replaces the cmdlet's own Value field.
				Value = (Value is System.Management.Automation.PSObject) ? ((System.Management.Automation.PSObject)Value).BaseObject : Value;
				dto.Value = Value;
			}
			
			var entityToCreate = dto.CreateInternalObject() as ExtendedProperty;
			// The request holds exactly one entity, and the inherited Ticket goes with it to
			// ExecuteRequest.
			var request = new CreateRequest();
			request.Ticket = Ticket;
			request.Entities = new Entity[] { entityToCreate };
			var result = ExecuteRequest(request) as CreateResponse;
			// Single throws unless the response holds exactly one entity, which matches the single
			// entity sent.
			var createdEntity = result.Entities.Single() as ExtendedProperty;
			WriteObject(new ExtendedPropertyDTO(createdEntity), true);
		}

		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public System.Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "System user ID.")]
		public System.Guid SystemUserId;

		[Parameter(Mandatory = true, HelpMessage = "Reference entity type.")]
		public string ReferenceEntityType;

		[Parameter(Mandatory = true, HelpMessage = "Reference entity id.")]
		public System.Guid ReferenceEntityId;

		[Parameter(Mandatory = true, HelpMessage = "Name.")]
		public string Name;

		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.")]
		public bool IsEncrypted;

		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.")]
		public System.Guid WorkgroupOrganizationId;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		/// <summary>
		/// Accepts any object, because InternalProcess unwraps PSObject wrappers before passing the
		/// value on.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"Value.
            TODO: use ValueBase to support different value types.")]
		public object Value;
	}
}
