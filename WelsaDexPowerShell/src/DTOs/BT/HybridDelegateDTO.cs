/*
 * Holds a delegate record under a connector, keyed by ConnectorId with optional mailbox and
 * delegate group ids. It converts the record to and from the management service's HybridDelegate.
 * The constructor copies every property and then calls AfterCreate. CreateInternalObject writes
 * the same properties onto a new HybridDelegate and returns the result of
 * AfterCreateInternalObject.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class HybridDelegateDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public Guid ConnectorId { get; set; }

        /// <summary>
        /// Nullable, so a missing mailbox Exchange Guid is carried as null rather than Guid.Empty;
        /// the same holds for DelegateGroupId.
        /// </summary>
        public Guid? MailboxExchangeGuid { get; set; }

        /// <summary>
        /// A single string despite the plural name. This class neither splits nor checks it, and
        /// DelegateSMTPAddresses is handled the same way.
        /// </summary>
        public string DelegateExchangeGuids { get; set; }

        public Guid? DelegateGroupId { get; set; }

        public string PrimarySMTPAddress { get; set; }

        public string DelegateSMTPAddresses { get; set; }

        /// <summary>
        /// Uses CreateDate and UpdateDate, as the service type does, rather than Created and
        /// Updated.
        /// </summary>
        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Version { get; set; }

        public AccessLevel AccessLevel { get; set; }

        public HybridDelegateDTO() {}

        public HybridDelegateDTO(HybridDelegate hybridDelegate) {
            Errors.AssertNotNull(hybridDelegate);

            this.Id = hybridDelegate.Id;
            this.IsDeleted = hybridDelegate.IsDeleted;
            this.ConnectorId = hybridDelegate.ConnectorId;
            this.MailboxExchangeGuid = hybridDelegate.MailboxExchangeGuid;
            this.DelegateExchangeGuids = hybridDelegate.DelegateExchangeGuids;
            this.DelegateGroupId = hybridDelegate.DelegateGroupId;
            this.PrimarySMTPAddress = hybridDelegate.PrimarySMTPAddress;
            this.DelegateSMTPAddresses = hybridDelegate.DelegateSMTPAddresses;
            this.CreateDate = hybridDelegate.CreateDate;
            this.UpdateDate = hybridDelegate.UpdateDate;
            this.Version = hybridDelegate.Version;
            this.AccessLevel = hybridDelegate.AccessLevel;
            // Runs after every property, nullable ones included, has been copied.
            AfterCreate(hybridDelegate);
        }

        public override object CreateInternalObject() {
            var hybridDelegate = new HybridDelegate();
            hybridDelegate.Id = this.Id;
            hybridDelegate.IsDeleted = this.IsDeleted;
            hybridDelegate.ConnectorId = this.ConnectorId;
            hybridDelegate.MailboxExchangeGuid = this.MailboxExchangeGuid;
            hybridDelegate.DelegateExchangeGuids = this.DelegateExchangeGuids;
            hybridDelegate.DelegateGroupId = this.DelegateGroupId;
            hybridDelegate.PrimarySMTPAddress = this.PrimarySMTPAddress;
            hybridDelegate.DelegateSMTPAddresses = this.DelegateSMTPAddresses;
            hybridDelegate.CreateDate = this.CreateDate;
            hybridDelegate.UpdateDate = this.UpdateDate;
            hybridDelegate.Version = this.Version;
            hybridDelegate.AccessLevel = this.AccessLevel;

            return AfterCreateInternalObject(hybridDelegate);
        }
    }
}
