/*
 * Mirrors a MailboxConnectorDetails from the management service as a PowerShell object and
 * rebuilds one from it. The constructor that takes the service object copies eleven properties and
 * then calls the base AfterCreate hook. CreateInternalObject copies the same eleven back onto a
 * new MailboxConnectorDetails and returns the result of AfterCreateInternalObject. Any property
 * added here must go into both methods, or it will not survive a round trip.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class MailboxConnectorDetailsDTO : EntityDTO {
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Nullable, so a source with no detected zone gives null here. CreateInternalObject writes
        /// that null back rather than a default ZoneRequirements value.
        /// </summary>
        public ZoneRequirements? AutomaticallyDetectedDestinationTenantZone { get; set; }

        public string TenantCountryCode { get; set; }

        public string ServerZoneRequirementsName { get; set; }

        public bool PageAutoRefresh { get; set; }

        /// <summary>
        /// Copied as a plain int in both directions with no range applied, so zero or a negative
        /// value passes through unchanged.
        /// </summary>
        public int PageAutoRefreshInterval { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Leaves Id as Guid.Empty, the dates at DateTime.MinValue, the numbers at zero, the
        /// strings and the zone at null, and the enum at its zero value. These defaults are what
        /// CreateInternalObject sends on for any property a caller never sets.
        /// </summary>
        public MailboxConnectorDetailsDTO() {}

        /// <summary>
        /// The null check runs before the first property read. AfterCreate is called only after all
        /// eleven assignments, so it works on a complete DTO.
        /// </summary>
        public MailboxConnectorDetailsDTO(MailboxConnectorDetails mailboxConnectorDetails) {
            Errors.AssertNotNull(mailboxConnectorDetails);

            this.Id = mailboxConnectorDetails.Id;
            this.IsDeleted = mailboxConnectorDetails.IsDeleted;
            this.CreateDate = mailboxConnectorDetails.CreateDate;
            this.UpdateDate = mailboxConnectorDetails.UpdateDate;
            this.Order = mailboxConnectorDetails.Order;
            this.AutomaticallyDetectedDestinationTenantZone = mailboxConnectorDetails.AutomaticallyDetectedDestinationTenantZone;
            this.TenantCountryCode = mailboxConnectorDetails.TenantCountryCode;
            this.ServerZoneRequirementsName = mailboxConnectorDetails.ServerZoneRequirementsName;
            this.PageAutoRefresh = mailboxConnectorDetails.PageAutoRefresh;
            this.PageAutoRefreshInterval = mailboxConnectorDetails.PageAutoRefreshInterval;
            this.AccessLevel = mailboxConnectorDetails.AccessLevel;
            AfterCreate(mailboxConnectorDetails);
        }

        public override object CreateInternalObject() {
            var mailboxConnectorDetails = new MailboxConnectorDetails();
            mailboxConnectorDetails.Id = this.Id;
            mailboxConnectorDetails.IsDeleted = this.IsDeleted;
            mailboxConnectorDetails.CreateDate = this.CreateDate;
            mailboxConnectorDetails.UpdateDate = this.UpdateDate;
            mailboxConnectorDetails.Order = this.Order;
            mailboxConnectorDetails.AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone;
            mailboxConnectorDetails.TenantCountryCode = this.TenantCountryCode;
            mailboxConnectorDetails.ServerZoneRequirementsName = this.ServerZoneRequirementsName;
            mailboxConnectorDetails.PageAutoRefresh = this.PageAutoRefresh;
            mailboxConnectorDetails.PageAutoRefreshInterval = this.PageAutoRefreshInterval;
            mailboxConnectorDetails.AccessLevel = this.AccessLevel;

            // The caller receives what AfterCreateInternalObject returns, not necessarily the
            // MailboxConnectorDetails built above.
            return AfterCreateInternalObject(mailboxConnectorDetails);
        }
    }
}
