using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{

	/// <summary>
	/// <para type="synopsis">
	/// Describes an instance of a variable used for an <see cref="TaskTypeDefinition"/>. <br/>
	/// </para>
	/// <para type="description">
	/// <para>The Set-BTTaskVariable cmdlet updates an instance of a task variable used by a <see cref="TaskTypeDefinition"/>. <br/>
	/// </para> </para>
	/// </summary>
	/// <example> <para>Example 1</para>
	/// <code> PS C:\> Set-BTTaskVariable -TaskVariable $modifiedTaskVariable </code>
	/// <para>This command updates the task variable identified by <c>$modifiedTaskVariable</c>.</para></example>
	///
	[Cmdlet(VerbsCommon.Set, "BT_TaskVariable")]
	[Description("Describes an instance of a variable used for an .")]
	public class SetBTTaskVariable : BTBaseCmdLet
	{
		/// <summary>
		/// <para type="description">The entities to update.</para>
		/// </summary>
		[Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		[Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
		public TaskVariableDTO[] taskvariable;

		/// <summary><para type="description">ID.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "ID.")]
		public new Guid Id;

		/// <summary><para type="description">Is deleted.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
		public new Boolean IsDeleted;

		/// <summary><para type="description">Created.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Created.")]
		public new DateTime Created;

		/// <summary><para type="description">Updated.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Updated.")]
		public new DateTime Updated;

		/// <summary><para type="description">Version.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "Version.")]
		public new Int32 Version;

		/// <summary><para type="description">The ID of system user this task was created by.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The ID of system user this task was created by.")]
		public Guid SystemUserId;

		/// <summary><para type="description">ID of the organization representing the customer for which this task is for.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this task is for.")]
		public Guid OrganizationId;

		/// <summary><para type="description">The name of this variable.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The name of this variable.")]
		public String Name;

		/// <summary><para type="description">The ID of the  to which this variable belongs.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The ID of the  to which this variable belongs.")]
		public Guid OfferingInstanceId;

		/// <summary><para type="description">The navigation property of the related .</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The navigation property of the related .")]
		public OfferingInstance OfferingInstance;

		/// <summary><para type="description">The ID of the  that produced the data to which this variable refers.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The ID of the  that produced the data to which this variable refers.")]
		public Guid SourceTaskInstanceId;

		/// <summary><para type="description">The navigation property for the related .</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The navigation property for the related .")]
		public TaskInstance SourceTaskInstance;

		/// <summary><para type="description">The name given to the piece of data to which this variable refers at its source.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The name given to the piece of data to which this variable refers at its source.")]
		public String SourceDataName;

		/// <summary><para type="description">The id of the data referred to by this .</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The id of the data referred to by this .")]
		public String SourceDataId;

		/// <summary><para type="description">The  of the data to which this variable refers.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The  of the data to which this variable refers.")]
		public PropertyClass Class;

		/// <summary><para type="description">The  of the data to which this variable refers.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The  of the data to which this variable refers.")]
		public PropertyBusinessType BusinessType;

		/// <summary><para type="description">The  of this variable.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The  of this variable.")]
		public TaskVariableType VariableType;

		/// <summary><para type="description">The cardinality of the variable. Only used by the Front-End when requesting data.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The cardinality of the variable. Only used by the Front-End when requesting data.")]
		public Cardinality Cardinality;

		/// <summary><para type="description">The available properties this variable's value can be selected from.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The available properties this variable's value can be selected from.")]
		public String[] AvailableProperties;

		/// <summary><para type="description">The filters applied to the data to which this variable refers.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The filters applied to the data to which this variable refers.")]
		public TaskFilter[] Filters;

		/// <summary><para type="description">The default input values.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The default input values.\n            TODO(FND-10286) - Rename this to DefaultOutputValues")]
		public String[] DefaultInputValues;

		/// <summary><para type="description">True if there should be at least one  or  for the .</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "True if there should be at least one  or  for the .")]
		public Boolean IsRequired;

		/// <summary><para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
		/// and is read-only if the entity is not valid to use for an update.</para></summary>
		[Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

		/// <summary>
		/// Applies the bound parameters to every input task variable, then sends all of them to the
		/// service in one update request and writes back the records it returns. A parameter counts
		/// only if it was actually bound, so a parameter that is left out never overwrites the
		/// matching field on the input object.
		/// </summary>
		protected override void InternalProcess()
		{
			//
            // Clone (DeepCopy) the input entities before modifying them
            //
            taskvariable = LinqUtils.CloneObject(taskvariable);
            // Gathers the converted entities in input order, so the update request holds exactly
            // one entity for each input task variable.
            List<TaskVariable> entityList = new List<TaskVariable>();

            // The same bound parameter values are applied to every element, so passing a single
            // value such as -Name changes that field on all the input task variables at once.
            foreach (TaskVariableDTO taskvariableDTO in taskvariable)
            {
            	// BoundParameters holds only the parameters given on the command line or bound
            	// from the pipeline. Checking ContainsKey lets the code tell apart a parameter
            	// that was left out from one that was set to its default, such as an empty Guid or
            	// false.
            	var setParameters = (MyInvocation.BoundParameters);

                // Fill ManagementProxy object with parameters and/or input object
                if (setParameters.ContainsKey("Id"))
                {
                    // Id, IsDeleted, Created, Updated and Version are declared with 'new', so they
                    // hide members of the same name on BTBaseCmdLet. Reading them here uses the
                    // values declared in this class.
                    taskvariableDTO.Id = Id;
                }

                if (setParameters.ContainsKey("IsDeleted"))
                {
                    taskvariableDTO.IsDeleted = IsDeleted;
                }

                if (setParameters.ContainsKey("Created"))
                {
                    taskvariableDTO.Created = Created;
                }

                if (setParameters.ContainsKey("Updated"))
                {
                    taskvariableDTO.Updated = Updated;
                }

                if (setParameters.ContainsKey("Version"))
                {
                    // Version is copied onto the input only when it is bound; otherwise the input
                    // keeps whatever Version it already carries.
                    taskvariableDTO.Version = Version;
                }

                if (setParameters.ContainsKey("SystemUserId"))
                {
                    taskvariableDTO.SystemUserId = SystemUserId;
                }

                if (setParameters.ContainsKey("OrganizationId"))
                {
                    taskvariableDTO.OrganizationId = OrganizationId;
                }

                if (setParameters.ContainsKey("Name"))
                {
                    taskvariableDTO.Name = Name;
                }

                if (setParameters.ContainsKey("OfferingInstanceId"))
                {
                    taskvariableDTO.OfferingInstanceId = OfferingInstanceId;
                }

                if (setParameters.ContainsKey("OfferingInstance"))
                {
                    // The navigation object and its ID are set independently, so binding only one
                    // of them can leave the entity holding an ID and a navigation object that
                    // disagree.
                    taskvariableDTO.OfferingInstance = OfferingInstance;
                }

                if (setParameters.ContainsKey("SourceTaskInstanceId"))
                {
                    taskvariableDTO.SourceTaskInstanceId = SourceTaskInstanceId;
                }

                if (setParameters.ContainsKey("SourceTaskInstance"))
                {
                    taskvariableDTO.SourceTaskInstance = SourceTaskInstance;
                }

                if (setParameters.ContainsKey("SourceDataName"))
                {
                    taskvariableDTO.SourceDataName = SourceDataName;
                }

                if (setParameters.ContainsKey("SourceDataId"))
                {
                    taskvariableDTO.SourceDataId = SourceDataId;
                }

                if (setParameters.ContainsKey("Class"))
                {
                    taskvariableDTO.Class = Class;
                }

                if (setParameters.ContainsKey("BusinessType"))
                {
                    taskvariableDTO.BusinessType = BusinessType;
                }

                if (setParameters.ContainsKey("VariableType"))
                {
                    taskvariableDTO.VariableType = VariableType;
                }

                if (setParameters.ContainsKey("Cardinality"))
                {
                    taskvariableDTO.Cardinality = Cardinality;
                }

                if (setParameters.ContainsKey("AvailableProperties"))
                {
                    // Arrays are assigned by reference, so every task variable in the batch ends
                    // up sharing the same parameter array instance.
                    taskvariableDTO.AvailableProperties = AvailableProperties;
                }

                if (setParameters.ContainsKey("Filters"))
                {
                    taskvariableDTO.Filters = Filters;
                }

                if (setParameters.ContainsKey("DefaultInputValues"))
                {
                    taskvariableDTO.DefaultInputValues = DefaultInputValues;
                }

                if (setParameters.ContainsKey("IsRequired"))
                {
                    taskvariableDTO.IsRequired = IsRequired;
                }

                if (setParameters.ContainsKey("AccessLevel"))
                {
                    taskvariableDTO.AccessLevel = AccessLevel;
                }

                // The cast assumes CreateInternalObject returns a TaskVariable for this DTO; if it
                // returns anything else, the cast throws InvalidCastException before any request
                // is sent.
                entityList.Add((TaskVariable)taskvariableDTO.CreateInternalObject());
            }


            // Issue SOAP request
            UpdateRequest request = new UpdateRequest
            {
                Ticket = Ticket,
                Entities = entityList.ToArray()
            };

            // ExecuteRequest returns a general response, so it is cast to UpdateResponse here; if
            // the service sends back some other response type, the cast throws.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);

            // Write response objects
            List<TaskVariableDTO> wrappedResponseList = new List<TaskVariableDTO>();
            // Only the entities the service returned are written out, so the output can differ
            // from the input in count or values.
            foreach (var tmpEntity in response.Entities)
            {
                wrappedResponseList.Add(new TaskVariableDTO((TaskVariable)tmpEntity));
            };

            // Passing true makes PowerShell enumerate the array, so each task variable goes down
            // the pipeline as its own object rather than as one array.
            WriteObject(wrappedResponseList.ToArray(), true); // 'true' to enumerate, producing a response with multiple TaskVariable responses
		}
	}
}
