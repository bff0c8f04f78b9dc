/*
 * Implements the Get-BT_MailboxConnector cmdlet, which turns whichever optional parameters the
 * caller bound into a single query for mailbox connector entities and hands it to the base class
 * for retrieval. InternalProcess reads the parameters in a fixed order. Each bound filter
 * parameter is first unwrapped from any PSObject wrappers where needed, then turned into Filter
 * objects by RetrieveFiltersForParameter. Each bound SortBy_ switch becomes one Order, and at most
 * one is allowed. The filters, paging values, joins and order go into one RetrieveRequest, and
 * BTBaseCmdLet.RetrieveEntities runs it and wraps each MailboxConnector result in a
 * MailboxConnectorDTO.
 */
using ManagementService = ManagementProxy.ManagementService;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;
using System;
using System.Collections.Generic;
using System.Linq;
using ObteNix;
namespace WelsaDex.Powershell.Cmdlets {
/// <summary>
/// PowerShell builds the command name from the verb and noun given here, so changing either string
/// renames the command that callers type. The noun must also stay unique among the module's
/// cmdlets.
/// </summary>
[System.Management.Automation.Cmdlet("Get", "BT_MailboxConnector")]
    [System.ComponentModel.Description("Represents a mailbox connector in MigrationWiz.")]    
    public class GetBTMailboxConnector : BTBaseCmdLet
    {
        /// <summary>
        /// Used twice: it becomes the Count of the RetrieveRequest and is handed separately to
        /// RetrieveEntities. It therefore sets the size of the first request and is also what
        /// RetrieveEntities receives as the page size. It defaults to 100 when the caller omits it.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false,
            HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public int PageSize = 100;
        /// <summary>
        /// Copied unchanged into the request's Offset, so the default sends Offset 0. For example,
        /// -PageOffset 200 -PageSize 100 sends Offset 200 with Count 100.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false,
            HelpMessage = "Page offset value.")]
        public int PageOffset = 0;
        /// <summary>
        /// This class never reads the switch itself; it only passes it to RetrieveEntities. How it
        /// affects the number of requests made is decided there.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false,
            HelpMessage = "Retrieve all results.")]
        public System.Management.Automation.SwitchParameter RetrieveAll;
        /// <summary>
        /// Forwarded as the last argument of RetrieveEntities. It plays no part in building the
        /// filters, orders or joins.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false,
            HelpMessage = "Whether passwords are unmasked.")]
        public bool ShouldUnmaskProperties = false;
        /// <summary>
        /// Typed object[] rather than Guid[], so PowerShell binds whatever values the caller
        /// passes; InternalProcess unwraps them before use. BoundParameters records the parameter
        /// under the name Id whichever alias the caller used, and that name is the key
        /// InternalProcess checks.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "ID.")]
        [System.Management.Automation.Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        public object[] Id;
        /// <summary>
        /// A single string, not a bool or switch. InternalProcess wraps it in a one-element array
        /// under the Boolean value type and leaves turning the text into a truth value to
        /// RetrieveFiltersForParameter.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        [System.Management.Automation.Alias("FilterBy_Boolean_IsDeleted")]
        public string IsDeleted;
        /// <summary>
        /// An array of strings forwarded under the DateTime value type. Unlike the object[]
        /// filters, these values skip the PSObject unwrapping step, because binding to string[]
        /// already yields plain strings.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Create date.")]
        [System.Management.Automation.Alias("FilterBy_DateTime_CreateDate")]
        public string[] CreateDate;
        /// <summary>
        /// Only whether this switch was bound is checked, never its value. Binding it adds an
        /// ascending Order on CreateDate. Binding it together with any other SortBy_ switch,
        /// including SortBy_CreateDate_Descending, makes InternalProcess throw.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_CreateDate_Ascending;
        /// <summary>
        /// Each SortBy_ pair in this class follows one pattern: the middle part of the name is
        /// copied into the Order's PropertyName, and the Ascending or Descending suffix decides
        /// IsAscending.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by CreateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_CreateDate_Descending;
        /// <summary>
        /// Handled exactly like CreateDate: the DateTime value type, string values forwarded
        /// without unwrapping, and the UpdateDate property.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Update date.")]
        [System.Management.Automation.Alias("FilterBy_DateTime_UpdateDate")]
        public string[] UpdateDate;
        /// <summary>
        /// Ascending order on UpdateDate. Through the single-order check it excludes every other
        /// SortBy_ switch.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_UpdateDate_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by UpdateDate.")]
        public System.Management.Automation.SwitchParameter SortBy_UpdateDate_Descending;
        /// <summary>
        /// A Guid-typed filter whose values go through the same PSObject unwrapping as Id. Both
        /// aliases, with and without the _IN suffix, bind this same array, so the suffix changes
        /// nothing in this class.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "User ID.")]
        [System.Management.Automation.Alias("FilterBy_Guid_UserId", "FilterBy_Guid_UserId_IN")]
        public object[] UserId;
        /// <summary>
        /// Passing several IDs sends them all in one call to RetrieveFiltersForParameter, and that
        /// method decides how many Filter objects result.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Parent connector. Used to create a hierarchy of connectors.")]
        [System.Management.Automation.Alias("FilterBy_Guid_ParentConnectorId", "FilterBy_Guid_ParentConnectorId_IN")]
        public object[] ParentConnectorId;
        /// <summary>
        /// A Guid filter with no matching SortBy_ switches, so results cannot be ordered by this
        /// property through this cmdlet.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Portal ID.")]
        [System.Management.Automation.Alias("FilterBy_Guid_PortalId", "FilterBy_Guid_PortalId_IN")]
        public object[] PortalId;
        /// <summary>
        /// The first of the String-typed filters. Its values are unwrapped like the Guid ones but
        /// are passed with the type name String.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Portal stage.")]
        [System.Management.Automation.Alias("FilterBy_String_PortalStage", "FilterBy_String_PortalStage_IN")]
        public object[] PortalStage;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PortalStage.")]
        public System.Management.Automation.SwitchParameter SortBy_PortalStage_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PortalStage.")]
        public System.Management.Automation.SwitchParameter SortBy_PortalStage_Descending;
        /// <summary>
        /// Inside this class the simple name Version refers to this field, which is how
        /// InternalProcess's Version.Select reaches the bound values.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Version.")]
        [System.Management.Automation.Alias("FilterBy_String_Version", "FilterBy_String_Version_IN")]
        public object[] Version;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public System.Management.Automation.SwitchParameter SortBy_Version_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Version.")]
        public System.Management.Automation.SwitchParameter SortBy_Version_Descending;
        /// <summary>
        /// Values are passed as given after unwrapping. Any matching rule, such as exact or partial
        /// comparison, is decided outside this class.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Tags.")]
        [System.Management.Automation.Alias("FilterBy_String_Tags", "FilterBy_String_Tags_IN")]
        public object[] Tags;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Tags.")]
        public System.Management.Automation.SwitchParameter SortBy_Tags_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Tags.")]
        public System.Management.Automation.SwitchParameter SortBy_Tags_Descending;
        /// <summary>
        /// This class does not treat the values as regular expressions; they are passed with the
        /// String type name like any other string filter.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Folder filter regular expression.")]
        [System.Management.Automation.Alias("FilterBy_String_FolderFilter", "FilterBy_String_FolderFilter_IN")]
        public object[] FolderFilter;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.")]
        public System.Management.Automation.SwitchParameter SortBy_FolderFilter_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by FolderFilter.")]
        public System.Management.Automation.SwitchParameter SortBy_FolderFilter_Descending;
        /// <summary>
        /// A DateTime filter whose string[] values go straight to RetrieveFiltersForParameter. It
        /// comes with its own sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Item end date.")]
        [System.Management.Automation.Alias("FilterBy_DateTime_ItemEndDate")]
        public string[] ItemEndDate;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemEndDate_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemEndDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemEndDate_Descending;
        /// <summary>
        /// Handled like ItemEndDate: DateTime value type, no unwrapping, and a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Item start date.")]
        [System.Management.Automation.Alias("FilterBy_DateTime_ItemStartDate")]
        public string[] ItemStartDate;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemStartDate_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemStartDate.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemStartDate_Descending;
        /// <summary>
        /// The first of the Int64-typed filters. After unwrapping, the values keep whatever .NET
        /// type the caller supplied, and only the type name Int64 is sent along with them.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Max data transfer rate (bytes per unit of time).")]
        [System.Management.Automation.Alias("FilterBy_Int64_MaximumDataTransferRate", "FilterBy_Int64_MaximumDataTransferRate_IN")]
        public object[] MaximumDataTransferRate;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRate.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumDataTransferRate_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRate.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumDataTransferRate_Descending;
        /// <summary>
        /// Also sent with the Int64 type name, like MaximumDataTransferRate.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Max data transfer period (unit of time in milliseconds).")]
        [System.Management.Automation.Alias("FilterBy_Int64_MaximumDataTransferRateDuration", "FilterBy_Int64_MaximumDataTransferRateDuration_IN")]
        public object[] MaximumDataTransferRateDuration;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRateDuration.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumDataTransferRateDuration_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumDataTransferRateDuration.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumDataTransferRateDuration_Descending;
        /// <summary>
        /// The first of the Int32-typed filters. The numeric type name sent for it differs from the
        /// transfer-rate filters above, which use Int64.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Max item failures.")]
        [System.Management.Automation.Alias("FilterBy_Int32_MaximumItemFailures", "FilterBy_Int32_MaximumItemFailures_IN")]
        public object[] MaximumItemFailures;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemFailures.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumItemFailures_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemFailures.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumItemFailures_Descending;
        /// <summary>
        /// Another Int32-typed filter with its own sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Maximum number of retries per erroneous item.")]
        [System.Management.Automation.Alias("FilterBy_Int32_MaximumItemRetry", "FilterBy_Int32_MaximumItemRetry_IN")]
        public object[] MaximumItemRetry;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemRetry.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumItemRetry_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumItemRetry.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumItemRetry_Descending;
        /// <summary>
        /// Another Int32-typed filter, unwrapped and sorted like the others.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Item retry timeout.")]
        [System.Management.Automation.Alias("FilterBy_Int32_ItemRetryTimeout", "FilterBy_Int32_ItemRetryTimeout_IN")]
        public object[] ItemRetryTimeout;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemRetryTimeout.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemRetryTimeout_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ItemRetryTimeout.")]
        public System.Management.Automation.SwitchParameter SortBy_ItemRetryTimeout_Descending;
        /// <summary>
        /// An Int32-typed filter like MaximumItemFailures.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Max simultaneous migrations.")]
        [System.Management.Automation.Alias("FilterBy_Int32_MaximumSimultaneousMigrations", "FilterBy_Int32_MaximumSimultaneousMigrations_IN")]
        public object[] MaximumSimultaneousMigrations;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumSimultaneousMigrations.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumSimultaneousMigrations_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaximumSimultaneousMigrations.")]
        public System.Management.Automation.SwitchParameter SortBy_MaximumSimultaneousMigrations_Descending;
        /// <summary>
        /// Inside the class, Name refers to this object[] parameter field. It is a String filter
        /// with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Name.")]
        [System.Management.Automation.Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        public object[] Name;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public System.Management.Automation.SwitchParameter SortBy_Name_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Name.")]
        public System.Management.Automation.SwitchParameter SortBy_Name_Descending;
        /// <summary>
        /// Int32-typed filter.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Purge period (in days).")]
        [System.Management.Automation.Alias("FilterBy_Int32_PurgePeriod", "FilterBy_Int32_PurgePeriod_IN")]
        public object[] PurgePeriod;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.")]
        public System.Management.Automation.SwitchParameter SortBy_PurgePeriod_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PurgePeriod.")]
        public System.Management.Automation.SwitchParameter SortBy_PurgePeriod_Descending;
        /// <summary>
        /// Int32-typed filter with its own sort pair, handled like PurgePeriod.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Purge notification (in days).")]
        [System.Management.Automation.Alias("FilterBy_Int32_PurgeNotification", "FilterBy_Int32_PurgeNotification_IN")]
        public object[] PurgeNotification;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotification.")]
        public System.Management.Automation.SwitchParameter SortBy_PurgeNotification_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by PurgeNotification.")]
        public System.Management.Automation.SwitchParameter SortBy_PurgeNotification_Descending;
        /// <summary>
        /// A filter on an enumeration. InternalProcess passes the Custom value type and the
        /// assembly-qualified name of MailboxConnectorTypes as the type string, and the strings are
        /// not unwrapped first.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ImportType.")]
        [System.Management.Automation.Alias("FilterBy_ImportType")]
        public string[] ImportType;
        /// <summary>
        /// Uses the same enum type as ImportType but applies to the ExportType property. Neither of
        /// them has a SortBy_ switch.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ExportType.")]
        [System.Management.Automation.Alias("FilterBy_ExportType")]
        public string[] ExportType;
        /// <summary>
        /// A String filter with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Culture. Comes from the import settings.")]
        [System.Management.Automation.Alias("FilterBy_String_Culture", "FilterBy_String_Culture_IN")]
        public object[] Culture;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Culture.")]
        public System.Management.Automation.SwitchParameter SortBy_Culture_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Culture.")]
        public System.Management.Automation.SwitchParameter SortBy_Culture_Descending;
        /// <summary>
        /// A Custom enum filter whose type string names ProcessingRequirements.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ProcessingRequirement.")]
        [System.Management.Automation.Alias("FilterBy_ProcessingRequirement")]
        public string[] ProcessingRequirement;
        /// <summary>
        /// A Custom enum filter whose type string names ZoneRequirements. It has no sort switches.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ZoneRequirement.")]
        [System.Management.Automation.Alias("FilterBy_ZoneRequirement")]
        public string[] ZoneRequirement;
        /// <summary>
        /// The values are passed as whole strings with the String type name. This class does not
        /// split them into key-value pairs.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Advanced options.\n            Set of key-value pairs set on the connector (usually by the support team) of the form a=\"b c\" d=\"e\" f=g.")]
        [System.Management.Automation.Alias("FilterBy_String_AdvancedOptions", "FilterBy_String_AdvancedOptions_IN")]
        public object[] AdvancedOptions;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.")]
        public System.Management.Automation.SwitchParameter SortBy_AdvancedOptions_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdvancedOptions.")]
        public System.Management.Automation.SwitchParameter SortBy_AdvancedOptions_Descending;
        /// <summary>
        /// A string carrying a Boolean filter, handled like IsDeleted: it is wrapped in a
        /// one-element array.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Flag specifying if a custom end-user message is specified on the form used by end-users to provide their credentials to the system.")]
        [System.Management.Automation.Alias("FilterBy_Boolean_EndUserCredentialsFormSpecified")]
        public string EndUserCredentialsFormSpecified;
        /// <summary>
        /// A String filter; the message text is passed as given after unwrapping.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom end-user message displayed on the form used by end-users to provide their credentials to the system.")]
        [System.Management.Automation.Alias("FilterBy_String_EndUserCredentialsFormMessage", "FilterBy_String_EndUserCredentialsFormMessage_IN")]
        public object[] EndUserCredentialsFormMessage;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EndUserCredentialsFormMessage.")]
        public System.Management.Automation.SwitchParameter SortBy_EndUserCredentialsFormMessage_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EndUserCredentialsFormMessage.")]
        public System.Management.Automation.SwitchParameter SortBy_EndUserCredentialsFormMessage_Descending;
        /// <summary>
        /// Several addresses bound as an array are passed together to RetrieveFiltersForParameter
        /// rather than being joined into one string.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration success.")]
        [System.Management.Automation.Alias("FilterBy_String_AdditionalRecipientsSuccessEmails", "FilterBy_String_AdditionalRecipientsSuccessEmails_IN")]
        public object[] AdditionalRecipientsSuccessEmails;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsSuccessEmails.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalRecipientsSuccessEmails_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsSuccessEmails.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalRecipientsSuccessEmails_Descending;
        /// <summary>
        /// A Boolean filter held as a single string and wrapped in a one-element array, like the
        /// other Specified flags.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Flag specifying if success email is specified.")]
        [System.Management.Automation.Alias("FilterBy_Boolean_EmailSuccessSpecified")]
        public string EmailSuccessSpecified;
        /// <summary>
        /// A String filter on EmailSuccessBody with its own sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom subject for migration success email.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailSuccessBody", "FilterBy_String_EmailSuccessBody_IN")]
        public object[] EmailSuccessBody;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailSuccessBody_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailSuccessBody_Descending;
        /// <summary>
        /// A String filter on EmailSuccessSubject. The field name, not the help text, decides which
        /// property the filter and sort use.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom email for migration success.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailSuccessSubject", "FilterBy_String_EmailSuccessSubject_IN")]
        public object[] EmailSuccessSubject;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailSuccessSubject_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailSuccessSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailSuccessSubject_Descending;
        /// <summary>
        /// Handled like AdditionalRecipientsSuccessEmails, on the failure property.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Email(s) to notify of migration failure.")]
        [System.Management.Automation.Alias("FilterBy_String_AdditionalRecipientsFailureEmails", "FilterBy_String_AdditionalRecipientsFailureEmails_IN")]
        public object[] AdditionalRecipientsFailureEmails;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsFailureEmails.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalRecipientsFailureEmails_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by AdditionalRecipientsFailureEmails.")]
        public System.Management.Automation.SwitchParameter SortBy_AdditionalRecipientsFailureEmails_Descending;
        /// <summary>
        /// A Boolean filter as a single string, wrapped in a one-element array.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.")]
        [System.Management.Automation.Alias("FilterBy_Boolean_EmailFailureSpecified")]
        public string EmailFailureSpecified;
        /// <summary>
        /// A String filter on EmailFailureBody.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom subject for migration failure email.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailFailureBody", "FilterBy_String_EmailFailureBody_IN")]
        public object[] EmailFailureBody;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailFailureBody_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailFailureBody_Descending;
        /// <summary>
        /// A String filter on EmailFailureSubject with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom email for migration failure.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailFailureSubject", "FilterBy_String_EmailFailureSubject_IN")]
        public object[] EmailFailureSubject;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailFailureSubject_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailFailureSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailFailureSubject_Descending;
        /// <summary>
        /// Bound to EmailRequestCredentialsSpecified whatever its help text says; the filter uses
        /// the Boolean value type.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Flag specifying if failure email is specified.")]
        [System.Management.Automation.Alias("FilterBy_Boolean_EmailRequestCredentialsSpecified")]
        public string EmailRequestCredentialsSpecified;
        /// <summary>
        /// A String filter on EmailRequestCredentialsBody.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom subject for request credentials email.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailRequestCredentialsBody", "FilterBy_String_EmailRequestCredentialsBody_IN")]
        public object[] EmailRequestCredentialsBody;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailRequestCredentialsBody_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsBody.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailRequestCredentialsBody_Descending;
        /// <summary>
        /// A String filter on EmailRequestCredentialsSubject.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Custom email for request credentials.")]
        [System.Management.Automation.Alias("FilterBy_String_EmailRequestCredentialsSubject", "FilterBy_String_EmailRequestCredentialsSubject_IN")]
        public object[] EmailRequestCredentialsSubject;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailRequestCredentialsSubject_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by EmailRequestCredentialsSubject.")]
        public System.Management.Automation.SwitchParameter SortBy_EmailRequestCredentialsSubject_Descending;
        /// <summary>
        /// A Custom enum filter whose type string names ProjectTypes. It has no sort switches.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by ProjectType.")]
        [System.Management.Automation.Alias("FilterBy_ProjectType")]
        public string[] ProjectType;
        /// <summary>
        /// An Int64-typed filter with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Maximum number of licenses to consume per mailbox migration.")]
        [System.Management.Automation.Alias("FilterBy_Int64_MaxLicensesToConsume", "FilterBy_Int64_MaxLicensesToConsume_IN")]
        public object[] MaxLicensesToConsume;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaxLicensesToConsume.")]
        public System.Management.Automation.SwitchParameter SortBy_MaxLicensesToConsume_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MaxLicensesToConsume.")]
        public System.Management.Automation.SwitchParameter SortBy_MaxLicensesToConsume_Descending;
        /// <summary>
        /// A String filter with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Categories.")]
        [System.Management.Automation.Alias("FilterBy_String_Categories", "FilterBy_String_Categories_IN")]
        public object[] Categories;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Categories.")]
        public System.Management.Automation.SwitchParameter SortBy_Categories_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by Categories.")]
        public System.Management.Automation.SwitchParameter SortBy_Categories_Descending;
        /// <summary>
        /// A Custom enum filter; the type string names an enum also called AuditLogType.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by AuditLogType.")]
        [System.Management.Automation.Alias("FilterBy_AuditLogType")]
        public string[] AuditLogType;
        /// <summary>
        /// A DateTime filter forwarded without unwrapping, with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "The mailbox connector synchronization date for Mspc.")]
        [System.Management.Automation.Alias("FilterBy_DateTime_MspcSynchronizationDate")]
        public string[] MspcSynchronizationDate;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.")]
        public System.Management.Automation.SwitchParameter SortBy_MspcSynchronizationDate_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by MspcSynchronizationDate.")]
        public System.Management.Automation.SwitchParameter SortBy_MspcSynchronizationDate_Descending;
        /// <summary>
        /// A Guid filter without sort switches.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Organization id.")]
        [System.Management.Automation.Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        public object[] OrganizationId;
        /// <summary>
        /// An Int64-typed filter with a sort pair.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Export configuration checksum.")]
        [System.Management.Automation.Alias("FilterBy_Int64_ExportConfigurationChecksum", "FilterBy_Int64_ExportConfigurationChecksum_IN")]
        public object[] ExportConfigurationChecksum;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ExportConfigurationChecksum.")]
        public System.Management.Automation.SwitchParameter SortBy_ExportConfigurationChecksum_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ExportConfigurationChecksum.")]
        public System.Management.Automation.SwitchParameter SortBy_ExportConfigurationChecksum_Descending;
        /// <summary>
        /// An Int64-typed filter, handled like ExportConfigurationChecksum.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Import configuration checksum.")]
        [System.Management.Automation.Alias("FilterBy_Int64_ImportConfigurationChecksum", "FilterBy_Int64_ImportConfigurationChecksum_IN")]
        public object[] ImportConfigurationChecksum;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ImportConfigurationChecksum.")]
        public System.Management.Automation.SwitchParameter SortBy_ImportConfigurationChecksum_Ascending;
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Sort by ImportConfigurationChecksum.")]
        public System.Management.Automation.SwitchParameter SortBy_ImportConfigurationChecksum_Descending;
        /// <summary>
        /// A Guid filter without sort switches.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Selected export endpoint id.")]
        [System.Management.Automation.Alias("FilterBy_Guid_SelectedExportEndpointId", "FilterBy_Guid_SelectedExportEndpointId_IN")]
        public object[] SelectedExportEndpointId;
        /// <summary>
        /// A Guid filter without sort switches, handled like SelectedExportEndpointId.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Selected import endpoint id.")]
        [System.Management.Automation.Alias("FilterBy_Guid_SelectedImportEndpointId", "FilterBy_Guid_SelectedImportEndpointId_IN")]
        public object[] SelectedImportEndpointId;
        /// <summary>
        /// Despite the Id suffix, this is not a Guid filter. It is a Custom enum filter whose type
        /// string names HybridDelegateLockType, and its values are passed as strings.
        /// </summary>
        [System.Management.Automation.Parameter(Mandatory = false, HelpMessage = "Filter by DelegateLockingOptionId.")]
        [System.Management.Automation.Alias("FilterBy_DelegateLockingOptionId")]
        public string[] DelegateLockingOptionId;

        /// <summary>
        /// Maps an ordered pair of entity names to a pair of property names; for example, the key
        /// (CustomerDevice, CustomerDeviceUser) holds the value (Id, DeviceId). Tuple keys compare
        /// by value, so a lookup with a newly created tuple of the same strings finds the entry. A
        /// duplicate key in this initializer would throw when the cmdlet object is constructed.
        /// </summary>
        Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
        {
                { Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId") },
                { Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId") },
                { Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId") },
                { Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId") },
                { Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id") },
                { Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId") },
                { Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id") },
                { Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id") },
                { Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId") },
                { Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
                { Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId") },
                { Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id") },
                { Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId") },
        };

        /// <summary>
        /// Maps an alias to the real entity name: ActiveSubscription resolves to Subscription, and
        /// AssignedToUser resolves to SystemUser. The join loop in InternalProcess uses it to
        /// decide whether a Join gets an OtherEntityAlias.
        /// </summary>
        Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
        {
            { "ActiveSubscription", "Subscription" },
            { "AssignedToUser", "SystemUser" },
        };

        /// <summary>
        /// Parameters are checked in the order written, so the Filters array lists them in that
        /// order. The method throws before any request is built if more than one order was
        /// collected. For example, -Name a,b -SortBy_CreateDate_Descending yields the Name filters
        /// and one descending CreateDate order.
        /// </summary>
        protected override void InternalProcess()
        {
            // Collects the Filter objects from every bound filter parameter. All of them end up in
            // one Condition, and an empty list yields an empty Filters array.
            var filters = new List<ManagementService.Filter>();
            // Holds at most one entry by the time the request is built; the count check that
            // follows all the parameter reads enforces this.
            var orders = new List<ManagementService.Order>();
            // Filled only by the loop over entityToOtherEntityToOpCodesDictionary. Whether it ends
            // up holding anything decides whether ApplyDistinct is set.
            var joins = new List<ManagementService.Join>();
            // Keyed by an entity-name pair, with each entry holding the filter list for one join.
            // The join loop turns each entry into one inner Join whose condition is that list.
            var entityToOtherEntityToOpCodesDictionary = new Dictionary<Tuple<string, string>, List<ManagementService.Filter>>();
            // BoundParameters holds only the parameters the caller actually supplied, so a filter
            // is added only when the parameter was given. A field's default value never produces a
            // filter.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // PowerShell can hand array elements over wrapped in PSObject; taking BaseObject
                // leaves the underlying .NET value, such as a Guid, so RetrieveFiltersForParameter
                // sees the raw value. The field is overwritten with the unwrapped array before the
                // filters are built.
                Id = Id.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Id", "Guid", "Id", Id));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // IsDeleted is a single string, so it is wrapped in a one-element object array to
                // fit the values argument that the array parameters use. For example, -IsDeleted
                // true makes the call receive { "true" }.
                filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { IsDeleted }));
            }
            // DateTime filters use this one-line form. The string[] field goes in directly with no
            // unwrapping step, and the DateTime value type is passed along with it.
            if (this.MyInvocation.BoundParameters.ContainsKey("CreateDate")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "CreateDate", "DateTime", "CreateDate", CreateDate));
            // The Order added here uses the same property name as the matching filter.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Ascending"))
            {
                // The order is not applied in this class; it is only sent in the request's Orders
                // array.
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = true
                });
            }
            // A caller who binds both CreateDate switches gets two orders here, and the count
            // check later rejects them with an exception.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_CreateDate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "CreateDate",
                    IsAscending = false
                });
            }
            // Same handling as CreateDate, applied to UpdateDate.
            if (this.MyInvocation.BoundParameters.ContainsKey("UpdateDate")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "UpdateDate", "DateTime", "UpdateDate", UpdateDate));
            // Sort switches are checked right after their filter parameter, but their position in
            // this method does not matter, because at most one order survives.
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_UpdateDate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "UpdateDate",
                    IsAscending = false
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("UserId"))
            {
                // Same unwrapping and Guid filter as Id, applied to the UserId property.
                UserId = UserId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "UserId", "Guid", "UserId", UserId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ParentConnectorId"))
            {
                // Unwrapped, then sent with the Guid type name. Every ID given goes into one call.
                ParentConnectorId = ParentConnectorId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "ParentConnectorId", "Guid", "ParentConnectorId", ParentConnectorId));
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalId"))
            {
                // Same Guid handling as Id, applied to PortalId.
                PortalId = PortalId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "PortalId", "Guid", "PortalId", PortalId));
            }
            // String filters use this one-line form: unwrap, then call RetrieveFiltersForParameter
            // with the Primitive value type and the type name String. For example, -PortalStage
            // a,b sends the array {a, b} in one call.
            if (this.MyInvocation.BoundParameters.ContainsKey("PortalStage")) { PortalStage = PortalStage.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "PortalStage", "String", "PortalStage", PortalStage)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalStage_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PortalStage",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PortalStage_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PortalStage",
                    IsAscending = false
                });
            }
            // Assigning the unwrapped array back replaces the caller's bound array in the Version
            // field for the rest of this call.
            if (this.MyInvocation.BoundParameters.ContainsKey("Version")) { Version = Version.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Version", "String", "Version", Version)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Version",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Version",
                    IsAscending = false
                });
            }
            // Same String-filter handling as PortalStage, applied to Tags.
            if (this.MyInvocation.BoundParameters.ContainsKey("Tags")) { Tags = Tags.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Tags", "String", "Tags", Tags)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Tags",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Tags_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Tags",
                    IsAscending = false
                });
            }
            // The values are passed under the String type name and are not applied as patterns by
            // this method.
            if (this.MyInvocation.BoundParameters.ContainsKey("FolderFilter")) { FolderFilter = FolderFilter.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "FolderFilter", "String", "FolderFilter", FolderFilter)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "FolderFilter",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_FolderFilter_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "FolderFilter",
                    IsAscending = false
                });
            }
            // Same DateTime handling as CreateDate, applied to ItemEndDate.
            if (this.MyInvocation.BoundParameters.ContainsKey("ItemEndDate")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "ItemEndDate", "DateTime", "ItemEndDate", ItemEndDate));
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemEndDate",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemEndDate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemEndDate",
                    IsAscending = false
                });
            }
            // Same DateTime handling as CreateDate, applied to ItemStartDate.
            if (this.MyInvocation.BoundParameters.ContainsKey("ItemStartDate")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "ItemStartDate", "DateTime", "ItemStartDate", ItemStartDate));
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemStartDate",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemStartDate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemStartDate",
                    IsAscending = false
                });
            }
            // Int64 filters are unwrapped like strings, and the values keep their own .NET type. A
            // PowerShell literal 5, for example, arrives as Int32, and only the type name Int64
            // goes with it.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRate")) { MaximumDataTransferRate = MaximumDataTransferRate.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaximumDataTransferRate", "Int64", "MaximumDataTransferRate", MaximumDataTransferRate)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRate_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumDataTransferRate",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumDataTransferRate",
                    IsAscending = false
                });
            }
            // Same Int64 handling as MaximumDataTransferRate.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumDataTransferRateDuration")) { MaximumDataTransferRateDuration = MaximumDataTransferRateDuration.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaximumDataTransferRateDuration", "Int64", "MaximumDataTransferRateDuration", MaximumDataTransferRateDuration)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRateDuration_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumDataTransferRateDuration",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumDataTransferRateDuration_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumDataTransferRateDuration",
                    IsAscending = false
                });
            }
            // The type name sent here is Int32, not Int64.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemFailures")) { MaximumItemFailures = MaximumItemFailures.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaximumItemFailures", "Int32", "MaximumItemFailures", MaximumItemFailures)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemFailures_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumItemFailures",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemFailures_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumItemFailures",
                    IsAscending = false
                });
            }
            // An Int32 filter, unwrapped first.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumItemRetry")) { MaximumItemRetry = MaximumItemRetry.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaximumItemRetry", "Int32", "MaximumItemRetry", MaximumItemRetry)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemRetry_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumItemRetry",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumItemRetry_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumItemRetry",
                    IsAscending = false
                });
            }
            // An Int32 filter, handled like MaximumItemRetry.
            if (this.MyInvocation.BoundParameters.ContainsKey("ItemRetryTimeout")) { ItemRetryTimeout = ItemRetryTimeout.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "ItemRetryTimeout", "Int32", "ItemRetryTimeout", ItemRetryTimeout)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemRetryTimeout_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemRetryTimeout",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ItemRetryTimeout_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ItemRetryTimeout",
                    IsAscending = false
                });
            }
            // An Int32 filter on MaximumSimultaneousMigrations.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaximumSimultaneousMigrations")) { MaximumSimultaneousMigrations = MaximumSimultaneousMigrations.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaximumSimultaneousMigrations", "Int32", "MaximumSimultaneousMigrations", MaximumSimultaneousMigrations)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumSimultaneousMigrations_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumSimultaneousMigrations",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaximumSimultaneousMigrations_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaximumSimultaneousMigrations",
                    IsAscending = false
                });
            }
            // A String filter on the connector's Name property.
            if (this.MyInvocation.BoundParameters.ContainsKey("Name")) { Name = Name.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Name", "String", "Name", Name)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Name",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Name",
                    IsAscending = false
                });
            }
            // An Int32 filter on PurgePeriod.
            if (this.MyInvocation.BoundParameters.ContainsKey("PurgePeriod")) { PurgePeriod = PurgePeriod.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "PurgePeriod", "Int32", "PurgePeriod", PurgePeriod)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PurgePeriod",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgePeriod_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PurgePeriod",
                    IsAscending = false
                });
            }
            // An Int32 filter on PurgeNotification.
            if (this.MyInvocation.BoundParameters.ContainsKey("PurgeNotification")) { PurgeNotification = PurgeNotification.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "PurgeNotification", "Int32", "PurgeNotification", PurgeNotification)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotification_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PurgeNotification",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_PurgeNotification_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "PurgeNotification",
                    IsAscending = false
                });
            }
            // Enum filters use the Custom value type and pass an assembly-qualified type name as
            // the type string instead of a short name such as Guid. Their string[] values go in
            // without unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("ImportType")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "ImportType", "ManagementProxy.ManagementService.MailboxConnectorTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ImportType", ImportType));
            // Uses the same enum type string as ImportType, with ExportType as the property.
            if (this.MyInvocation.BoundParameters.ContainsKey("ExportType")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "ExportType", "ManagementProxy.ManagementService.MailboxConnectorTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ExportType", ExportType));
            // A String filter on Culture.
            if (this.MyInvocation.BoundParameters.ContainsKey("Culture")) { Culture = Culture.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Culture", "String", "Culture", Culture)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Culture_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Culture",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Culture_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Culture",
                    IsAscending = false
                });
            }
            // A Custom filter on the ProcessingRequirements enum type.
            if (this.MyInvocation.BoundParameters.ContainsKey("ProcessingRequirement")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "ProcessingRequirement", "ManagementProxy.ManagementService.ProcessingRequirements, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ProcessingRequirement", ProcessingRequirement));
            // A Custom filter on the ZoneRequirements enum type.
            if (this.MyInvocation.BoundParameters.ContainsKey("ZoneRequirement")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "ZoneRequirement", "ManagementProxy.ManagementService.ZoneRequirements, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ZoneRequirement", ZoneRequirement));
            // Each whole options string is one value, passed with the String type name.
            if (this.MyInvocation.BoundParameters.ContainsKey("AdvancedOptions")) { AdvancedOptions = AdvancedOptions.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "AdvancedOptions", "String", "AdvancedOptions", AdvancedOptions)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdvancedOptions",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdvancedOptions_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdvancedOptions",
                    IsAscending = false
                });
            }
            // A Boolean flag wrapped in a one-element array, like IsDeleted.
            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormSpecified")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "EndUserCredentialsFormSpecified", "Boolean", "EndUserCredentialsFormSpecified", new object[] { EndUserCredentialsFormSpecified }));
            // A String filter on the form message.
            if (this.MyInvocation.BoundParameters.ContainsKey("EndUserCredentialsFormMessage")) { EndUserCredentialsFormMessage = EndUserCredentialsFormMessage.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EndUserCredentialsFormMessage", "String", "EndUserCredentialsFormMessage", EndUserCredentialsFormMessage)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EndUserCredentialsFormMessage_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EndUserCredentialsFormMessage",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EndUserCredentialsFormMessage_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EndUserCredentialsFormMessage",
                    IsAscending = false
                });
            }
            // All bound addresses are passed together in one array.
            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsSuccessEmails")) { AdditionalRecipientsSuccessEmails = AdditionalRecipientsSuccessEmails.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "AdditionalRecipientsSuccessEmails", "String", "AdditionalRecipientsSuccessEmails", AdditionalRecipientsSuccessEmails)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsSuccessEmails_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdditionalRecipientsSuccessEmails",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsSuccessEmails_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdditionalRecipientsSuccessEmails",
                    IsAscending = false
                });
            }
            // A Boolean flag wrapped in a one-element array.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSpecified")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "EmailSuccessSpecified", "Boolean", "EmailSuccessSpecified", new object[] { EmailSuccessSpecified }));
            // A String filter on EmailSuccessBody.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessBody")) { EmailSuccessBody = EmailSuccessBody.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailSuccessBody", "String", "EmailSuccessBody", EmailSuccessBody)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessBody_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailSuccessBody",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessBody_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailSuccessBody",
                    IsAscending = false
                });
            }
            // A String filter on EmailSuccessSubject.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailSuccessSubject")) { EmailSuccessSubject = EmailSuccessSubject.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailSuccessSubject", "String", "EmailSuccessSubject", EmailSuccessSubject)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessSubject_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailSuccessSubject",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailSuccessSubject_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailSuccessSubject",
                    IsAscending = false
                });
            }
            // All bound failure addresses are passed together in one array.
            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalRecipientsFailureEmails")) { AdditionalRecipientsFailureEmails = AdditionalRecipientsFailureEmails.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "AdditionalRecipientsFailureEmails", "String", "AdditionalRecipientsFailureEmails", AdditionalRecipientsFailureEmails)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsFailureEmails_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdditionalRecipientsFailureEmails",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_AdditionalRecipientsFailureEmails_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "AdditionalRecipientsFailureEmails",
                    IsAscending = false
                });
            }
            // A Boolean flag wrapped in a one-element array.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSpecified")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "EmailFailureSpecified", "Boolean", "EmailFailureSpecified", new object[] { EmailFailureSpecified }));
            // A String filter on EmailFailureBody.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureBody")) { EmailFailureBody = EmailFailureBody.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailFailureBody", "String", "EmailFailureBody", EmailFailureBody)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureBody_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailFailureBody",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureBody_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailFailureBody",
                    IsAscending = false
                });
            }
            // A String filter on EmailFailureSubject.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailFailureSubject")) { EmailFailureSubject = EmailFailureSubject.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailFailureSubject", "String", "EmailFailureSubject", EmailFailureSubject)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureSubject_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailFailureSubject",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailFailureSubject_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailFailureSubject",
                    IsAscending = false
                });
            }
            // A Boolean flag wrapped in a one-element array.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSpecified")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Boolean, "EmailRequestCredentialsSpecified", "Boolean", "EmailRequestCredentialsSpecified", new object[] { EmailRequestCredentialsSpecified }));
            // A String filter on EmailRequestCredentialsBody.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsBody")) { EmailRequestCredentialsBody = EmailRequestCredentialsBody.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailRequestCredentialsBody", "String", "EmailRequestCredentialsBody", EmailRequestCredentialsBody)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsBody_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailRequestCredentialsBody",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsBody_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailRequestCredentialsBody",
                    IsAscending = false
                });
            }
            // A String filter on EmailRequestCredentialsSubject.
            if (this.MyInvocation.BoundParameters.ContainsKey("EmailRequestCredentialsSubject")) { EmailRequestCredentialsSubject = EmailRequestCredentialsSubject.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "EmailRequestCredentialsSubject", "String", "EmailRequestCredentialsSubject", EmailRequestCredentialsSubject)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsSubject_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailRequestCredentialsSubject",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_EmailRequestCredentialsSubject_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "EmailRequestCredentialsSubject",
                    IsAscending = false
                });
            }
            // A Custom filter on the ProjectTypes enum type.
            if (this.MyInvocation.BoundParameters.ContainsKey("ProjectType")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "ProjectType", "ManagementProxy.ManagementService.ProjectTypes, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ProjectType", ProjectType));
            // An Int64 filter, unwrapped first.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaxLicensesToConsume")) { MaxLicensesToConsume = MaxLicensesToConsume.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "MaxLicensesToConsume", "Int64", "MaxLicensesToConsume", MaxLicensesToConsume)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaxLicensesToConsume_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaxLicensesToConsume",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MaxLicensesToConsume_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MaxLicensesToConsume",
                    IsAscending = false
                });
            }
            // A String filter on Categories.
            if (this.MyInvocation.BoundParameters.ContainsKey("Categories")) { Categories = Categories.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "Categories", "String", "Categories", Categories)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Categories",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Categories_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "Categories",
                    IsAscending = false
                });
            }
            // A Custom filter whose type string names the AuditLogType enum.
            if (this.MyInvocation.BoundParameters.ContainsKey("AuditLogType")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "AuditLogType", "ManagementProxy.ManagementService.AuditLogType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "AuditLogType", AuditLogType));
            // A DateTime filter forwarded without unwrapping.
            if (this.MyInvocation.BoundParameters.ContainsKey("MspcSynchronizationDate")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.DateTime, "MspcSynchronizationDate", "DateTime", "MspcSynchronizationDate", MspcSynchronizationDate));
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MspcSynchronizationDate",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_MspcSynchronizationDate_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "MspcSynchronizationDate",
                    IsAscending = false
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                // A Guid filter on OrganizationId. It has no sort pair.
                OrganizationId = OrganizationId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
            }
            // An Int64 filter on the export checksum.
            if (this.MyInvocation.BoundParameters.ContainsKey("ExportConfigurationChecksum")) { ExportConfigurationChecksum = ExportConfigurationChecksum.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "ExportConfigurationChecksum", "Int64", "ExportConfigurationChecksum", ExportConfigurationChecksum)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportConfigurationChecksum_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ExportConfigurationChecksum",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ExportConfigurationChecksum_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ExportConfigurationChecksum",
                    IsAscending = false
                });
            }
            // An Int64 filter on the import checksum.
            if (this.MyInvocation.BoundParameters.ContainsKey("ImportConfigurationChecksum")) { ImportConfigurationChecksum = ImportConfigurationChecksum.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "ImportConfigurationChecksum", "Int64", "ImportConfigurationChecksum", ImportConfigurationChecksum)); }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportConfigurationChecksum_Ascending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ImportConfigurationChecksum",
                    IsAscending = true
                });
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ImportConfigurationChecksum_Descending"))
            {
                orders.Add(new ManagementService.Order
                {
                    PropertyName = "ImportConfigurationChecksum",
                    IsAscending = false
                });
            }
            // A Guid filter, unwrapped first.
            if (this.MyInvocation.BoundParameters.ContainsKey("SelectedExportEndpointId")) { SelectedExportEndpointId = SelectedExportEndpointId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "SelectedExportEndpointId", "Guid", "SelectedExportEndpointId", SelectedExportEndpointId)); }
            // A Guid filter, handled like the export endpoint ID.
            if (this.MyInvocation.BoundParameters.ContainsKey("SelectedImportEndpointId")) { SelectedImportEndpointId = SelectedImportEndpointId.Select(obj => obj is System.Management.Automation.PSObject ? (obj as System.Management.Automation.PSObject).BaseObject : obj).ToArray(); filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Primitive, "SelectedImportEndpointId", "Guid", "SelectedImportEndpointId", SelectedImportEndpointId)); }
            // A Custom enum filter on HybridDelegateLockType, applied to the
            // DelegateLockingOptionId property.
            if (this.MyInvocation.BoundParameters.ContainsKey("DelegateLockingOptionId")) filters.AddRange(this.RetrieveFiltersForParameter(ObteNix.GetCmdletFilterParameterValueType.Custom, "DelegateLockingOptionId", "ManagementProxy.ManagementService.HybridDelegateLockType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "DelegateLockingOptionId", DelegateLockingOptionId));

            // All SortBy_ switches are counted together. Any two of them, even the ascending and
            // descending switches of one property, give a count of 2 and stop the cmdlet; zero or
            // one order passes.
            if (orders.Count > 1)
            {
                // Thrown before the request is built, so no retrieval happens when more than one
                // sort switch was bound.
                throw new Exception("Only one SortBy_ switch should be specified.");
            }

            // EntityName comes from the proxy type's name, so it is the string MailboxConnector
            // and stays tied to the type used in RetrieveEntities below. Offset and Count take the
            // paging values directly. All filters go into one Condition with IsOrCondition set to
            // false.
            var retrieveRequest = new ManagementService.RetrieveRequest
            {
                Ticket = this.Ticket,
                EntityName = typeof(ManagementService.MailboxConnector).Name,
                Offset = this.PageOffset,
                Count = this.PageSize,
                Condition = new ManagementService.Condition
                {
                    IsOrCondition = false,
                    Filters = filters.ToArray()
                },
            };
            // Each dictionary entry yields one inner Join. The key's second item names the entity
            // to join, and the value supplies that join's filters.
            foreach (var entityToOtherEntityToOpCodes in entityToOtherEntityToOpCodesDictionary)
            {
                var entityInfo = entityToOtherEntityToOpCodes.Key;
                // Only the second item of the key is used to name the Join; the first item plays
                // no part in this loop.
                var entityAlias = entityInfo.Item2;
                string otherEntityName;
                string otherEntityAlias = null;
                // When the name is a known alias, the real entity name comes from
                // entityAliasToEntityNameDictionary and the alias is kept. For example,
                // AssignedToUser gives OtherEntityName SystemUser and OtherEntityAlias
                // AssignedToUser.
                if (this.entityAliasToEntityNameDictionary.TryGetValue(entityAlias, out otherEntityName))
                {
                    otherEntityAlias = entityAlias;
                }
                else
                {
                    // When the name is not an alias, it is used as the entity name itself and
                    // OtherEntityAlias stays null. For example, ExtendedProperty joins as
                    // ExtendedProperty with no alias.
                    otherEntityName = entityAlias;
                }
                // This join condition sets only Filters. Unlike the main condition, IsOrCondition
                // is not set here.
                joins.Add(new ManagementService.Join
                {
                    Type = ManagementService.JoinType.Inner,
                    OtherEntityName = otherEntityName,
                    OtherEntityAlias = otherEntityAlias,
                    Condition = new ManagementService.Condition
                    {
                        Filters = entityToOtherEntityToOpCodes.Value.ToArray(),
                    },
                });
            }
            // Joins and Orders are assigned after the request object is created. An empty list
            // yields an empty array rather than null.
            retrieveRequest.Joins = joins.ToArray();
            //sort the entities
            retrieveRequest.Orders = orders.ToArray();
            // if we are using joins, the same main entity object can be returned more than once.
            if (WelsaDex.Utils.HasData(retrieveRequest.Joins))
            {
                // HasData inspects the Joins array assigned just above, so this check must come
                // after that assignment.
                retrieveRequest.ApplyDistinct = true;
            }
            // The generic arguments pair the proxy entity type with its DTO, and the lambda wraps
            // each returned MailboxConnector in a MailboxConnectorDTO. PageSize is passed again,
            // beside being the request's Count, together with RetrieveAll and
            // ShouldUnmaskProperties. Any further paging or unmasking is therefore done by the
            // base class.
            base.RetrieveEntities<ManagementService.MailboxConnector, MailboxConnectorDTO>(
                retrieveRequest,
                (ManagementService.MailboxConnector entity) => new MailboxConnectorDTO(entity),
                this.RetrieveAll,
                this.PageSize,
                this.ShouldUnmaskProperties);
        }
    }
}
