/*
 * Updates existing Element entities and sends them to the management service as one batch. Each
 * input DTO is cloned, and every field parameter the caller explicitly bound is applied to every
 * clone. The clones are then converted and sent together in a single update request. The entities
 * the service returns are converted back to ElementDTOs and written to the pipeline one by one.
 * Because the overrides apply to all inputs alike, passing -Id with several elements gives them
 * all the same Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Set, "BT_Element")]
	[Description("Represents an element.")]
	public class SetBTElement : BTBaseCmdLet
	{
		#region Parameters

		/// <summary>
		/// This array is the only mandatory parameter; the others act as overrides applied to each
		/// element in it.
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public ElementDTO[] element;

		[Parameter(Mandatory = false, HelpMessage = "Primary ID.")]
		public Guid Id;

		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public bool IsDeleted;

		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public DateTime Created;

		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public DateTime Updated;

		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public int Version;

		[Parameter(Mandatory = false, HelpMessage = "Type of element.")]
		public string ElementType;

		[Parameter(Mandatory = false, HelpMessage = "Key of element.")]
		public string ElementKey;

		[Parameter(Mandatory = false, HelpMessage = "Value of element.")]
		public string ElementValue;

		[Parameter(Mandatory = false, HelpMessage = "ID of related entity.")]
		public Guid RelatedId;

		[Parameter(Mandatory = false, HelpMessage = "Name of related entity.")]
		public string RelatedEntityName;

		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n"
		+ "            and is read-only if the entity is not valid to use for an update.")]
		public ManagementProxy.ManagementService.AccessLevel AccessLevel;

		#endregion

		/// <summary>
		/// Cloning leaves the caller's objects unchanged, since the loop below writes override
		/// values directly into each DTO.
		/// </summary>
		protected override void InternalProcess()
		{
			// Clone the input objects before we use them
			this.element = LinqUtils.CloneObject(this.element);

			List<Element> elements = new List<Element>();
			foreach (var elementDto in this.element)
			{
				// Only bound parameters overwrite. For example, -ElementValue '' sets an empty
				// value, while omitting it keeps whatever each input already had.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					elementDto.Id = this.Id;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
				{
					elementDto.IsDeleted = this.IsDeleted;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
				{
					elementDto.Created = this.Created;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
				{
					elementDto.Updated = this.Updated;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
				{
					elementDto.Version = this.Version;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ElementType"))
				{
					elementDto.ElementType = this.ElementType;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ElementKey"))
				{
					elementDto.ElementKey = this.ElementKey;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("ElementValue"))
				{
					elementDto.ElementValue = this.ElementValue;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("RelatedId"))
				{
					elementDto.RelatedId = this.RelatedId;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("RelatedEntityName"))
				{
					elementDto.RelatedEntityName = this.RelatedEntityName;
				}
				if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
				{
					elementDto.AccessLevel = this.AccessLevel;
				}
				// Conversion to the proxy Element happens after the overrides, so the request
				// carries the overridden values.
				elements.Add((Element)elementDto.CreateInternalObject());
			}

			// Now perform the actual populate
			UpdateRequest request = new UpdateRequest()
			{
				Ticket = this.Ticket
			};
			request.Entities = elements.ToArray();
			UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
			// The output is built from the response's entities, not from the inputs, so it shows
			// the values the service returned.
			List<WelsaDex.PowerShell.DTOs.BT.ElementDTO> result = new List<WelsaDex.PowerShell.DTOs.BT.ElementDTO>();
			foreach (var entity in response.Entities)
			{
				// Each returned entity is cast directly to Element, so an entity of another type
				// throws here.
				result.Add(new WelsaDex.PowerShell.DTOs.BT.ElementDTO((Element)entity));
			}
			// Passing true writes each DTO in the array as a separate pipeline object rather than
			// as one array.
			this.WriteObject(result.ToArray(), true);
		}
	}
}
