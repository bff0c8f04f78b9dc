/*
 * Declares the enumerations shared by the web API types. The serializer writes an enum value as
 * its member name, not its number, so member names are the wire contract: renaming one breaks
 * exchange, while reordering leaves the XML text alone but shifts the numbers seen by code that
 * stores or casts them. Most enums here have a single member; the rest have several, and
 * UserOptions and UserRoles are bit flags whose values combine.
 */
namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridEventSeverity {
        /// <summary>
        /// With one member at 0, this enum can carry only that value through the serializer; an
        /// integer cast to it that matches no member has no name to write.
        /// </summary>
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridEventSource {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridEventStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridEventType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridLicenseStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridLogType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridMigrationStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridPostMigrationPreferences {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum HybridStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum Industries {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum IndustryFocus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum InvoiceType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum LicenseAction {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum LicenseCategory {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum LicenseSku {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum LicenseType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxAssetStatus {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxAssetType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxConnectorTypes {
        /// <summary>
        /// Members are numbered 0 to 12 by position, so MailboxConnectorTypeExchangeAutodiscover is
        /// the value of an unset field. ExchangeOnlineAutodiscover breaks the prefix pattern, but
        /// the name as written is what goes on the wire.
        /// </summary>
        MailboxConnectorTypeExchangeAutodiscover,
        ExchangeOnlineAutodiscover,
        MailboxConnectorTypeExchangeManual,
        MailboxConnectorTypeGmail,
        MailboxConnectorTypeNovellGroupWise,
        MailboxConnectorTypeZimbra,
        MailboxConnectorTypeIMAP,
        MailboxConnectorTypeLotusNotes,
        MailboxConnectorTypePST,
        MailboxConnectorTypeAzure,
        MailboxConnectorTypeAzureSecure,
        MailboxConnectorTypeGoogleDrive,
        MailboxConnectorTypeOneDrivePro,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxErrorType {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxFlags {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxItemTypes {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxQueueStatus {
        /// <summary>
        /// Pending is the only member and is 0, so every unset MailboxQueueStatus serializes as
        /// Pending.
        /// </summary>
        Pending,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MailboxQueueTypes {
        Migration,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MigrationCloudTypeCode {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum MigrationServerFlags {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum NotificationSeverity {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum PackingStrategy {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum PartnerCompetency {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum PartnerSizeRange {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum PaymentMethod {
        /// <summary>
        /// CreditCard is 0, so an Invoice whose PaymentMethod was never set is written as
        /// CreditCard, not as an empty value.
        /// </summary>
        CreditCard,
        Wire,
        Paypal,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum PreferredDistributor {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ProcessingRequirements {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ProjectTypes {
        Email,
        Migration,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum SubscriptionStatus {
        /// <summary>
        /// None is 0, Expired is 1 and Active is 2, so an unset status is written as None.
        /// </summary>
        None,
        Expired,
        Active,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum TaskType {
        Export,
        Import,
    }

    /// <summary>
    /// The serializer writes a combined flags value as the names of its set bits, separated by
    /// spaces: ViewPerfStats | AllowNetTerms is 6 and goes out as ViewPerfStats AllowNetTerms. None
    /// here is bit 1, so it combines like the others: None | ViewPerfStats is 3.
    /// </summary>
    [System.Flags]
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum UserOptions {
        None = 1,
        ViewPerfStats = 2,
        AllowNetTerms = 4,
    }

    /// <summary>
    /// Fifteen roles, each a distinct power of two from 1 to 16384, so any set of roles fits in one
    /// int: Administrator | Partner is 4 + 16 = 20, written as Administrator Partner. Everyone is
    /// its own bit and does not imply the others; test a role with (roles &amp;
    /// UserRoles.Administrator) != 0.
    /// </summary>
    [System.Flags]
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum UserRoles {
        None = 1,
        User = 2,
        Administrator = 4,
        Developer = 8,
        Partner = 16,
        PortalUser = 32,
        PortalManager = 64,
        ManagedPartner = 128,
        ServiceProvider = 256,
        ActivationUser = 512,
        RestrictedAdmin = 1024,
        PstEnterpriseUser = 2048,
        NetTermsApprover = 4096,
        MustMaskProperties = 8192,
        Everyone = 16384,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum UserStatus {
        None,
        Active,
        Inactive,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum WorkMailRegion {
        /// <summary>
        /// Unknown is 0, so an unset region is written as Unknown.
        /// </summary>
        Unknown,
        USWest,
        USEast,
        EUWest,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ZimbraEmailedContacts {
        None,
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public enum ZoneRequirements {
        /// <summary>
        /// Thirteen zones are numbered 0 to 12, with Any at 0. The type is listed in SearchFilter's
        /// XmlInclude set, so it can be sent as a filter value.
        /// </summary>
        Any,
        NorthAmerica,
        WesternEurope,
        AsiaPacific,
        Australia,
        Japan,
        SouthAmerica,
        Canada,
        NorthernEurope,
        China,
        France,
        SouthAfrica,
        UnitedStates,
    }
}
