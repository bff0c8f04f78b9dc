/*
 * PowerShell cmdlets that set, remove and add entities through a request/response service.
 * Parameters are copied into DTOs, which `CreateInternalObject` turns into service entities. Each
 * entity is wrapped in an Update, Delete or Create request carrying the inherited `Ticket` and
 * sent with `ExecuteRequest`. Returned entities are wrapped back in DTOs and written to the
 * pipeline. Optional parameters change a DTO only when they appear in
 * `MyInvocation.BoundParameters`, so fields the caller did not supply keep the values the DTO
 * already holds.
 */
using WelsaDex.PowerShellCore;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using System.Collections.ObjectModel;


namespace WelsaDex.Powershell.Cmdlets
{
    #region GroupMembership

    /// <summary>
    /// Takes group membership DTOs from the pipeline or a parameter and applies any explicitly
    /// supplied field overrides to every one of them. It sends all of them in one update request
    /// and writes back the entities the service returns.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_GroupMembership")]
    [Description(@"Defines the association between CustomerEndUsers and CustomerGroups.
            A CustomerGroup can have multiple CustomerEndUsers and CustomerEndUsers can belong to multiple CustomerGroups.")]
    public class SetBTGroupMembership : BTBaseCmdLet
    {
        #region parameters

        //set
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public GroupMembershipDTO[] groupmembership;

        /// <summary>
        /// Optional override applied to every incoming membership. The same holds for each field
        /// down to `AccessLevel`.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Identity of the user in this group (e.g. UPN, username...).", DontShow = false)]
        public string IdentityInGroup;

        [Parameter(Mandatory = false, HelpMessage = @"ID of this user coming from the external endpoint environment (e.g. ID in the CRM).
            This is set in the case this group represents an endpoint.", DontShow = false)]
        public string ExternalId;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;

        #endregion

        /// <summary>
        /// Clones the input, patches each item with the bound overrides, converts the items to
        /// internal entities, then issues a single update for the whole batch.
        /// </summary>
        protected override void InternalProcess()
        {
            // Clone the object to ensure the persistence of enum values.
            groupmembership = LinqUtils.CloneObject<GroupMembershipDTO[]>(groupmembership);

            // Collects the converted entities so they can be sent as one array rather than one
            // request per item.
            List<GroupMembership> entities = new List<GroupMembership>();
            foreach (var item in groupmembership)
            {
                // Checking `BoundParameters` instead of the field's value matters because
                // unsupplied value-type fields hold `Guid.Empty`, `false` or `DateTime.MinValue`.
                // Copying those unconditionally would wipe real values. For example, `-IsDeleted
                // $false` with three memberships sets `IsDeleted` to false on all three, while
                // omitting it leaves each item's own flag untouched.
                if (MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    item.Id = Id;

                }
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    item.IsDeleted = IsDeleted;

                }
                if (MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    item.Created = Created;

                }
                if (MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    item.Updated = Updated;

                }
                if (MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    item.Version = Version;

                }
                if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    item.SystemUserId = SystemUserId;

                }
                if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    item.OrganizationId = OrganizationId;

                }
                if (MyInvocation.BoundParameters.ContainsKey("IdentityInGroup"))
                {
                    item.IdentityInGroup = IdentityInGroup;

                }
                if (MyInvocation.BoundParameters.ContainsKey("ExternalId"))
                {
                    item.ExternalId = ExternalId;

                }
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    item.AccessLevel = AccessLevel;

                }
                // The converted object is cast to `GroupMembership`, so a DTO that produces
                // another entity type throws `InvalidCastException` here and no request is sent.
                entities.Add((GroupMembership)item.CreateInternalObject());

            }

            // Update the group memberships
            UpdateRequest request = new UpdateRequest
            {
                Ticket = Ticket,
                Entities = entities.ToArray()
            };
            // Every item goes in this one request. The result is cast to `UpdateResponse`, so any
            // other response type throws.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);

            // Write output
            List<GroupMembershipDTO> entitiesResult = new List<GroupMembershipDTO>();
            // Output is built from the response entities rather than the inputs, so it reflects
            // whatever the service returned for each entity, not what was sent.
            foreach (GroupMembership entity in response.Entities)
            {
                entitiesResult.Add(new GroupMembershipDTO(entity));
            }

            // Passing `true` enumerates the array, so each DTO reaches the pipeline as a separate
            // object instead of one array object.
            this.WriteObject(entitiesResult.ToArray(), true);
        }
    }

