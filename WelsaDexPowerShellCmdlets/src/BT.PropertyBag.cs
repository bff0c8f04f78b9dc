namespace WelsaDex.Powershell.Cmdlets
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using System.Management.Automation;
	using WelsaDex.PowerShell.DTOs.BT;
	using ManagementProxy.ManagementService;

	/// <summary>
	/// Creates a new PropertyBag entity.
	/// </summary>
	[Cmdlet(VerbsCommon.Add, "BT_PropertyBag"), Description("Represents a bag of properties attached to an entity instance.")]
	public class AddBTPropertyBag : BTBaseCmdLet
	{
		/// <summary>
		/// ID.
		/// </summary>
		[Parameter(HelpMessage = "ID.", Mandatory = false)]
		public Guid Id;

		/// <summary>
		/// Is deleted.
		/// </summary>
		[Parameter(HelpMessage = "Is deleted.", Mandatory = false)]
		public bool IsDeleted;

		/// <summary>
		/// Created.
		/// </summary>
		[Parameter(HelpMessage = "Created.", Mandatory = false)]
		public DateTime Created;

		/// <summary>
		/// Updated.
		/// </summary>
		[Parameter(HelpMessage = "Updated.", Mandatory = false)]
		public DateTime Updated;

		/// <summary>
		/// Version.
		/// </summary>
		[Parameter(HelpMessage = "Version.", Mandatory = false)]
		public Int32 Version;

		/// <summary>
		/// System user ID.
		/// </summary>
		[Parameter(HelpMessage = "System user ID.", Mandatory = false)]
		public Guid SystemUserId;

		/// <summary>
		/// Organization ID.
		/// </summary>
		[Parameter(HelpMessage = "Organization ID.", Mandatory = false)]
		public Guid OrganizationId;

		/// <summary>
		/// Name of the referenced entity type.
		/// </summary>
		[Parameter(HelpMessage = "Name of the referenced entity type.", Mandatory = false)]
		public String ReferenceEntityType;

		/// <summary>
		/// ID of the referenced entity.
		/// </summary>
		[Parameter(HelpMessage = "ID of the referenced entity.", Mandatory = false)]
		public Guid ReferenceEntityId;

		/// <summary>
		/// The properties.
		/// </summary>
		[Parameter(HelpMessage = "The properties.", Mandatory = false)]
		public PropertyBase[] Properties;

		/// <summary>
		/// The access level of this entity.  This is read-write if the entity can be used during an update,
		///             and is read-only if the entity is not valid to use for an update.
		/// </summary>
		[Parameter(HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", Mandatory = false)]
		public AccessLevel AccessLevel;

		/// <summary>
		/// Cmdlet execution handler.
		/// </summary>
		protected override void InternalProcess()
		{
			// A new DTO is built rather than a piped one. Any parameter left out keeps the DTO's
			// own default, not the field's default.
			PropertyBagDTO newObject = new PropertyBagDTO();
			// The bound check separates "not given" from a default value. An explicit -Id with
			// Guid.Empty is still copied.
			if (MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				newObject.Id = Id;
			}
			if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				newObject.IsDeleted = IsDeleted;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				newObject.Created = Created;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				newObject.Updated = Updated;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				newObject.Version = Version;
			}
			if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				newObject.SystemUserId = SystemUserId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				newObject.OrganizationId = OrganizationId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
			{
				newObject.ReferenceEntityType = ReferenceEntityType;
			}
			if (MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
			{
				newObject.ReferenceEntityId = ReferenceEntityId;
			}
			if (MyInvocation.BoundParameters.ContainsKey("Properties"))
			{
				// The Properties array is assigned as is, not copied element by element here.
				newObject.Properties = Properties;
			}
			if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				newObject.AccessLevel = AccessLevel;
			}
			ManagementProxy.ManagementService.CreateRequest request = new ManagementProxy.ManagementService.CreateRequest { Ticket = Ticket };
			// Exactly one entity is sent per call.
			request.Entities = new Entity[] { (PropertyBag)newObject.CreateInternalObject() };
			// Single throws if the response holds zero or more than one entity. If the entity is
			// not a PropertyBag, "as" yields null, and that null is passed to the DTO constructor.
			PropertyBag createResult = Enumerable.Single(((CreateResponse)ExecuteRequest(request)).Entities) as PropertyBag;
			// Passing true enumerates the written object. A lone DTO that is not enumerable is
			// written as a single object.
			WriteObject(new PropertyBagDTO(createResult), true);
		}
	}
}
