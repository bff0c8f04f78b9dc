/*
 * Moves an email template, with its type, sender address, subject and body, between the management
 * service's EmailTemplate and a settable DTO. The constructor runs the not-null check on its
 * argument, copies each property and calls AfterCreate. CreateInternalObject creates a new
 * EmailTemplate, writes the same properties back and returns whatever AfterCreateInternalObject
 * returns.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class EmailTemplateDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        public Guid OrganizationId { get; set; }

        public EmailTemplateType Type { get; set; }

        /// <summary>
        /// Not validated as an address here; an empty or null value is copied as is.
        /// </summary>
        public string FromEmailAddress { get; set; }

        public string Subject { get; set; }

        /// <summary>
        /// Passed through unchanged in both directions; no encoding, trimming or template expansion
        /// happens in this class.
        /// </summary>
        public string Body { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// The parameterless form leaves Type at the enum's zero value and the text fields null.
        /// </summary>
        public EmailTemplateDTO() {}

        public EmailTemplateDTO(EmailTemplate emailTemplate) {
            Errors.AssertNotNull(emailTemplate);

            this.Id = emailTemplate.Id;
            this.IsDeleted = emailTemplate.IsDeleted;
            this.Created = emailTemplate.Created;
            this.Updated = emailTemplate.Updated;
            this.Version = emailTemplate.Version;
            this.SystemUserId = emailTemplate.SystemUserId;
            this.OrganizationId = emailTemplate.OrganizationId;
            this.Type = emailTemplate.Type;
            this.FromEmailAddress = emailTemplate.FromEmailAddress;
            this.Subject = emailTemplate.Subject;
            this.Body = emailTemplate.Body;
            this.AccessLevel = emailTemplate.AccessLevel;
            AfterCreate(emailTemplate);
        }

        public override object CreateInternalObject() {
            var emailTemplate = new EmailTemplate();
            emailTemplate.Id = this.Id;
            emailTemplate.IsDeleted = this.IsDeleted;
            emailTemplate.Created = this.Created;
            emailTemplate.Updated = this.Updated;
            emailTemplate.Version = this.Version;
            emailTemplate.SystemUserId = this.SystemUserId;
            emailTemplate.OrganizationId = this.OrganizationId;
            emailTemplate.Type = this.Type;
            emailTemplate.FromEmailAddress = this.FromEmailAddress;
            emailTemplate.Subject = this.Subject;
            emailTemplate.Body = this.Body;
            emailTemplate.AccessLevel = this.AccessLevel;

            // The returned object comes from AfterCreateInternalObject, which is not necessarily
            // the local emailTemplate.
            return AfterCreateInternalObject(emailTemplate);
        }
    }
}
