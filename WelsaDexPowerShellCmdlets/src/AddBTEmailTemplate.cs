/*
 * Implements a PowerShell cmdlet that creates one email template through the management service.
 * Each public field is an optional cmdlet parameter. InternalProcess copies only the parameters
 * the caller actually supplied into an EmailTemplateDTO and turns it into the service entity. It
 * then sends a single CreateRequest carrying the base class's Ticket and writes the created
 * template back to the pipeline as a new DTO.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Linq;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Add, "BT_EmailTemplate")]
	[Description("Represents email template.")]
	public class AddBTEmailTemplate : BTBaseCmdLet
	{
		#region Parameters
        /// <summary>
        /// Parameters are plain fields, so an omitted one still holds its type default (Guid.Empty,
        /// false, DateTime.MinValue, 0, null); InternalProcess therefore checks BoundParameters
        /// rather than these values to learn what was given.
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
        public int Version;
        
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;
        
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;
        
        [Parameter(Mandatory = false, HelpMessage = "Type of the template.", DontShow = false)]
        public EmailTemplateType Type;
        
        [Parameter(Mandatory = false, HelpMessage = "The email address that will be used as \"from\" address for emails created from the template.", DontShow = false)]
        public string FromEmailAddress;
        
        [Parameter(Mandatory = false, HelpMessage = "Template for email subject.", DontShow = false)]
        public string Subject;
        
        [Parameter(Mandatory = false, HelpMessage = "Template for email body.", DontShow = false)]
        public string Body;
        
        [Parameter(Mandatory = false, HelpMessage = @"The access level of this entity.  This is read-write if the entity can be used during an update,
            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
		#endregion

		#region Process record
		protected override void InternalProcess()
        {
            // Starts from a fresh DTO so any property the caller omits keeps the DTO's own default
            // instead of a field's type default.
            var parameter = new EmailTemplateDTO();
            
            // BoundParameters lets an explicitly passed default, such as -IsDeleted:$false or
            // -Version 0, still be copied while an omitted one is skipped; each key string must
            // match its field name for this to work.
            if (MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                parameter.Id = Id;
            }
            if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                parameter.IsDeleted = IsDeleted;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                parameter.Created = Created;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                parameter.Updated = Updated;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                parameter.Version = Version;
            }
            if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                parameter.SystemUserId = SystemUserId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                parameter.OrganizationId = OrganizationId;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Type"))
            {
                parameter.Type = Type;
            }
            if (MyInvocation.BoundParameters.ContainsKey("FromEmailAddress"))
            {
                parameter.FromEmailAddress = FromEmailAddress;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Subject"))
            {
                parameter.Subject = Subject;
            }
            if (MyInvocation.BoundParameters.ContainsKey("Body"))
            {
                parameter.Body = Body;
            }
            if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                parameter.AccessLevel = AccessLevel;
            }

            // The request carries exactly one entity; the cast to EmailTemplate throws
            // InvalidCastException if CreateInternalObject returns another type.
            var createRequest = new CreateRequest() 
            {
                Ticket = Ticket,
                Entities = new Entity[]{ (EmailTemplate) parameter.CreateInternalObject() }
            };

            // ExecuteRequest comes from the base class; the cast throws if the response is not a
            // CreateResponse.
            var result = (CreateResponse)ExecuteRequest(createRequest);
            
			// Single throws unless the response holds exactly one entity, and the as cast passes
			// null to the DTO constructor if that entity is not an EmailTemplate.
			WriteObject(new EmailTemplateDTO(result.Entities.Single() as EmailTemplate), true);
		}
		#endregion
	}
}
