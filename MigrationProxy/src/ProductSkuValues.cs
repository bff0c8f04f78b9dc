/*
 * Defines fixed Guid identifiers as public static readonly fields, one per named entry, so code
 * compares against these fields rather than typing the literal again.
 */
using System;

namespace MigrationProxy
{
    public static class ProductSkuValues
    {
        /// <summary>
        /// A malformed literal would make the Guid constructor throw during class initialization,
        /// which surfaces as a TypeInitializationException on first access to any field.
        /// </summary>
        public static readonly Guid Archive = new Guid("EACAAF0B-5595-49BB-B59C-AC083613274F");
        public static readonly Guid Document = new Guid("1BF7A3BE-9A5D-4C04-9C7D-C6E82D6D201E");
        public static readonly Guid DocumentHipaa = new Guid("3D89CDF2-21C9-45F7-AFE1-20A204CEE9A3");
        public static readonly Guid Mailbox = new Guid("7C90398A-43D6-4CFD-B1A0-665D1B466FB1");
        public static readonly Guid MailboxHipaa = new Guid("EF331046-DBED-4B49-B017-60B6C0473EA4");
        public static readonly Guid PST = new Guid("B864813F-5135-450C-928C-3774B30F55B1");
        public static readonly Guid ArchiveHipaa = new Guid("5C2818B4-F92D-4FBC-AC14-AD86334B6C19");
        public static readonly Guid PublicFolder = new Guid("BAD8C27C-0CB9-430F-87A8-375A08537DAC");
        public static readonly Guid PublicFolderHipaa = new Guid("3E50865B-A739-4050-A8C4-DE565CCCB499");
        public static readonly Guid SharePoint = new Guid("4C593C90-6C55-4F0D-AED9-BFC3FE71E8BF");
        public static readonly Guid Activation = new Guid("0802F568-7562-45E6-AFAF-5BE86B840378");
    }
}
