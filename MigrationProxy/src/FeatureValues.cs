/*
 * Holds fixed Guid identifiers as public static readonly fields of a static class, so callers
 * refer to an entry by its field name instead of repeating the literal. The class has no methods
 * and no other state.
 */
using System;

namespace MigrationProxy
{
    public static class FeatureValues
    {
        /// <summary>
        /// Each value is parsed from its string once, when the class is first used. Readonly stops
        /// reassignment, and because Guid is a value type, a reader gets a copy that cannot change
        /// the field.
        /// </summary>
        public static readonly Guid MailboxMigration = new Guid("cb7d3b8c-8ef7-48f4-ad4c-40891bb05445");
        /// <summary>
        /// Guid parsing ignores letter case, so upper- and lower-case literals in this class
        /// produce values that compare equal with ==.
        /// </summary>
        public static readonly Guid EnterpriseArchiveProvisioning = new Guid("C396BC24-E878-11E4-80E5-00155DE5CC2C");
        public static readonly Guid EnterpriseArchiveDiscovery = new Guid("DDA78688-A088-4F39-B283-A5D45F9F654F");
        public static readonly Guid EnterpriseArchiveMigration = new Guid("639D6842-0BA8-4289-AB08-F04C6C5348D3");
        public static readonly Guid DocumentMigration = new Guid("5ada5850-f0e6-4b54-a668-75b52ae2e02a");
        public static readonly Guid PublicFolderMigration = new Guid("4c2f0d6f-999e-40cc-a066-0de2eb3c1e0c");
        public static readonly Guid ArchiveMigration = new Guid("742c2984-fdb4-4711-a476-afad172c57e9");
        public static readonly Guid SharepointMigration = new Guid("b5b36155-057e-4d95-8f8e-6b150091629b");
        public static readonly Guid DeploymentPro = new Guid("04565939-68c5-4f26-b019-4fcb07ff4bc2");
        public static readonly Guid UserActivation = new Guid("300fc20d-9f4d-4716-894f-21fd824c0917");
        public static readonly Guid UserActivationForCsp = new Guid("91124eae-b3fd-4753-9800-e5c3f8ad8f7f");
        /// <summary>
        /// Obsolete makes the compiler warn wherever this field is used, but the value is still
        /// defined and readable.
        /// </summary>
        [Obsolete] public static readonly Guid DataEncryption = new Guid("0a5ecbf8-7b5d-4fcc-9ba9-17935fc61ac1");
        public static readonly Guid SupportEscalation = new Guid("f76268fe-d73b-4494-80a3-4ffdd3141ebe");
        public static readonly Guid AdvisorSupport = new Guid("c31ef66b-1177-431f-9915-20dfbe8c4e63");
        public static readonly Guid ImapMigration = new Guid("c63f2142-4fae-4572-b0f1-7cbe88ac871d");
        public static readonly Guid MassStorageMigration = new Guid("0050fc83-5e58-493c-ab76-2a20b8536c51");
        public static readonly Guid Office365MailboxMigration = new Guid("70cefaf8-385f-47db-a50f-8739c839aad5");
        public static readonly Guid Discovery = new Guid("66f7ba00-5794-4655-8aa9-e11d9b20d250");
        public static readonly Guid Extraction = new Guid("ccd91711-33f0-46b3-8d1c-0367701b90c8");
    }
}
