/*
 * Lists mailbox connectors for the Get-MW_MailboxConnector cmdlet. It turns the parameters a
 * caller actually supplied into a server-side query for MailboxConnector entities and streams the
 * matches to the pipeline. Each filter parameter becomes search filters through the inherited
 * RetrieveFiltersForParameter helper, with a filter kind (collection, range, single value or enum)
 * and a value type name chosen per property. Each SortBy_ switch becomes a SearchOrder, and more
 * than one order is rejected with an exception once every parameter has been read, before any
 * request goes out. The filters, the order and the paging values then go into one RetrieveRequest,
 * which is sent through ExecuteRequest repeatedly, with its offset advanced by PageSize, when
 * RetrieveAll is set.
 */
using System;
using System.Management.Automation;
using System.Collections.Generic;
using MigrationProxy.WebApi;
using System.ComponentModel;
using ObteNix;
using System.Linq;


namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Exposed to PowerShell as Get-MW_MailboxConnector. Every public field with a Parameter
    /// attribute is a cmdlet parameter, and none is mandatory. A bare call therefore applies no
    /// filter and no order, and returns one page of up to PageSize connectors starting at
    /// PageOffset. All behaviour lives in InternalProcess, which reads these fields once per call.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "MW_MailboxConnector")]
    [Description("Represents a mailbox connector.")]
    public class GetMWMailboxConnector : MWBaseCmdLet
    {
        /// <summary>
        /// Starting offset for the first request only. It is copied into request.Offset, and later
        /// pages add PageSize to that copy, not to this field. With PageOffset 50, PageSize 100 and
        /// RetrieveAll, the offsets sent are 50, 150, 250 and so on. No range check is made here,
        /// so whatever integer is bound is sent as given.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset = 0;

        /// <summary>
        /// Used three ways in InternalProcess: as request.Count, as the step added to the offset
        /// between pages, and as the threshold that ends paging when a page comes back shorter. A
        /// short page can mean the end of the data only because these three uses share one value;
        /// changing one of them without the others would skip or repeat entities. Defaults to 100.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
        public int PageSize = 100;
    
        /// <summary>
        /// Without this switch the loop in InternalProcess sends exactly one request, however many
        /// entities match. With it, pages are fetched until one comes back empty or shorter than
        /// PageSize.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;
    
        /// <summary>
        /// A plain bool rather than a switch, so it takes an explicit value such as
        /// -ShouldUnmaskProperties $true. It is passed unchanged to every ExecuteRequest call in
        /// the paging loop and has no effect on the filters or the order.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;
    
        /// <summary>
        /// Declared as object[] so callers can pass GUIDs, strings or objects taken straight from
        /// other cmdlets. InternalProcess strips any PSObject wrapper and sends the values as a
        /// Collection filter typed "Guid". Both aliases bind this same field, so the _IN form
        /// behaves no differently. No sort switch exists for Id.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_Id", "FilterBy_Guid_Id_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// Bound as strings and handed over unparsed as a Range filter typed "DateTime";
        /// RetrieveFiltersForParameter decides how the strings form the range. Unlike the
        /// collection filters, its alias has no _IN form. The values are not unwrapped from
        /// PSObject, because binding to string[] already yields plain strings.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_CreateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Create date.", DontShow = false)]
        public string[] CreateDate;
    
        /// <summary>
        /// Only presence matters, because InternalProcess tests whether the name is bound. Even
        /// -SortBy_CreateDate_Ascending:$false therefore adds an ascending CreateDate order.
        /// Combined with any other SortBy_ switch, it makes the call throw before a request is
        /// sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Ascending;

        /// <summary>
        /// Giving this together with the ascending switch yields two SearchOrder entries for
        /// CreateDate, which trips the single-order check and throws.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.", DontShow = false)]
        public SwitchParameter SortBy_CreateDate_Descending;

        /// <summary>
        /// Handled like CreateDate: the string values are sent as a Range filter typed "DateTime"
        /// on the UpdateDate property.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_UpdateDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Update date.", DontShow = false)]
        public string[] UpdateDate;
    
        /// <summary>
        /// Adds an ascending UpdateDate order when bound, and counts toward the one-order limit
        /// like every SortBy_ switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Ascending;

        /// <summary>
        /// Adds a descending UpdateDate order. Pairing it with the ascending switch throws, as with
        /// every ascending and descending pair.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.", DontShow = false)]
        public SwitchParameter SortBy_UpdateDate_Descending;

        /// <summary>
        /// Guid collection filter on UserId, unwrapped from PSObject first. There is no matching
        /// sort switch.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public object[] UserId;

        /// <summary>
        /// Guid collection filter on ParentConnectorId. Only the given IDs are sent; nothing here
        /// walks the connector hierarchy to add the children of a matched parent.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_ParentConnectorId", "FilterBy_Guid_ParentConnectorId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.", DontShow = false)]
        public object[] ParentConnectorId;

        /// <summary>
        /// Guid collection filter on PortalId, unwrapped from PSObject like the other object[]
        /// filters. It is not sortable.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_PortalId", "FilterBy_Guid_PortalId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Portal ID.", DontShow = false)]
        public object[] PortalId;

        /// <summary>
        /// Values are sent as a Collection filter typed "String" on PortalStage. The two switches
        /// below give it ascending and descending sorts.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_PortalStage", "FilterBy_String_PortalStage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Portal stage.", DontShow = false)]
        public object[] PortalStage;
    
        /// <summary>
        /// Ascending PortalStage order; subject to the single-order limit.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalStage.", DontShow = false)]
        public SwitchParameter SortBy_PortalStage_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PortalStage.", DontShow = false)]
        public SwitchParameter SortBy_PortalStage_Descending;

        /// <summary>
        /// String collection filter on the connector's Version property. The values are sent with
        /// the type name "String" and are not parsed as numbers here.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Version", "FilterBy_String_Version_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// String collection filter on Tags. All supplied values go into one array, and
        /// RetrieveFiltersForParameter decides how several values combine.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Tags", "FilterBy_String_Tags_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Tags.", DontShow = false)]
        public object[] Tags;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Tags.", DontShow = false)]
        public SwitchParameter SortBy_Tags_Descending;

        /// <summary>
        /// The values are sent as plain strings in a String collection filter. Nothing here
        /// compiles or checks them as regular expressions.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_FolderFilter", "FilterBy_String_FolderFilter_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.", DontShow = false)]
        public object[] FolderFilter;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.", DontShow = false)]
        public SwitchParameter SortBy_FolderFilter_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.", DontShow = false)]
        public SwitchParameter SortBy_FolderFilter_Descending;

        /// <summary>
        /// String values are sent as a DateTime Range filter on ItemEndDate, handled exactly like
        /// CreateDate.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_ItemEndDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Item end date.", DontShow = false)]
        public string[] ItemEndDate;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemEndDate_Descending;

        /// <summary>
        /// DateTime Range filter on ItemStartDate. When both dates are given, each becomes its own
        /// filter, and nothing here checks that the start falls before ItemEndDate.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_ItemStartDate" })]
        [Parameter(Mandatory = false, HelpMessage = "Item start date.", DontShow = false)]
        public string[] ItemStartDate;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.", DontShow = false)]
        public SwitchParameter SortBy_ItemStartDate_Descending;

        /// <summary>
        /// Int64 collection filter on MaximumDataTransferRate. Values pass through as bound, so
        /// turning strings such as "1000" into numbers is left to RetrieveFiltersForParameter.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_MaximumDataTransferRate", "FilterBy_Int64_MaximumDataTransferRate_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).", DontShow = false)]
        public object[] MaximumDataTransferRate;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRate.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransferRate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRate.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransferRate_Descending;

        /// <summary>
        /// Int64 collection filter on MaximumDataTransferRateDuration. No unit conversion happens
        /// in this cmdlet.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_MaximumDataTransferRateDuration", "FilterBy_Int64_MaximumDataTransferRateDuration_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).", DontShow = false)]
        public object[] MaximumDataTransferRateDuration;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRateDuration.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransferRateDuration_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRateDuration.", DontShow = false)]
        public SwitchParameter SortBy_MaximumDataTransferRateDuration_Descending;

        /// <summary>
        /// Int32 collection filter on MaximumItemFailures, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_MaximumItemFailures", "FilterBy_Int32_MaximumItemFailures_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max item failures.", DontShow = false)]
        public object[] MaximumItemFailures;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemFailures.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemFailures_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemFailures.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemFailures_Descending;

        /// <summary>
        /// Int32 collection filter on MaximumItemRetry, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_MaximumItemRetry", "FilterBy_Int32_MaximumItemRetry_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.", DontShow = false)]
        public object[] MaximumItemRetry;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemRetry.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemRetry_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemRetry.", DontShow = false)]
        public SwitchParameter SortBy_MaximumItemRetry_Descending;

        /// <summary>
        /// Int32 collection filter on ItemRetryTimeout. No unit conversion is done here.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_ItemRetryTimeout", "FilterBy_Int32_ItemRetryTimeout_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Item retry timeout.", DontShow = false)]
        public object[] ItemRetryTimeout;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemRetryTimeout.", DontShow = false)]
        public SwitchParameter SortBy_ItemRetryTimeout_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ItemRetryTimeout.", DontShow = false)]
        public SwitchParameter SortBy_ItemRetryTimeout_Descending;

        /// <summary>
        /// Int32 collection filter on MaximumSimultaneousMigrations, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_MaximumSimultaneousMigrations", "FilterBy_Int32_MaximumSimultaneousMigrations_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.", DontShow = false)]
        public object[] MaximumSimultaneousMigrations;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumSimultaneousMigrations.", DontShow = false)]
        public SwitchParameter SortBy_MaximumSimultaneousMigrations_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaximumSimultaneousMigrations.", DontShow = false)]
        public SwitchParameter SortBy_MaximumSimultaneousMigrations_Descending;

        /// <summary>
        /// String collection filter on Name. For example, -Name 'a','b' arrives as a two-element
        /// array, and both values are sent in one call.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Name", "FilterBy_String_Name_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] Name;
    
        /// <summary>
        /// Ascending Name order. Like every sort switch it cannot be combined with another one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Int32 collection filter on PurgePeriod.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_PurgePeriod", "FilterBy_Int32_PurgePeriod_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Purge period (in days).", DontShow = false)]
        public object[] PurgePeriod;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.", DontShow = false)]
        public SwitchParameter SortBy_PurgePeriod_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.", DontShow = false)]
        public SwitchParameter SortBy_PurgePeriod_Descending;

        /// <summary>
        /// Int32 collection filter on PurgeNotification.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int32_PurgeNotification", "FilterBy_Int32_PurgeNotification_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).", DontShow = false)]
        public object[] PurgeNotification;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotification.", DontShow = false)]
        public SwitchParameter SortBy_PurgeNotification_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotification.", DontShow = false)]
        public SwitchParameter SortBy_PurgeNotification_Descending;

        /// <summary>
        /// Bound as strings and sent as an Enum filter, whose type is named by the
        /// assembly-qualified MailboxConnectorTypes string in InternalProcess. Mapping the names to
        /// enum members is left to RetrieveFiltersForParameter. Its single alias has no value-type
        /// segment, and there is no sort switch.
        /// </summary>
        [Alias("FilterBy_ImportType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ImportType.", DontShow = false)]
        public string[] ImportType;

        /// <summary>
        /// Enum filter on ExportType. It uses the same MailboxConnectorTypes type string as
        /// ImportType, so both accept the same names.
        /// </summary>
        [Alias("FilterBy_ExportType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ExportType.", DontShow = false)]
        public string[] ExportType;

        /// <summary>
        /// Despite the Id suffix, this is an Enum filter typed by the HybridDelegateLockType name,
        /// not a Guid collection.
        /// </summary>
        [Alias("FilterBy_DelegateLockingOptionId")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by DelegateLockingOptionId.", DontShow = false)]
        public string[] DelegateLockingOptionId;

        /// <summary>
        /// Enum filter typed by the ProcessingRequirements name; not sortable.
        /// </summary>
        [Alias("FilterBy_ProcessingRequirement")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ProcessingRequirement.", DontShow = false)]
        public string[] ProcessingRequirement;

        /// <summary>
        /// Enum filter typed by the ZoneRequirements name; not sortable.
        /// </summary>
        [Alias("FilterBy_ZoneRequirement")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ZoneRequirement.", DontShow = false)]
        public string[] ZoneRequirement;

        /// <summary>
        /// Each value is sent whole in a String collection filter. The key=value text described in
        /// the help is not split or parsed here.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_AdvancedOptions", "FilterBy_String_AdvancedOptions_IN" })]
        [Parameter(Mandatory = false, HelpMessage = @"Advanced options.
            Set of key-value pairs set on the connector (usually by the support team) of the form a=""b c"" d=""e"" f=g.", DontShow = false)]
        public object[] AdvancedOptions;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.", DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.", DontShow = false)]
        public SwitchParameter SortBy_AdvancedOptions_Descending;

        /// <summary>
        /// A single string, not an array. InternalProcess wraps it in a one-element object[] and
        /// sends it as a Single filter typed "Boolean". Only one value can be given, for example
        /// -EndUserCredentialsFormSpecified true.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_EndUserCredentialsFormSpecified" })]
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public string EndUserCredentialsFormSpecified;

        /// <summary>
        /// String collection filter on EndUserCredentialsFormMessage, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EndUserCredentialsFormMessage", "FilterBy_String_EndUserCredentialsFormMessage_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.", DontShow = false)]
        public object[] EndUserCredentialsFormMessage;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EndUserCredentialsFormMessage.", DontShow = false)]
        public SwitchParameter SortBy_EndUserCredentialsFormMessage_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EndUserCredentialsFormMessage.", DontShow = false)]
        public SwitchParameter SortBy_EndUserCredentialsFormMessage_Descending;

        /// <summary>
        /// String collection filter on AdditionalRecipientsSuccessEmails. A value that holds
        /// several addresses is not split into separate addresses here.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_AdditionalRecipientsSuccessEmails", "FilterBy_String_AdditionalRecipientsSuccessEmails_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.", DontShow = false)]
        public object[] AdditionalRecipientsSuccessEmails;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsSuccessEmails.", DontShow = false)]
        public SwitchParameter SortBy_AdditionalRecipientsSuccessEmails_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsSuccessEmails.", DontShow = false)]
        public SwitchParameter SortBy_AdditionalRecipientsSuccessEmails_Descending;

        /// <summary>
        /// Single-value Boolean filter, wrapped into a one-element array like
        /// EndUserCredentialsFormSpecified.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_EmailSuccessSpecified" })]
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.", DontShow = false)]
        public string EmailSuccessSpecified;

        /// <summary>
        /// String collection filter on the EmailSuccessBody property.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailSuccessBody", "FilterBy_String_EmailSuccessBody_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.", DontShow = false)]
        public object[] EmailSuccessBody;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailSuccessBody_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailSuccessBody_Descending;

        /// <summary>
        /// String collection filter on the EmailSuccessSubject property.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailSuccessSubject", "FilterBy_String_EmailSuccessSubject_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.", DontShow = false)]
        public object[] EmailSuccessSubject;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailSuccessSubject_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailSuccessSubject_Descending;

        /// <summary>
        /// String collection filter on AdditionalRecipientsFailureEmails. Like the success list,
        /// its values are not split here.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_AdditionalRecipientsFailureEmails", "FilterBy_String_AdditionalRecipientsFailureEmails_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.", DontShow = false)]
        public object[] AdditionalRecipientsFailureEmails;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsFailureEmails.", DontShow = false)]
        public SwitchParameter SortBy_AdditionalRecipientsFailureEmails_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsFailureEmails.", DontShow = false)]
        public SwitchParameter SortBy_AdditionalRecipientsFailureEmails_Descending;

        /// <summary>
        /// Single-value Boolean filter on EmailFailureSpecified, sent as a one-element array.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_EmailFailureSpecified" })]
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public string EmailFailureSpecified;

        /// <summary>
        /// String collection filter on the EmailFailureBody property.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailFailureBody", "FilterBy_String_EmailFailureBody_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.", DontShow = false)]
        public object[] EmailFailureBody;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailFailureBody_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailFailureBody_Descending;

        /// <summary>
        /// String collection filter on the EmailFailureSubject property.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailFailureSubject", "FilterBy_String_EmailFailureSubject_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.", DontShow = false)]
        public object[] EmailFailureSubject;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailFailureSubject_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailFailureSubject_Descending;

        /// <summary>
        /// Single-value Boolean filter on the EmailRequestCredentialsSpecified property, sent as a
        /// one-element array.
        /// </summary>
        [Alias(new string[] { "FilterBy_Boolean_EmailRequestCredentialsSpecified" })]
        [Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.", DontShow = false)]
        public string EmailRequestCredentialsSpecified;

        /// <summary>
        /// String collection filter on EmailRequestCredentialsBody.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailRequestCredentialsBody", "FilterBy_String_EmailRequestCredentialsBody_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.", DontShow = false)]
        public object[] EmailRequestCredentialsBody;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailRequestCredentialsBody_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsBody.", DontShow = false)]
        public SwitchParameter SortBy_EmailRequestCredentialsBody_Descending;

        /// <summary>
        /// String collection filter on EmailRequestCredentialsSubject.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_EmailRequestCredentialsSubject", "FilterBy_String_EmailRequestCredentialsSubject_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.", DontShow = false)]
        public object[] EmailRequestCredentialsSubject;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailRequestCredentialsSubject_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsSubject.", DontShow = false)]
        public SwitchParameter SortBy_EmailRequestCredentialsSubject_Descending;

        /// <summary>
        /// Enum filter typed by the ProjectTypes name; not sortable.
        /// </summary>
        [Alias("FilterBy_ProjectType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ProjectType.", DontShow = false)]
        public string[] ProjectType;

        /// <summary>
        /// Int64 collection filter on MaxLicensesToConsume, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_MaxLicensesToConsume", "FilterBy_Int64_MaxLicensesToConsume_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.", DontShow = false)]
        public object[] MaxLicensesToConsume;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MaxLicensesToConsume.", DontShow = false)]
        public SwitchParameter SortBy_MaxLicensesToConsume_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MaxLicensesToConsume.", DontShow = false)]
        public SwitchParameter SortBy_MaxLicensesToConsume_Descending;

        /// <summary>
        /// String collection filter on Categories, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_String_Categories", "FilterBy_String_Categories_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Categories.", DontShow = false)]
        public object[] Categories;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by Categories.", DontShow = false)]
        public SwitchParameter SortBy_Categories_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Categories.", DontShow = false)]
        public SwitchParameter SortBy_Categories_Descending;

        /// <summary>
        /// Enum filter typed by the AuditLogType name, which is used for both the property and the
        /// enum type.
        /// </summary>
        [Alias("FilterBy_AuditLogType")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AuditLogType.", DontShow = false)]
        public string[] AuditLogType;

        /// <summary>
        /// DateTime Range filter on MspcSynchronizationDate, handled like CreateDate.
        /// </summary>
        [Alias(new string[] { "FilterBy_DateTime_MspcSynchronizationDate" })]
        [Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.", DontShow = false)]
        public string[] MspcSynchronizationDate;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.", DontShow = false)]
        public SwitchParameter SortBy_MspcSynchronizationDate_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.", DontShow = false)]
        public SwitchParameter SortBy_MspcSynchronizationDate_Descending;

        /// <summary>
        /// Guid collection filter on OrganizationId; not sortable.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public object[] OrganizationId;

        /// <summary>
        /// Int64 collection filter on ExportConfigurationChecksum, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_ExportConfigurationChecksum", "FilterBy_Int64_ExportConfigurationChecksum_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.", DontShow = false)]
        public object[] ExportConfigurationChecksum;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ExportConfigurationChecksum_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExportConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ExportConfigurationChecksum_Descending;

        /// <summary>
        /// Int64 collection filter on ImportConfigurationChecksum, with sort switches.
        /// </summary>
        [Alias(new string[] { "FilterBy_Int64_ImportConfigurationChecksum", "FilterBy_Int64_ImportConfigurationChecksum_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.", DontShow = false)]
        public object[] ImportConfigurationChecksum;
    
        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ImportConfigurationChecksum_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ImportConfigurationChecksum.", DontShow = false)]
        public SwitchParameter SortBy_ImportConfigurationChecksum_Descending;

        /// <summary>
        /// Guid collection filter on SelectedExportEndpointId; not sortable.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_SelectedExportEndpointId", "FilterBy_Guid_SelectedExportEndpointId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.", DontShow = false)]
        public object[] SelectedExportEndpointId;

        /// <summary>
        /// Guid collection filter on SelectedImportEndpointId; not sortable.
        /// </summary>
        [Alias(new string[] { "FilterBy_Guid_SelectedImportEndpointId", "FilterBy_Guid_SelectedImportEndpointId_IN" })]
        [Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.", DontShow = false)]
        public object[] SelectedImportEndpointId;

        /// <summary>
        /// Runs in two phases. First, each supplied parameter, checked in the order the fields are
        /// declared, adds its filters or a sort order to local lists. Nothing is sent during this
        /// phase, so a bad combination of sort switches throws before any server call. Then one
        /// RetrieveRequest carrying all the filters and the single order is sent page by page
        /// through ExecuteRequest, and each returned Entity is written to the pipeline as soon as
        /// its page arrives.
        /// </summary>
        protected override void InternalProcess()
        {
            // achieve any -FilterBy_* parameters and build a search filter; also validate any -SortBy_* parameters
            List<SearchFilter> searchFilters = new List<SearchFilter>();
            // Receives one entry per bound SortBy_ switch. The count check after all parameters
            // are read keeps it at zero or one entries.
            List<SearchOrder> searchOrders = new List<SearchOrder>();
    
            // BoundParameters holds only the parameters the caller supplied. It is keyed by the
            // parameter name even when an alias such as FilterBy_Guid_Id_IN was typed, so a
            // defaulted or omitted parameter never adds a filter. The same key test guards every
            // block below.
            if (base.MyInvocation.BoundParameters.ContainsKey("Id") == true)
            {
                // Values from variables or from other cmdlets' output can arrive wrapped in
                // PSObject. Taking BaseObject hands RetrieveFiltersForParameter the underlying
                // Guid or string, while unwrapped values pass through untouched. The field is
                // overwritten with the unwrapped array, so later reads of Id see plain values.
                Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The arguments are the filter kind, the parameter name, the value type name, the
                // property name and the values; the two names coincide here, as in every block.
                // AddRange appends whatever filters the call returns to the shared list.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "Id", "Guid", "Id", Id));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("CreateDate") == true)
            {
                // Date parameters use the Range kind and skip the PSObject step, because their
                // string[] type already makes PowerShell convert each bound value to a string.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "CreateDate", "DateTime", "CreateDate", CreateDate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending") == true)
            {
                // Only the presence of the switch is tested, not its value, so
                // -SortBy_CreateDate_Ascending:$false still adds this ascending order.
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending") == true)
            {
                // If the ascending switch was also given, this second CreateDate entry leaves two
                // orders in the list, and the check near the end throws.
                searchOrders.Add(new SearchOrder() { PropertyName = "CreateDate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("UpdateDate") == true)
            {
                // Same Range handling as CreateDate, on the UpdateDate property.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending") == true)
            {
                // Every sort block follows this shape: the property name plus a direction, with no
                // validation until the count check.
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "UpdateDate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("UserId") == true)
            {
                // Same unwrap-then-filter sequence as Id. The unwrap must come first, because the
                // filter call receives the reassigned field.
                UserId = UserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "UserId", "Guid", "UserId", UserId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ParentConnectorId") == true)
            {
                ParentConnectorId = ParentConnectorId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ParentConnectorId follows the Guid collection path.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "ParentConnectorId", "Guid", "ParentConnectorId", ParentConnectorId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("PortalId") == true)
            {
                PortalId = PortalId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "PortalId", "Guid", "PortalId", PortalId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("PortalStage") == true)
            {
                PortalStage = PortalStage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Collection filter with the value type name "String". String-valued parameters
                // such as PortalStage follow this pattern, while numeric ones pass "Int32" or
                // "Int64".
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "PortalStage", "String", "PortalStage", PortalStage));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalStage_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PortalStage", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalStage_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PortalStage", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("Version") == true)
            {
                Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Version values go through the String collection path unchanged after unwrapping.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "Version", "String", "Version", Version));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Version", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("Tags") == true)
            {
                Tags = Tags.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // All Tags values go into a single call, so they reach the helper together rather
                // than as separate filters.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "Tags", "String", "Tags", Tags));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Tags", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Tags", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("FolderFilter") == true)
            {
                FolderFilter = FolderFilter.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // FolderFilter values go through the same String collection path and are not
                // treated as patterns in this method.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "FolderFilter", "String", "FolderFilter", FolderFilter));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "FolderFilter", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "FolderFilter", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ItemEndDate") == true)
            {
                // Range filter for ItemEndDate, built from the bound strings without unwrapping.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "ItemEndDate", "DateTime", "ItemEndDate", ItemEndDate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemEndDate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemEndDate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ItemStartDate") == true)
            {
                // Range filter for ItemStartDate. It is added independently of ItemEndDate, with
                // no cross-check between the two.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "ItemStartDate", "DateTime", "ItemStartDate", ItemStartDate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemStartDate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemStartDate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRate") == true)
            {
                MaximumDataTransferRate = MaximumDataTransferRate.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Numeric collection filters pass "Int64" or "Int32" to match the width named in
                // the parameter's alias, here FilterBy_Int64_MaximumDataTransferRate.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaximumDataTransferRate", "Int64", "MaximumDataTransferRate", MaximumDataTransferRate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRate_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumDataTransferRate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumDataTransferRate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRateDuration") == true)
            {
                MaximumDataTransferRateDuration = MaximumDataTransferRateDuration.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 collection filter, matching the FilterBy_Int64_ alias on
                // MaximumDataTransferRateDuration.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaximumDataTransferRateDuration", "Int64", "MaximumDataTransferRateDuration", MaximumDataTransferRateDuration));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRateDuration_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumDataTransferRateDuration", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRateDuration_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumDataTransferRateDuration", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaximumItemFailures") == true)
            {
                MaximumItemFailures = MaximumItemFailures.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int32 counterpart of the numeric collection filter, matching the FilterBy_Int32_
                // alias.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaximumItemFailures", "Int32", "MaximumItemFailures", MaximumItemFailures));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemFailures_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumItemFailures", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemFailures_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumItemFailures", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaximumItemRetry") == true)
            {
                MaximumItemRetry = MaximumItemRetry.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaximumItemRetry", "Int32", "MaximumItemRetry", MaximumItemRetry));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemRetry_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumItemRetry", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemRetry_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumItemRetry", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ItemRetryTimeout") == true)
            {
                ItemRetryTimeout = ItemRetryTimeout.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // ItemRetryTimeout uses the Int32 collection path, like the other FilterBy_Int32_
                // parameters.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "ItemRetryTimeout", "Int32", "ItemRetryTimeout", ItemRetryTimeout));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemRetryTimeout_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemRetryTimeout", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemRetryTimeout_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ItemRetryTimeout", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaximumSimultaneousMigrations") == true)
            {
                MaximumSimultaneousMigrations = MaximumSimultaneousMigrations.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaximumSimultaneousMigrations", "Int32", "MaximumSimultaneousMigrations", MaximumSimultaneousMigrations));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumSimultaneousMigrations_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumSimultaneousMigrations", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumSimultaneousMigrations_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaximumSimultaneousMigrations", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("Name") == true)
            {
                Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Name follows the String collection path. For example, -Name 'a','b' reaches here
                // as a two-element array, and both values go into one call.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "Name", "String", "Name", Name));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Name", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Name", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("PurgePeriod") == true)
            {
                PurgePeriod = PurgePeriod.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // PurgePeriod uses the Int32 collection path.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "PurgePeriod", "Int32", "PurgePeriod", PurgePeriod));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PurgePeriod", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PurgePeriod", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("PurgeNotification") == true)
            {
                PurgeNotification = PurgeNotification.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // PurgeNotification uses the Int32 collection path.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "PurgeNotification", "Int32", "PurgeNotification", PurgeNotification));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotification_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PurgeNotification", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotification_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "PurgeNotification", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ImportType") == true)
            {
                // Enum filters pass an assembly-qualified type name instead of a simple type name.
                // Their string[] values are handed over without PSObject unwrapping, because
                // binding to string[] already produced strings.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ImportType", "MigrationProxy.WebApi.MailboxConnectorTypes, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ImportType", ImportType));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ExportType") == true)
            {
                // Reuses the MailboxConnectorTypes type string from the ImportType block, so both
                // filters resolve names against the same enum.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ExportType", "MigrationProxy.WebApi.MailboxConnectorTypes, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ExportType", ExportType));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("DelegateLockingOptionId") == true)
            {
                // An Enum filter even though the parameter name ends in Id; no Guid handling
                // applies.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "DelegateLockingOptionId", "MigrationProxy.WebApi.HybridDelegateLockType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DelegateLockingOptionId", DelegateLockingOptionId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ProcessingRequirement") == true)
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ProcessingRequirement", "MigrationProxy.WebApi.ProcessingRequirements, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ProcessingRequirement", ProcessingRequirement));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement") == true)
            {
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ZoneRequirement", "MigrationProxy.WebApi.ZoneRequirements, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ZoneRequirement", ZoneRequirement));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions") == true)
            {
                AdvancedOptions = AdvancedOptions.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // The whole key=value text of each value is one String element and is not split
                // into options here.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "AdvancedOptions", "String", "AdvancedOptions", AdvancedOptions));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdvancedOptions", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdvancedOptions", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormSpecified") == true)
            {
                // The single bound string is wrapped in a new one-element object[] so that Single
                // filters can use the same helper signature. For example,
                // -EndUserCredentialsFormSpecified true sends { "true" } with the type name
                // "Boolean".
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "EndUserCredentialsFormSpecified", "Boolean", "EndUserCredentialsFormSpecified", new object[] { EndUserCredentialsFormSpecified }));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormMessage") == true)
            {
                EndUserCredentialsFormMessage = EndUserCredentialsFormMessage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EndUserCredentialsFormMessage", "String", "EndUserCredentialsFormMessage", EndUserCredentialsFormMessage));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EndUserCredentialsFormMessage_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EndUserCredentialsFormMessage", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EndUserCredentialsFormMessage_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EndUserCredentialsFormMessage", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsSuccessEmails") == true)
            {
                AdditionalRecipientsSuccessEmails = AdditionalRecipientsSuccessEmails.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // String collection filter for the success recipients. Each bound value is one
                // element, whatever it contains.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "AdditionalRecipientsSuccessEmails", "String", "AdditionalRecipientsSuccessEmails", AdditionalRecipientsSuccessEmails));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsSuccessEmails_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdditionalRecipientsSuccessEmails", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsSuccessEmails_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdditionalRecipientsSuccessEmails", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSpecified") == true)
            {
                // Same one-element wrapping as EndUserCredentialsFormSpecified, on
                // EmailSuccessSpecified.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "EmailSuccessSpecified", "Boolean", "EmailSuccessSpecified", new object[] { EmailSuccessSpecified }));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailSuccessBody") == true)
            {
                EmailSuccessBody = EmailSuccessBody.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailSuccessBody", "String", "EmailSuccessBody", EmailSuccessBody));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessBody_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailSuccessBody", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessBody_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailSuccessBody", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSubject") == true)
            {
                EmailSuccessSubject = EmailSuccessSubject.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailSuccessSubject", "String", "EmailSuccessSubject", EmailSuccessSubject));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessSubject_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailSuccessSubject", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessSubject_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailSuccessSubject", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsFailureEmails") == true)
            {
                AdditionalRecipientsFailureEmails = AdditionalRecipientsFailureEmails.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "AdditionalRecipientsFailureEmails", "String", "AdditionalRecipientsFailureEmails", AdditionalRecipientsFailureEmails));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsFailureEmails_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdditionalRecipientsFailureEmails", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsFailureEmails_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "AdditionalRecipientsFailureEmails", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailFailureSpecified") == true)
            {
                // One-element Boolean wrapping again, on EmailFailureSpecified.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "EmailFailureSpecified", "Boolean", "EmailFailureSpecified", new object[] { EmailFailureSpecified }));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailFailureBody") == true)
            {
                EmailFailureBody = EmailFailureBody.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailFailureBody", "String", "EmailFailureBody", EmailFailureBody));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureBody_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailFailureBody", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureBody_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailFailureBody", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailFailureSubject") == true)
            {
                EmailFailureSubject = EmailFailureSubject.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailFailureSubject", "String", "EmailFailureSubject", EmailFailureSubject));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureSubject_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailFailureSubject", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureSubject_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailFailureSubject", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSpecified") == true)
            {
                // Last of the single-value Boolean filters, wrapped the same way.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Single, "EmailRequestCredentialsSpecified", "Boolean", "EmailRequestCredentialsSpecified", new object[] { EmailRequestCredentialsSpecified }));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsBody") == true)
            {
                EmailRequestCredentialsBody = EmailRequestCredentialsBody.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailRequestCredentialsBody", "String", "EmailRequestCredentialsBody", EmailRequestCredentialsBody));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsBody_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailRequestCredentialsBody", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsBody_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailRequestCredentialsBody", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSubject") == true)
            {
                EmailRequestCredentialsSubject = EmailRequestCredentialsSubject.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "EmailRequestCredentialsSubject", "String", "EmailRequestCredentialsSubject", EmailRequestCredentialsSubject));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsSubject_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailRequestCredentialsSubject", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsSubject_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "EmailRequestCredentialsSubject", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ProjectType") == true)
            {
                // Enum filter typed by the assembly-qualified ProjectTypes name.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ProjectType", "MigrationProxy.WebApi.ProjectTypes, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ProjectType", ProjectType));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MaxLicensesToConsume") == true)
            {
                MaxLicensesToConsume = MaxLicensesToConsume.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // MaxLicensesToConsume uses the Int64 collection path.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "MaxLicensesToConsume", "Int64", "MaxLicensesToConsume", MaxLicensesToConsume));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaxLicensesToConsume_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaxLicensesToConsume", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MaxLicensesToConsume_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MaxLicensesToConsume", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("Categories") == true)
            {
                Categories = Categories.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "Categories", "String", "Categories", Categories));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Categories", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "Categories", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("AuditLogType") == true)
            {
                // The AuditLogType enum type name is passed in assembly-qualified form, like the
                // other enum filters.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "AuditLogType", "MigrationProxy.WebApi.AuditLogType, MigrationProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AuditLogType", AuditLogType));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate") == true)
            {
                // Last of the Range filters, following the CreateDate pattern.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Range, "MspcSynchronizationDate", "DateTime", "MspcSynchronizationDate", MspcSynchronizationDate));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MspcSynchronizationDate", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "MspcSynchronizationDate", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("OrganizationId") == true)
            {
                OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // OrganizationId is unwrapped and sent as a Guid collection, with no sort switch
                // to pair with it.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ExportConfigurationChecksum") == true)
            {
                ExportConfigurationChecksum = ExportConfigurationChecksum.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 collection filter for the export checksum.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "ExportConfigurationChecksum", "Int64", "ExportConfigurationChecksum", ExportConfigurationChecksum));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportConfigurationChecksum_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ExportConfigurationChecksum", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportConfigurationChecksum_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ExportConfigurationChecksum", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("ImportConfigurationChecksum") == true)
            {
                ImportConfigurationChecksum = ImportConfigurationChecksum.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Int64 collection filter for the import checksum.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "ImportConfigurationChecksum", "Int64", "ImportConfigurationChecksum", ImportConfigurationChecksum));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportConfigurationChecksum_Ascending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ImportConfigurationChecksum", IsAscending = true }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportConfigurationChecksum_Descending") == true)
            {
                searchOrders.Add(new SearchOrder() { PropertyName = "ImportConfigurationChecksum", IsAscending = false }); 
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SelectedExportEndpointId") == true)
            {
                SelectedExportEndpointId = SelectedExportEndpointId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Guid collection filter for the selected export endpoint, unwrapped first like
                // every object[] parameter.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "SelectedExportEndpointId", "Guid", "SelectedExportEndpointId", SelectedExportEndpointId));
            }
    
            if (base.MyInvocation.BoundParameters.ContainsKey("SelectedImportEndpointId") == true)
            {
                SelectedImportEndpointId = SelectedImportEndpointId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
                // Last filter block, also a Guid collection. All filters are now in the list that
                // the condition below wraps.
                searchFilters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Collection, "SelectedImportEndpointId", "Guid", "SelectedImportEndpointId", SelectedImportEndpointId));
            }
    
            // Runs only after every parameter has been read, so it counts all bound SortBy_
            // switches at once. Zero orders is allowed and sends an empty SearchOrders array. For
            // example, -SortBy_Name_Ascending -SortBy_Tags_Descending leaves two entries and
            // throws, and so does -SortBy_Name_Ascending -SortBy_Name_Descending.
            if (searchOrders.Count() > 1)
            {
                // A plain Exception ends the call before any request is built, so nothing has been
                // written to the pipeline at this point.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }
    
            // Wraps all the collected filters in one condition, whichever filter kind produced
            // each of them.
            SearchCondition searchCondition = new SearchCondition();
            // Set to false so the filters are not joined as an OR condition. Every filter from
            // every bound parameter goes into this one condition.
            searchCondition.IsOrCondition = false;
            // When no filter parameter is bound, this is an empty array, which is what a bare call
            // produces.
            searchCondition.SearchFilters = searchFilters.ToArray();
    
            // retrieve all entities using paging and write them out
            RetrieveRequest request = new RetrieveRequest();
            request.Ticket = Ticket;
            // Type.Name gives the simple class name, MailboxConnector, without its namespace, so
            // renaming that class changes the entity name sent.
            request.EntityName = typeof(MigrationProxy.WebApi.MailboxConnector).Name;
            // Zero or one SearchOrder, as the check above ensures.
            request.SearchOrders = searchOrders.ToArray();
            request.SearchCondition = searchCondition;
            // The number of entities requested per call; PageSize is also the value that ends
            // paging when a page comes back shorter.
            request.Count = PageSize;
            // The same request object is reused for every page. Only Offset changes between
            // iterations, so the filters, the order and Count stay identical on each page.
            request.Offset = PageOffset;
            // Leaves only through the two breaks below or through an exception from
            // ExecuteRequest. If a later page fails, the entities already written stay in the
            // pipeline.
            while (true)
            {
                // The unmask flag is passed on every page. The result is taken with an as cast to
                // RetrieveResponse before its Entities are read.
                RetrieveResponse response = this.ExecuteRequest(request, ShouldUnmaskProperties) as RetrieveResponse;
    
                // An empty page ends the loop without writing anything. With RetrieveAll and
                // exactly 200 matches at PageSize 100, the pages at offsets 0 and 100 are full,
                // and this test stops the loop after the third request, at offset 200, returns
                // nothing.
                if (WelsaDex.Utils.HasData(response.Entities) == false)
                {
                    break;
                }
    
                // Entities are written one at a time as each page arrives rather than gathered
                // first, so downstream pipeline commands receive the first page before the next
                // request is sent.
                foreach (Entity entity in response.Entities)
                {
                    // Each Entity is written as returned, with no conversion or projection.
                    base.WriteObject(entity);
                }
    
                // only one iteration if not retrieveall or if fewer than the page size were returned
                if ((bool)RetrieveAll == false || this.PageSize > response.Entities.Count())
                {
                    // Trace with PageSize 100, PageOffset 0, RetrieveAll and 250 matches: offset 0
                    // returns 100, offset 100 returns 100 and offset 200 returns 50. Since 100 >
                    // 50, the loop stops after three requests. Without RetrieveAll it stops after
                    // the first page in every case.
                    break;
                }
    
                // next iteration
                request.Offset += this.PageSize;
            }
        }
    }
}
