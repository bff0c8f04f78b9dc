namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using System.ComponentModel;
    using ManagementProxy.ManagementService;
    using WelsaDex.PowerShellCore;
    using WelsaDex.PowerShell.DTOs.BT;

    /// <summary>
    /// Represents email template.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_EmailTemplate")]
    [Description("Represents email template.")]
    public class SetBTEmailTemplate : BTBaseCmdLet
    {
        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true,
            HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true,
            HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public EmailTemplateDTO[] emailtemplate;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Version.", DontShow = false)]
        public Int32 Version;

        /// <summary>
        /// System user ID.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        /// <summary>
        /// Organization ID.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// Type of the template.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Type of the template.", DontShow = false)]
        public EmailTemplateType Type;

        /// <summary>
        /// The email address that will be used as &quot;from&quot; address for emails created from the template.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The email address that will be used as \"from\" address for emails created from the template.", DontShow = false)]
        public String FromEmailAddress;

        /// <summary>
        /// Template for email subject.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Template for email subject.", DontShow = false)]
        public String Subject;

        /// <summary>
        /// Template for email body.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "Template for email body.", DontShow = false)]
        public String Body;

        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(Mandatory = false,
            HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;


        /// <summary>
        /// Runs once per pipeline record. Only parameters the caller actually bound are copied onto
        /// each template, so unbound fields keep the values already on the piped object instead of
        /// being reset to defaults such as Guid.Empty or zero.
        /// </summary>
        protected override void InternalProcess()
        {
            // Fix against parameter binding which creates new DTO arrays that are initialized and not null
            this.emailtemplate = WelsaDex.LinqUtils.CloneObject(this.emailtemplate);

            // Update objects in name list
            List<EmailTemplate> updateEntities = new List<EmailTemplate>();
            // A single update request carries every template in the array. An empty array still
            // sends a request with no entities, and a null array throws here.
            foreach (EmailTemplateDTO dto in this.emailtemplate)
            {
                // Update specifically those fields requested
                if (this.MyInvocation.BoundParameters.ContainsKey("Id")) dto.Id = this.Id; 
                // A switch-less bool would be indistinguishable from false, so the BoundParameters
                // check is what lets -IsDeleted:$false be applied deliberately while omitting it
                // leaves the existing value.
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) dto.IsDeleted = this.IsDeleted; 
                // Without the bound check, an unset DateTime field would carry DateTime.MinValue,
                // so the timestamps are only overwritten when given explicitly.
                if (this.MyInvocation.BoundParameters.ContainsKey("Created")) dto.Created = this.Created; 
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) dto.Updated = this.Updated; 
                // Version is copied only when bound, so a piped template keeps the version it was
                // read with.
                if (this.MyInvocation.BoundParameters.ContainsKey("Version")) dto.Version = this.Version; 
                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId")) dto.SystemUserId = this.SystemUserId; 
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId")) dto.OrganizationId = this.OrganizationId; 
                // Type and AccessLevel are enums, whose unset value is their zero member. The
                // bound check keeps that default from replacing the template's real value.
                if (this.MyInvocation.BoundParameters.ContainsKey("Type")) dto.Type = this.Type; 
                // Passing -FromEmailAddress $null is a bound parameter, so it clears the field
                // rather than leaving it unchanged.
                if (this.MyInvocation.BoundParameters.ContainsKey("FromEmailAddress")) dto.FromEmailAddress = this.FromEmailAddress; 
                if (this.MyInvocation.BoundParameters.ContainsKey("Subject")) dto.Subject = this.Subject; 
                if (this.MyInvocation.BoundParameters.ContainsKey("Body")) dto.Body = this.Body; 
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) dto.AccessLevel = this.AccessLevel; 

                // Add the object to the list
                updateEntities.Add((EmailTemplate)dto.CreateInternalObject());
            }

            // Fire the web request.  This handles retry and exception handling
            UpdateRequest request = new UpdateRequest
            {
                Ticket = this.Ticket
                , Entities = updateEntities.ToArray()
            };
            // The response is cast without a type check. Any other response type raises
            // InvalidCastException here.
            UpdateResponse response = (UpdateResponse)ExecuteRequest(request);

            // Retrieve the result.
            List<EmailTemplateDTO> result = new List<EmailTemplateDTO>();
            // Results come from what the service returns, not from the input DTOs, so
            // server-assigned values such as Updated or Version show up in the output.
            foreach (Entity entity in response.Entities)
            {
                // Each returned entity must be an EmailTemplate, or the cast throws partway and
                // nothing is written for this record.
                result.Add(new EmailTemplateDTO((EmailTemplate)entity));
            }

            // Write the result object to the pipeline
            this.WriteObject(result.ToArray(), true);

        }
    }
}
