using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Management.Automation;
using System.Security;

using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using WelsaDex;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a bag of properties attached to an entity instance.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_PropertyBag")]
    [Description("Represents a bag of properties attached to an entity instance.")]
    public class SetBTPropertyBag : BTBaseCmdLet
    {

        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public PropertyBagDTO[] propertybag;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Name of the referenced entity type.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Name of the referenced entity type.", DontShow = false)]
        public string ReferenceEntityType;

        /// <summary>
        /// ID of the referenced entity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the referenced entity.", DontShow = false)]
        public Guid ReferenceEntityId;

        /// <summary>
        /// The properties.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The properties.", DontShow = false)]
        public ManagementProxy.ManagementService.PropertyBase[] Properties;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///            and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;
        

        /// <summary>
        /// Applies only the parameters the caller actually bound to every piped bag, sends them all
        /// in one update request, and writes each returned bag to the pipeline. Fields not bound
        /// keep whatever the piped object already held.
        /// </summary>
        protected override void InternalProcess()
        {
            // Deep-clone the argument's array or collection
            this.propertybag = this.propertybag.CloneObject();

            // Holds one internal entity per piped bag, in input order, so the update request
            // carries them all together.
            List<PropertyBag> internalObjects = new List<PropertyBag>();

            // converting external objects into their corresponding internal objects
            foreach (PropertyBagDTO propertybag in this.propertybag)
            {
                // Check if the user is attempting to set each of these parameters only if they were set.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
                {
                    // BoundParameters is checked rather than the field value because a Guid, bool,
                    // int or DateTime left unbound still holds its default. Testing the value
                    // would overwrite real data with Guid.Empty, false, 0 or DateTime.MinValue.
                    propertybag.Id = this.Id;
                }

                // Checking the bound key is what lets a caller explicitly set IsDeleted to false;
                // a test on the value could not tell that apart from omission.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    propertybag.IsDeleted = this.IsDeleted;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
                {
                    propertybag.Created = this.Created;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
                {
                    propertybag.Updated = this.Updated;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    // Version is copied only when supplied, so the bag keeps the version it
                    // arrived with otherwise.
                    propertybag.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    propertybag.SystemUserId = this.SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    propertybag.OrganizationId = this.OrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
                {
                    propertybag.ReferenceEntityType = this.ReferenceEntityType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
                {
                    propertybag.ReferenceEntityId = this.ReferenceEntityId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Properties"))
                {
                    // The same Properties array is assigned to every bag in this invocation, so
                    // all of them end up referencing one array instance.
                    propertybag.Properties = this.Properties;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    // AccessLevel is an enum, so an unbound value would be its default member; the
                    // bound-key check keeps the piped value instead.
                    propertybag.AccessLevel = this.AccessLevel;
                }

                // The cast assumes CreateInternalObject returns a PropertyBag for this DTO; any
                // other type throws InvalidCastException before a request is sent.
                internalObjects.Add((PropertyBag)propertybag.CreateInternalObject());
            }

            // The ticket from the base cmdlet authenticates the request. All bags go in a single
            // request rather than one call per bag.
            UpdateRequest request = new UpdateRequest()
            {
                Ticket = this.Ticket,
                Entities = internalObjects.ToArray()
            };

            // The cast assumes the service answers an update with an UpdateResponse; any other
            // response type throws here.
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);

            // converting internal objects into their corresponding external objects
            List<PropertyBagDTO> externalObjects = new List<PropertyBagDTO>();

            // Each returned entity is cast to PropertyBag, so a response holding another entity
            // type throws InvalidCastException.
            foreach (PropertyBag internalObject in response.Entities)
            {
                externalObjects.Add(new PropertyBagDTO((PropertyBag)internalObject));
            }

            // Passing true enumerates the array, so each bag reaches the pipeline as its own
            // object rather than as one array.
            this.WriteObject(externalObjects.ToArray(), true);
        }
    }
}
