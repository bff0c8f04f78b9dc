/*
 * Declares the connector configuration shapes that the XML serializer reads and writes. Each class
 * is a property bag with no logic, deriving from Configuration, HostConfiguration,
 * AzureConfiguration, BaseConfiguration or one of two mailbox connector settings bases. Each
 * public read/write property becomes one child element, the class name serves as the XML type
 * name, and the XmlType attribute repeated on every class places them all in one shared XML
 * namespace. Several classes repeat the same property list rather than share a base, so a change
 * made to one is not carried to its near copies.
 */
namespace MigrationProxy.WebApi {
    using System.Xml.Serialization;

    /// <summary>
    /// The attribute sets only the namespace, so the class name is also the XML type name the
    /// serializer writes and expects in xsi:type when an instance stands in for its base. Renaming
    /// the class changes that name, and old data no longer maps to it.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class AwsArchiveConfiguration : Configuration {
        /// <summary>
        /// A string left null is omitted from the XML, and an absent element reads back as null, so
        /// unset and null cannot be told apart after a round trip.
        /// </summary>
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string BucketName { get; set; }
        public string RootArchiveFolder { get; set; }
    }

    /// <summary>
    /// With no members of its own, an instance serializes exactly like its base except for the type
    /// name it is written under.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class AwsConfiguration : Configuration { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class EmlConfiguration : Configuration {
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string ContainerName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GenericConfiguration : Configuration {
        public string Url { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleMailboxConfiguration : HostConfiguration {
        public string AdministrativeUsername { get; set; }
        public string Domains { get; set; }
        /// <summary>
        /// Enum properties are written as a member name, and unlike strings they are always
        /// written, so a value that was never set still goes out as the name of the default it
        /// holds.
        /// </summary>
        public AllMailFolderHandling AllMailFolderHandling { get; set; }
        public ContactHandling ContactHandling { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class OXConfiguration : HostConfiguration {
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleSharedDriveConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
        /// <summary>
        /// Bool and int properties are always written, so false and 0 appear in the XML even when
        /// never set. A VersionsCountToMigrate left untouched is sent as 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        public bool MigrateSharedDriveMembership { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleSitesConfiguration : Configuration {
        public string Url { get; set; }
        public string AdminEmailAddress { get; set; }
        public string Domains { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleModernSitesConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SharePointConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// SharePointBetaConfiguration, SharePointOnlineConfiguration, MsTeamsDestinationConfiguration
    /// and MsTeamsDestinationTeamsImportApiConfiguration declare the same seven properties in the
    /// same order; only the type name tells their XML apart.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SharePointBetaConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SharePointSitesConfiguration : Configuration { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsPlannerConfiguration : Configuration { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsTeamsSourceConfiguration : Configuration {
        /// <summary>
        /// MsTeamsSourceConfiguration and MsTeamsSourceParallelConfiguration repeat the property
        /// list of SharePointConfiguration: username, password and Url.
        /// </summary>
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SharePointOnlineConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsTeamsDestinationConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsTeamsDestinationParallelConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
        /// <summary>
        /// DisplayTimezone is the only member this class adds over the seven-property list of
        /// MsTeamsDestinationConfiguration. It is a free string, so the type enforces no format.
        /// </summary>
        public string DisplayTimezone { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsTeamsDestinationTeamsImportApiConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
        public string AzureAccountKey { get; set; }
        public string AzureStorageAccountName { get; set; }
        public bool UseSharePointOnlineProvidedStorage { get; set; }
        public int VersionsCountToMigrate { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsTeamsSourceParallelConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
        public string Url { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleGroupsConfiguration : Configuration {
        /// <summary>
        /// GoogleGroupsConfiguration, GoogleVaultCloudConfiguration and
        /// GoogleModernSitesConfiguration carry the same three strings. GSuiteConfiguration adds
        /// the two handling enums, which GoogleMailboxConfiguration also carries on a different
        /// base.
        /// </summary>
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GroupWiseConfiguration : Configuration {
        public string Url { get; set; }
        public string TrustedAppKey { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GoogleVaultCloudConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class GSuiteConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string Credentials { get; set; }
        public string CredentialsFileName { get; set; }
        public AllMailFolderHandling AllMailFolderHandling { get; set; }
        public ContactHandling ContactHandling { get; set; }
    }

    /// <summary>
    /// This class, its three private chat siblings and OneDriveProConfiguration each hold only an
    /// administrative username and password.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsPrivateChatDestinationConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsPrivateChatSourceConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsPrivateChatDestinationGcchConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MsPrivateChatSourceGcchConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class NetworkConfiguration : Configuration { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class OneDriveProConfiguration : Configuration {
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    /// <summary>
    /// Adds nothing to AzureConfiguration; its XML is that base's members under this type name.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class PstInternalStorageConfiguration : AzureConfiguration { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SonianArchiveConfiguration : Configuration {
        public string CustomerId { get; set; }
        public string CustomerSaUuid { get; set; }
        public string CustomerPublicUrl { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class VSphereConfiguration : Configuration {
        public string ServerName { get; set; }
        public string ServerIPAddress { get; set; }
        /// <summary>
        /// Port is an int, so it is always written, and an unset port goes out as 0. ServerName and
        /// ServerIPAddress are separate strings, and either may be null and omitted.
        /// </summary>
        public int Port { get; set; }
        public bool UseHttps { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class ZimbraConfiguration : Configuration {
        public string Url { get; set; }
        public bool MigrateSuggestedContacts { get; set; }
        public string AdministrativeUsername { get; set; }
        public string AdministrativePassword { get; set; }
    }

    /// <summary>
    /// Derives from BaseConfiguration, unlike the classes above, and adds no members.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class SqlAuditLogConfiguration : BaseConfiguration { }

    /// <summary>
    /// The mailbox connector settings types add no members; each differs from its base only in the
    /// type name written for it.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsGSuite : MailboxConnectorSettings { }

    /// <summary>
    /// The China and Germany variants both extend MailboxConnectorSettingsExchangeOnline2 without
    /// change, so their XML differs from that base and from each other only in the xsi:type name.
    /// </summary>
    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsExchangeOnlineChina : MailboxConnectorSettingsExchangeOnline2 { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsExchangeOnlineGermany : MailboxConnectorSettingsExchangeOnline2 { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsOneDriveProOnline : MailboxConnectorSettings { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsGoogleVault : MailboxConnectorSettings { }

    [XmlType(Namespace="http://welsadex.com/migrationwiz/1")]
    public class MailboxConnectorSettingsAzureFileSystem : MailboxConnectorSettings { }
}
