using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents an organization member.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_OrganizationMember")]
    [Description("Represents an organization member.")]
    public class SetBTOrganizationMember : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true, HelpMessage = "The entities to update.")]
        [Parameter(ParameterSetName = "Url", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true, HelpMessage = "The entities to update.")]
        public OrganizationMemberDTO[] organizationmember;

        /// <summary>
        /// ID.
        /// </summary>
		[Parameter(Mandatory = false, HelpMessage="ID.")]
		public System.Guid Id;

		/// <summary>
		/// Is deleted.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Is deleted.")]
		public Boolean IsDeleted;

		/// <summary>
		/// Created.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Created.")]
		public System.DateTime Created;

		/// <summary>
		/// Updated.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Updated.")]
		public System.DateTime Updated;

		/// <summary>
		/// Version.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Version.")]
		public Int32 Version;

		/// <summary>
		/// Organization ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Organization ID.")]
		public System.Guid OrganizationId;

		/// <summary>
		/// System user ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="System user ID.")]
		public System.Guid SystemUserId;

		/// <summary>
		/// Inviting system user ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Inviting system user ID.")]
		public System.Guid InvitingSystemUserId;

		/// <summary>
		/// System user roles.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="System user roles.")]
		public SystemUserRoles UserRoles;

		/// <summary>
		/// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;

        /// <summary>
        /// Processes the specified input from within BeginProcessing
        /// </summary>
        protected override void InternalProcess()
        {
            // clone the data
            organizationmember = (OrganizationMemberDTO[]) LinqUtils.CloneObject(organizationmember);

            // loop through and set any optional fields
            List<OrganizationMember> internalEntities = new List<OrganizationMember>();
            foreach (OrganizationMemberDTO entity in organizationmember)
            {
                // Only bound parameters are applied, so a field left off the command line keeps
                // the value from the piped member. Checking the bound-parameter table is what
                // separates "not given" from a default like Guid.Empty, false, 0 or
                // DateTime.MinValue, which would otherwise wipe real data.
                if(this.MyInvocation.BoundParameters.ContainsKey("Id")) entity.Id = Id;
				// A switch-free Boolean can only be set here by passing it, so -IsDeleted:$false
				// is applied just like $true.
				if(this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) entity.IsDeleted = IsDeleted;
				if(this.MyInvocation.BoundParameters.ContainsKey("Created")) entity.Created = Created;
				if(this.MyInvocation.BoundParameters.ContainsKey("Updated")) entity.Updated = Updated;
				// Version is overwritten on every member in the batch when given, so one value
				// applies to all of them.
				if(this.MyInvocation.BoundParameters.ContainsKey("Version")) entity.Version = Version;
				if(this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) entity.OrganizationId = OrganizationId;
				if(this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) entity.SystemUserId = SystemUserId;
				if(this.MyInvocation.BoundParameters.ContainsKey("InvitingSystemUserId")) entity.InvitingSystemUserId = InvitingSystemUserId;
				if(this.MyInvocation.BoundParameters.ContainsKey("UserRoles")) entity.UserRoles = UserRoles;
				if(this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) entity.AccessLevel = AccessLevel;
				
                // Conversion happens after the overrides, so the service receives the merged
                // values.
                internalEntities.Add((OrganizationMember) entity.CreateInternalObject());
            }

            // All members from this call go out in a single update request. Because the pipeline
            // binds per record, a piped stream still sends one request per input object, while an
            // array passed by name goes in one batch.
            UpdateRequest request = new UpdateRequest { Ticket = Ticket };
            request.Entities = internalEntities.ToArray();
            // ExecuteRequest returns the base response type; the cast assumes the service answers
            // an update with an UpdateResponse.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);

            List<OrganizationMemberDTO> localEntities = new List<OrganizationMemberDTO>();
            // The returned entities are the ones written back, not the inputs, so callers see
            // values set by the service, such as a changed Version.
            foreach (OrganizationMember entity in response.Entities)
            {
                localEntities.Add(new OrganizationMemberDTO(entity));
            }

            // The second argument enumerates the array, so each member is written to the pipeline
            // as its own object.
            WriteObject(localEntities.ToArray(), true);
        }
    }

    /// <summary>
    /// Represents an organization member.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_OrganizationMember")]
    [Description("Represents an organization member.")]
    public class RemoveBTOrganizationMember : BTBaseCmdLet
    {
		/// <summary>
        /// This parameter hides the confirmation prompts and force the cmdlet to continue its operation.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
		public SwitchParameter Force = false;
		
        /// <summary>
        /// The id of the entity to remove.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        [Parameter(ParameterSetName = "Url", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true, HelpMessage = "The id of the entity to remove.")]
        public Guid[] Id;

        /// <summary>
        /// Processes the specified input from within BeginProcessing
        /// </summary>
        protected override void InternalProcess()
        {
	        // -Force skips the prompt entirely; without it the host must support interactive
	        // choice prompts.
	        if (!this.Force.IsPresent) 
	        {
		        // The ampersand marks the hotkey letter shown in the prompt (Y or N).
		        ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
		        ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
		        Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>{yes, no};
		        // The last argument makes No (index 1) the default, so just pressing Enter cancels
		        // the delete.
		        int answer = this.Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the OrganizationMember object?", choices,  1);
		        // Any answer other than Yes returns without sending a request, and the cmdlet
		        // writes nothing.
		        if (answer != 0) return;
	        }
	        
            // One prompt covers every ID in this call, since the question is asked before the
            // loop.
            List<EntityTarget> entityTargets = new List<EntityTarget>();
            // With pipeline input this method runs once per record, so the confirmation is asked
            // again for each piped ID unless -Force is used.
            foreach (Guid currentId in Id)
            {
                EntityTarget entity = new EntityTarget();
                entity.Id = currentId;
                // The entity name comes from the service type name, so renaming OrganizationMember
                // changes what the delete request targets.
                entity.EntityName = typeof(OrganizationMember).Name;
                entityTargets.Add(entity);
            }

            // The delete result is discarded; nothing is written to the pipeline on success.
            DeleteRequest request = new DeleteRequest();
            request.Ticket = Ticket;
            request.EntityTargets = entityTargets.ToArray();

            ExecuteRequest(request);
        }
    }

    /// <summary>
    /// Statistics on a customer's project (campaign in SA, mailbox migration in MW, etc).
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_ProjectStats")]
    [Description("Statistics on a customer's project (campaign in SA, mailbox migration in MW, etc).")]
    public class AddBTProjectStats : BTBaseCmdLet
    {
		/// <summary>
		/// ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="ID.")]
		public System.Guid Id;

		/// <summary>
		/// Is deleted.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Is deleted.")]
		public Boolean IsDeleted;

		/// <summary>
		/// Created.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Created.")]
		public System.DateTime Created;

		/// <summary>
		/// Updated.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Updated.")]
		public System.DateTime Updated;

		/// <summary>
		/// Version.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Version.")]
		public Int32 Version;

		/// <summary>
		/// System user ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="System user ID.")]
		public System.Guid SystemUserId;

		/// <summary>
		/// Organization ID.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Organization ID.")]
		public System.Guid OrganizationId;

		/// <summary>
		/// Project name.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Project name.")]
		public String Name;

		/// <summary>
		/// Project status.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Project status.")]
		public ProjectStatus Status;

		/// <summary>
		/// ID of the service this project belongs to.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage="ID of the service this project belongs to.")]
		public System.Guid ApplicationServiceId;

		/// <summary>
		/// Whether the project stats have been hard coded.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Whether the project stats have been hard coded ($HACK WPC 2016).")]
		public Boolean IsNotGenerated;

		/// <summary>
		/// Type of the corresponding service (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Type of the corresponding service (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).")]
		public ProductType ApplicationServiceType;

		/// <summary>
		/// ID of the external project this one refers to (e.g a SA Campaign, a MW connector).
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage="ID of the external project this one refers to (e.g a SA Campaign, a MW connector).")]
		public System.Guid ExternalProjectId;

		/// <summary>
		/// Various statistics about this project: count of items, errors, etc.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="Various statistics about this project: count of items, errors, etc.")]
		public ProjectStatistics StatsXml;

		/// <summary>
		/// ID of the corresponding offering instance.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="ID of the corresponding offering instance.")]
		public System.Guid OfferingInstanceId;

		/// <summary>
		/// The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage="The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
		public AccessLevel AccessLevel;


        /// <summary>
        /// Processes the specified input from within BeginProcessing
        /// </summary>
        protected override void InternalProcess()
        {
			// A fresh object is built, so every field not passed keeps the DTO's default instead
			// of the parameter field's default.
			ProjectStatsDTO parameters = new ProjectStatsDTO();
			if(this.MyInvocation.BoundParameters.ContainsKey("Id")) parameters.Id = Id;
			if(this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) parameters.IsDeleted = IsDeleted;
			if(this.MyInvocation.BoundParameters.ContainsKey("Created")) parameters.Created = Created;
			if(this.MyInvocation.BoundParameters.ContainsKey("Updated")) parameters.Updated = Updated;
			if(this.MyInvocation.BoundParameters.ContainsKey("Version")) parameters.Version = Version;
			if(this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) parameters.SystemUserId = SystemUserId;
			if(this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) parameters.OrganizationId = OrganizationId;
			if(this.MyInvocation.BoundParameters.ContainsKey("Name")) parameters.Name = Name;
			if(this.MyInvocation.BoundParameters.ContainsKey("Status")) parameters.Status = Status;
			// ApplicationServiceId and ExternalProjectId are mandatory, so PowerShell always binds
			// them and these checks always pass.
			if(this.MyInvocation.BoundParameters.ContainsKey("ApplicationServiceId")) parameters.ApplicationServiceId = ApplicationServiceId;
			// As with the other fields, an explicit false is applied only because binding is
			// checked rather than the value.
			if(this.MyInvocation.BoundParameters.ContainsKey("IsNotGenerated")) parameters.IsNotGenerated = IsNotGenerated;
			if(this.MyInvocation.BoundParameters.ContainsKey("ApplicationServiceType")) parameters.ApplicationServiceType = ApplicationServiceType;
			if(this.MyInvocation.BoundParameters.ContainsKey("ExternalProjectId")) parameters.ExternalProjectId = ExternalProjectId;
			if(this.MyInvocation.BoundParameters.ContainsKey("StatsXml")) parameters.StatsXml = StatsXml;
			if(this.MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId")) parameters.OfferingInstanceId = OfferingInstanceId;
			if(this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) parameters.AccessLevel = AccessLevel;
			

            CreateRequest request = new CreateRequest { Ticket = Ticket };
            // Exactly one entity is sent per create request.
            request.Entities = new Entity[] { (ProjectStats) parameters.CreateInternalObject() };
            // Single() throws unless the response holds exactly one entity. The "as" cast yields
            // null rather than throwing if that entity is not a ProjectStats.
            ProjectStats response = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as ProjectStats;
            // The created entity is returned so the caller gets the service-assigned values, such
            // as its Id.
            WriteObject(new ProjectStatsDTO(response), true);
        }
    }
}
