/*
 * Converts a ConversationLineItem proxy entity to a settable DTO and back. The entity constructor
 * checks the entity, copies twelve properties and then calls AfterCreate. CreateInternalObject
 * builds a new ConversationLineItem from the same twelve properties and returns the result of
 * AfterCreateInternalObject. Every property must appear in both the constructor and
 * CreateInternalObject, or it is lost on a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class ConversationLineItemDTO : EntityDTO {
        /// <summary>
        /// Overrides the base Id and holds Guid.Empty until it is set.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        public Guid CustomerEndUserId { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// The user strings are copied unchanged both ways; no format is checked here.
        /// </summary>
        public string ExportUser { get; set; }

        public string ImportUserPrincipalName { get; set; }

        /// <summary>
        /// Null or empty filters pass through as they are.
        /// </summary>
        public string ChatThreadFilter { get; set; }

        public ConversationItemMigrationStatus Status { get; set; }

        /// <summary>
        /// The type is MailboxQueueTypes even though the owning item is a conversation item; it is
        /// copied like the other enums.
        /// </summary>
        public MailboxQueueTypes MigrationType { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public ConversationLineItemDTO() {}

        public ConversationLineItemDTO(ConversationLineItem conversationLineItem) {
            // Runs before any property of the item is read.
            Errors.AssertNotNull(conversationLineItem);

            this.Id = conversationLineItem.Id;
            this.IsDeleted = conversationLineItem.IsDeleted;
            this.ConnectorId = conversationLineItem.ConnectorId;
            this.CustomerEndUserId = conversationLineItem.CustomerEndUserId;
            this.CreateDate = conversationLineItem.CreateDate;
            this.UpdateDate = conversationLineItem.UpdateDate;
            this.ExportUser = conversationLineItem.ExportUser;
            this.ImportUserPrincipalName = conversationLineItem.ImportUserPrincipalName;
            this.ChatThreadFilter = conversationLineItem.ChatThreadFilter;
            this.Status = conversationLineItem.Status;
            this.MigrationType = conversationLineItem.MigrationType;
            this.AccessLevel = conversationLineItem.AccessLevel;
            // The hook sees a DTO that already has all twelve properties copied.
            AfterCreate(conversationLineItem);
        }

        public override object CreateInternalObject() {
            var conversationLineItem = new ConversationLineItem();
            conversationLineItem.Id = this.Id;
            conversationLineItem.IsDeleted = this.IsDeleted;
            conversationLineItem.ConnectorId = this.ConnectorId;
            conversationLineItem.CustomerEndUserId = this.CustomerEndUserId;
            conversationLineItem.CreateDate = this.CreateDate;
            conversationLineItem.UpdateDate = this.UpdateDate;
            conversationLineItem.ExportUser = this.ExportUser;
            conversationLineItem.ImportUserPrincipalName = this.ImportUserPrincipalName;
            conversationLineItem.ChatThreadFilter = this.ChatThreadFilter;
            conversationLineItem.Status = this.Status;
            conversationLineItem.MigrationType = this.MigrationType;
            conversationLineItem.AccessLevel = this.AccessLevel;

            // Returns whatever AfterCreateInternalObject gives back.
            return AfterCreateInternalObject(conversationLineItem);
        }
    }
}