    /// <summary>
    /// Deletes group memberships by ID in a single delete request, asking for confirmation first
    /// unless `-Force` is given.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BT_GroupMembership")]
    [Description(@"Defines the association between CustomerEndUsers and CustomerGroups.
            A CustomerGroup can have multiple CustomerEndUsers and CustomerEndUsers can belong to multiple CustomerGroups.")]
    public class RemoveBTGroupMembership : BTBaseCmdLet
    {
        #region parameters

        // remove
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public Guid[] Id;

        /// <summary>
        /// Skips the confirmation prompt when present, which non-interactive scripts need to avoid
        /// blocking on host input.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = @"This parameter hides the confirmation prompts and force the cmdlet to continue its operation.", DontShow = false)]
        public SwitchParameter Force = new SwitchParameter(false);

        #endregion
        protected override void InternalProcess()
        {
            // The prompt appears once per call of `InternalProcess`, covering every ID in `Id` at
            // once.
            if (!Force.IsPresent)
            {
                // Configure the choice options for the prompt.
                ChoiceDescription yesDescription = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
                ChoiceDescription noDescription = new ChoiceDescription("&No", "This means the object(s) won't be deleted");

                // Create the collection of choice objects.
                Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { yesDescription, noDescription };

                // Prompt for the choice and return the value as an integer.
                if (Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the GroupMembership object?", choices, 1) != 0)
                {
                    // Any answer other than index 0 ("Yes") aborts before a request is built.
                    // Because the default choice is index 1, accepting the default cancels the
                    // delete.
                    return;
                }
            }

            // One target is built per ID, and each target names both the entity ID and its type.
            List<EntityTarget> targets = new List<EntityTarget>();
            foreach (Guid id in Id)
            {
                EntityTarget target = new EntityTarget();
                target.Id = id;
                // The entity name comes from the CLR type name, giving "GroupMembership", so the
                // string follows any rename of that type.
                target.EntityName = typeof(GroupMembership).Name;

                targets.Add(target);
            }

            // Delete the group memberships
            DeleteRequest request = new DeleteRequest
            {
                Ticket = Ticket,
                EntityTargets = targets.ToArray()
            };

            // The response is discarded, so this cmdlet writes nothing to the pipeline on success.
            ExecuteRequest(request);
        }
    }

    #endregion
    #region Element

    /// <summary>
    /// Creates one element from individually supplied parameters and writes the created element
    /// back as a DTO.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_Element")]
    [Description(@"Represents an element.")]
    public class AddBTElement : BTBaseCmdLet
    {
        #region Parameters

        /// <summary>
        /// Each field is optional, and only the bound ones are copied onto the new DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Primary ID.", DontShow = false)]
        public Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        [Parameter(Mandatory = false, HelpMessage = "Type of element.", DontShow = false)]
        public string ElementType;

        [Parameter(Mandatory = false, HelpMessage = "Key of element.", DontShow = false)]
        public string ElementKey;

        [Parameter(Mandatory = false, HelpMessage = "Value of element.", DontShow = false)]
        public string ElementValue;

        [Parameter(Mandatory = false, HelpMessage = "ID of related entity.", DontShow = false)]
        public Guid RelatedId;

        [Parameter(Mandatory = false, HelpMessage = "Name of related entity.", DontShow = false)]
        public string RelatedEntityName;

        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        protected override void InternalProcess()
        {
            // A fresh DTO is used, so any field not supplied stays at whatever default
            // `ElementDTO`'s constructor gives it.
            ElementDTO input = new ElementDTO();
            // As in the set cmdlet, bound-parameter checks stop value-type defaults such as
            // `Guid.Empty` for `Id` or `RelatedId` from being assigned as if the caller had
            // supplied them.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                input.Id = this.Id;
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                input.IsDeleted = this.IsDeleted;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                input.Created = this.Created;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                input.Updated = this.Updated;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                input.Version = this.Version;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ElementType"))
            {
                input.ElementType = this.ElementType;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ElementKey"))
            {
                input.ElementKey = this.ElementKey;
            }
            if (MyInvocation.BoundParameters.ContainsKey("ElementValue"))
            {
                input.ElementValue = this.ElementValue;
            }
            if (MyInvocation.BoundParameters.ContainsKey("RelatedId"))
            {
                input.RelatedId = this.RelatedId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("RelatedEntityName"))
            {
                input.RelatedEntityName = this.RelatedEntityName;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                input.AccessLevel = this.AccessLevel;
            }

            // Create the element
            CreateRequest request = new CreateRequest
            {
                Ticket = Ticket,
                Entities = new Entity[] { (Element)input.CreateInternalObject() }
            };
            // `Single()` throws unless the response holds exactly one entity, matching the one
            // entity sent. The `as` cast yields null instead of throwing if that entity is not an
            // `Element`.
            Element result = ((CreateResponse)ExecuteRequest(request)).Entities.Single() as Element;

            // Write the resulting element
            this.WriteObject(new ElementDTO(result), true);
        }
    }
    #endregion
}
