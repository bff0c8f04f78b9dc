/*
 * Creates one task target on the management service from command-line values and writes the
 * created record back to the pipeline. InternalProcess copies into a fresh TaskTargetDTO only the
 * parameters the caller actually bound. It then converts the DTO into a proxy TaskTarget, wraps it
 * in a CreateRequest carrying the inherited Ticket, and sends it through the inherited
 * ExecuteRequest. The emitted object is built from the entity the service returns, not from the
 * local DTO, so values filled in by the service show up in the output.
 */
using System;
using System.Linq;
using System.Management.Automation;
using Management = ManagementProxy.ManagementService;
using DTOs = WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Add, "BT_TaskTarget"), System.ComponentModel.Description(@"Tracks entity records that will be used as a source or as a target for the task action (ex: user, device, anything).")]
	public class AddBTTaskTarget : BTBaseCmdLet
	{
		[Parameter(Mandatory = false, HelpMessage = "ID.", ValueFromPipeline = false)]
		public System.Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", ValueFromPipeline = false)]
		public Boolean IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.", ValueFromPipeline = false)]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.", ValueFromPipeline = false)]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.", ValueFromPipeline = false)]
		public Int32 Version;

		[Parameter(Mandatory = false, HelpMessage = "The ID of system user this task target is for.", ValueFromPipeline = false)]
		public System.Guid SystemUserId;

		[Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task target is for.", ValueFromPipeline = false)]
		public System.Guid OrganizationId;

		/// <summary>
		/// TaskInstanceId, ReferenceEntityType and ReferenceEntityId are the only mandatory
		/// parameters. PowerShell will not run the command until all three are supplied, so their
		/// BoundParameters checks below succeed whenever InternalProcess runs.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "Task instance ID.", ValueFromPipeline = false)]
		public System.Guid TaskInstanceId;

		[Parameter(Mandatory = false, HelpMessage = "Name.", ValueFromPipeline = false)]
		public String Name;

		[Parameter(Mandatory = false, HelpMessage = @"The id of the data referred to by this .", ValueFromPipeline = false)]
		public String DataId;

		[Parameter(Mandatory = false, HelpMessage = "Type of target.", ValueFromPipeline = false)]
		public Management.TargetType Type;

		[Parameter(Mandatory = true, HelpMessage = "Name of the referenced entity type.", ValueFromPipeline = false)]
		public String ReferenceEntityType;

		[Parameter(Mandatory = true, HelpMessage = "ID of the referenced entity.", ValueFromPipeline = false)]
		public System.Guid ReferenceEntityId;

		[Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.", ValueFromPipeline = false)]
		public String GeneratedByInformation;

		[Parameter(Mandatory = false, HelpMessage = "Denotes the validity of the target.", ValueFromPipeline = false)]
		public Management.TargetValidity Validity;

		[Parameter(Mandatory = false, HelpMessage = "The validity message of the target.", ValueFromPipeline = false)]
		public String ValidityMessage;

		[Parameter(Mandatory = false, HelpMessage = "The invalid code of the target.", ValueFromPipeline = false)]
		public Management.ErrorCode ValidationCode;

		[Parameter(Mandatory = false, HelpMessage = @"The id of the  that produced the entity this one is
            pointing to. When tasks need to create task targets based off of targets from other
            tasks, they will take a shortcut and point directly to the entities. This id
            is a reference to the instance that the original target came from. This primarily
            occurs with processing tasks that make targets for the children tasks.", ValueFromPipeline = false)]
		public System.Guid OriginTaskInstanceId;

		[Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", ValueFromPipeline = false)]
		public Management.AccessLevel AccessLevel;

		/// <summary>
		/// A brand-new DTO is built on every call, so values bound in one invocation never carry
		/// into another.
		/// </summary>
		protected override void InternalProcess()
		{
			var taskTargetDTO = new DTOs.TaskTargetDTO();

			// BoundParameters is tested instead of the field value to tell an omitted parameter
			// from one set to its type's default. Omitting -IsDeleted leaves whatever the DTO
			// starts with, while -IsDeleted:$false explicitly writes false. Each key string must
			// match its field's parameter name; renaming a field without updating its string
			// silently drops that value.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				taskTargetDTO.Id = Id;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				taskTargetDTO.IsDeleted = IsDeleted;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				taskTargetDTO.Created = Created;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				taskTargetDTO.Updated = Updated;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				taskTargetDTO.Version = Version;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				taskTargetDTO.SystemUserId = SystemUserId;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				taskTargetDTO.OrganizationId = OrganizationId;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstanceId"))
			{
				taskTargetDTO.TaskInstanceId = TaskInstanceId;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				taskTargetDTO.Name = Name;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("DataId"))
			{
				taskTargetDTO.DataId = DataId;
			}

			// Enum-typed parameters fall back to the DTO's own initial value when unbound, not to
			// the zero value the cmdlet field holds. This applies to Type here and to Validity,
			// ValidationCode and AccessLevel below.
			if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
			{
				taskTargetDTO.Type = Type;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
			{
				taskTargetDTO.ReferenceEntityType = ReferenceEntityType;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
			{
				taskTargetDTO.ReferenceEntityId = ReferenceEntityId;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
			{
				taskTargetDTO.GeneratedByInformation = GeneratedByInformation;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Validity"))
			{
				taskTargetDTO.Validity = Validity;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ValidityMessage"))
			{
				taskTargetDTO.ValidityMessage = ValidityMessage;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ValidationCode"))
			{
				taskTargetDTO.ValidationCode = ValidationCode;
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("OriginTaskInstanceId"))
			{
				taskTargetDTO.OriginTaskInstanceId = OriginTaskInstanceId;
			}

			if(this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
			{
				taskTargetDTO.AccessLevel = AccessLevel;
			}


			// CreateInternalObject does the DTO-to-proxy conversion. The cast to TaskTarget on the
			// next line throws InvalidCastException if it yields a different entity type.
			var request = new Management.CreateRequest();

			request.Ticket = Ticket;
			// The request takes an array of entities, but this cmdlet always sends exactly one.
			request.Entities = new Management.Entity[] { (Management.TaskTarget)taskTargetDTO.CreateInternalObject() };

			// Single() throws if the response holds zero entities or more than one, matching the
			// single entity sent. The as-cast gives null instead of throwing if that entity is not
			// a TaskTarget.
			var addedTaskTarget = ((Management.CreateResponse)this.ExecuteRequest(request)).Entities.Single() as Management.TaskTarget;

			// Wraps the service's copy in a new DTO for output. The true flag only enumerates
			// collections, so a single DTO goes out as one object.
			this.WriteObject(new DTOs.TaskTargetDTO(addedTaskTarget), true);
		}
	}
}
