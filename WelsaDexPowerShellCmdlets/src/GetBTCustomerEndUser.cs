/*
 * Declares the parameter surface of the Get-BT_CustomerEndUser cmdlet: this partial class derives
 * from BTBaseCmdLet, and PowerShell binds each named argument a caller passes onto the public
 * field of the same name or alias. Every parameter is optional and none declares a position, a
 * parameter set or pipeline input, so a call with no arguments leaves every array and string field
 * null, PageOffset at 0, ShouldUnmaskProperties false and every switch not present. The fields
 * fall into paging and output options, filters on the end user's own properties that also answer
 * to FilterBy_ aliases, paired ascending and descending sort switches, and alias-free prefixed
 * filters whose help text names a path through related records: device users and their modules,
 * the customer, its project stats, subscriptions, devices, groups and extended properties. Field
 * type keeps value kinds apart: object[] for ids, text and numbers, string[] for dates and named
 * categories, and a single string for yes-or-no filters.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Returns a list of MSPC customer end user.</para>
    /// <para type="description">Returns the list of MSPC customer end user.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_CustomerEndUser"), Description("Represents an MSPC customer end user.")]
    public partial class GetBTCustomerEndUser : BTBaseCmdLet
    {
        /// <summary>
        /// A plain int, so leaving it out keeps the default 0 rather than null, and code reading it
        /// cannot tell an omitted offset from an explicit -PageOffset 0. PowerShell converts the
        /// argument during binding: -PageOffset '3' arrives as the int 3, while -PageOffset abc
        /// stops the call with a binding error before any of this class's code runs.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// A switch: naming it sets IsPresent to true, leaving it out leaves IsPresent false.
        /// Writing -RetrieveAll:$false binds the parameter explicitly, yet IsPresent still reads
        /// false, so code that only checks IsPresent treats that call exactly like one that omits
        /// the switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Declared as bool rather than SwitchParameter, so PowerShell expects a value after the
        /// name: -ShouldUnmaskProperties $true sets it, and omitting the parameter leaves false. A
        /// bare -ShouldUnmaskProperties with no value does not act like a switch.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Both aliases bind to this one field, so -Id, -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// are interchangeable and the field does not record which name the caller typed. As
        /// object[], values keep the type they arrived with and a single value is wrapped: -Id $g
        /// yields a one-element array, -Id $a,$b a two-element array.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public object[] Id;

        /// <summary>
        /// A single string rather than a bool or switch, so an omitted filter stays null and stays
        /// distinct from a passed 'false'. Whatever text the caller gives is stored as is; binding
        /// does not check that it reads as true or false.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// Dates arrive as text in a string[]; binding does no date parsing, so any string is
        /// accepted here unchanged and -Created x,y stores two elements. Unlike the id and text
        /// filters, only one alias is declared, with no _IN form.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] Created;

        /// <summary>
        /// Each sortable column gets two independent switches rather than one direction value, so a
        /// caller can name the ascending one, the descending one, both or neither; each is read
        /// through its own IsPresent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// Shares its help text with the ascending switch above; only the field name tells the two
        /// directions apart in help output.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Same shape as Created: dates kept as text in a string[] and a single alias with no _IN
        /// form.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] Updated;

        /// <summary>
        /// Ascending partner of the Updated sort pair; read through IsPresent like every other sort
        /// switch here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// Descending partner of the Updated sort pair, with the same help text as the ascending
        /// one.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// The alias names a numeric type, but the field is object[] and binding does not convert,
        /// so -Version 3 stores the int 3 while -Version '3' stores the string '3'. Both alias
        /// forms bind here, as with Id.
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public object[] Version;

        /// <summary>
        /// Version sort, ascending; this pair and the pairs after it follow the Created pattern.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// Guid-valued filter held as object[], so a Guid object and its text form are both
        /// accepted and kept as passed, unconverted.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] SystemUserId;

        /// <summary>
        /// Same two-alias Guid pattern as SystemUserId; no sort switches are declared for this
        /// column.
        /// </summary>
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] OrganizationId;

        /// <summary>
        /// Text filters share the two-alias pattern: the plain FilterBy_String_ name and its _IN
        /// form both land here, so -FilterBy_String_PrimaryIdentity_IN a,b and -PrimaryIdentity a,b
        /// bind the same two-element array.
        /// </summary>
        [Alias("FilterBy_String_PrimaryIdentity", "FilterBy_String_PrimaryIdentity_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Primary identity.", DontShow = false)]
        public object[] PrimaryIdentity;

        /// <summary>
        /// Sort switches exist only for some columns; Id, SystemUserId and OrganizationId above
        /// have none, while each text column from here to ShortId has a pair.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryIdentity.", DontShow = false)]
        public SwitchParameter SortBy_PrimaryIdentity_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryIdentity.", DontShow = false)]
        public SwitchParameter SortBy_PrimaryIdentity_Descending;

        /// <summary>
        /// Text filter with both aliases; a single address passed alone is still wrapped in a
        /// one-element array.
        /// </summary>
        [Alias("FilterBy_String_PrimaryEmailAddress", "FilterBy_String_PrimaryEmailAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Primary email address.", DontShow = false)]
        public object[] PrimaryEmailAddress;

        /// <summary>
        /// Ascending sort on PrimaryEmailAddress; independent of its descending partner.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryEmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_PrimaryEmailAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryEmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_PrimaryEmailAddress_Descending;

        /// <summary>
        /// Text filter with both aliases, kept separate from CustomerDeviceExternalId and
        /// CustomerGroupExternalId further down, which carry no alias.
        /// </summary>
        [Alias("FilterBy_String_ExternalId", "FilterBy_String_ExternalId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "ID of this CustomerEndUser in external endpoint, e.g. Active Directory.", DontShow = false)]
        public object[] ExternalId;

        /// <summary>
        /// Ascending sort on ExternalId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Descending;

        /// <summary>
        /// Text filter; -FirstName a binds a one-element array, -FirstName a,b a two-element one.
        /// </summary>
        [Alias("FilterBy_String_FirstName", "FilterBy_String_FirstName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "First name.", DontShow = false)]
        public object[] FirstName;

        /// <summary>
        /// Ascending sort on FirstName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstName.", DontShow = false)]
        public SwitchParameter SortBy_FirstName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FirstName.", DontShow = false)]
        public SwitchParameter SortBy_FirstName_Descending;

        /// <summary>
        /// Text filter with the usual plain and _IN aliases.
        /// </summary>
        [Alias("FilterBy_String_LastName", "FilterBy_String_LastName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Last name.", DontShow = false)]
        public object[] LastName;

        /// <summary>
        /// Ascending sort on LastName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by LastName.", DontShow = false)]
        public SwitchParameter SortBy_LastName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by LastName.", DontShow = false)]
        public SwitchParameter SortBy_LastName_Descending;

        /// <summary>
        /// Text filter with both aliases; the field itself holds whatever objects were passed.
        /// </summary>
        [Alias("FilterBy_String_FullName", "FilterBy_String_FullName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Full name.", DontShow = false)]
        public object[] FullName;

        /// <summary>
        /// Ascending sort on FullName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by FullName.", DontShow = false)]
        public SwitchParameter SortBy_FullName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by FullName.", DontShow = false)]
        public SwitchParameter SortBy_FullName_Descending;

        /// <summary>
        /// Text filter with both aliases.
        /// </summary>
        [Alias("FilterBy_String_DisplayName", "FilterBy_String_DisplayName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Display name.", DontShow = false)]
        public object[] DisplayName;

        /// <summary>
        /// Ascending sort on DisplayName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by DisplayName.", DontShow = false)]
        public SwitchParameter SortBy_DisplayName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by DisplayName.", DontShow = false)]
        public SwitchParameter SortBy_DisplayName_Descending;

        /// <summary>
        /// Text filter with both aliases; distinct from PrimaryEmailAddress above, and each binds
        /// only under its own names.
        /// </summary>
        [Alias("FilterBy_String_EmailAddress", "FilterBy_String_EmailAddress_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Email address.", DontShow = false)]
        public object[] EmailAddress;

        /// <summary>
        /// Ascending sort on EmailAddress.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_EmailAddress_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by EmailAddress.", DontShow = false)]
        public SwitchParameter SortBy_EmailAddress_Descending;

        /// <summary>
        /// Text filter with both aliases.
        /// </summary>
        [Alias("FilterBy_String_UserPrincipalName", "FilterBy_String_UserPrincipalName_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User principal name.", DontShow = false)]
        public object[] UserPrincipalName;

        /// <summary>
        /// Ascending sort on UserPrincipalName.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.", DontShow = false)]
        public SwitchParameter SortBy_UserPrincipalName_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by UserPrincipalName.", DontShow = false)]
        public SwitchParameter SortBy_UserPrincipalName_Descending;

        /// <summary>
        /// Text filter with both aliases; the help text gives the generated value's
        /// user-at-computer form.
        /// </summary>
        [Alias("FilterBy_String_GeneratedIdentity", "FilterBy_String_GeneratedIdentity_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Identity generated by DMA for local users (e.g. userName@computerName.gen).", DontShow = false)]
        public object[] GeneratedIdentity;

        /// <summary>
        /// Ascending sort on GeneratedIdentity.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedIdentity.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedIdentity_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedIdentity.", DontShow = false)]
        public SwitchParameter SortBy_GeneratedIdentity_Descending;

        /// <summary>
        /// Last of the sortable text filters; no column after this one declares sort switches.
        /// </summary>
        [Alias("FilterBy_String_ShortId", "FilterBy_String_ShortId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "User short identifier.", DontShow = false)]
        public object[] ShortId;

        /// <summary>
        /// Ascending sort on ShortId.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.", DontShow = false)]
        public SwitchParameter SortBy_ShortId_Ascending;

        [Parameter(Mandatory = false, HelpMessage = "Sort by ShortId.", DontShow = false)]
        public SwitchParameter SortBy_ShortId_Descending;

        /// <summary>
        /// Category filter as string[]: each element is converted to text, so -AgentSendStatus 1
        /// stores the string '1'. Its single alias has no type segment and no _IN form, so only
        /// -AgentSendStatus and -FilterBy_AgentSendStatus reach it.
        /// </summary>
        [Alias("FilterBy_AgentSendStatus")]
        [Parameter(Mandatory = false, HelpMessage = "Filter by AgentSendStatus.", DontShow = false)]
        public string[] AgentSendStatus;

        /// <summary>
        /// Single-string yes-or-no filter like IsDeleted: null when omitted, otherwise the caller's
        /// text as given.
        /// </summary>
        [Alias("FilterBy_Boolean_IsArchived")]
        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public string IsArchived;

        /// <summary>
        /// Guid filter with both aliases, held as object[] like Id.
        /// </summary>
        [Alias("FilterBy_Guid_ResourceId", "FilterBy_Guid_ResourceId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public object[] ResourceId;

        /// <summary>
        /// Filter on the end user's own subscription id, with both aliases; distinct from the
        /// ActiveSubscription-prefixed filters further down, which carry no alias.
        /// </summary>
        [Alias("FilterBy_Guid_ActiveSubscriptionId", "FilterBy_Guid_ActiveSubscriptionId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Active subscription id.", DontShow = false)]
        public object[] ActiveSubscriptionId;

        /// <summary>
        /// DontShow = true keeps -SubscriptionId out of tab completion but does not block binding,
        /// so scripts that name it or either alias still set this field. It is the only field here
        /// marked HideCmdletHelpDoc(true); every other use in this class passes false.
        /// </summary>
        [HideCmdletHelpDoc(true)]
        [Alias("FilterBy_Guid_SubscriptionId", "FilterBy_Guid_SubscriptionId_IN")]
        [Parameter(Mandatory = false, HelpMessage = "Subscription id.", DontShow = true)]
        public object[] SubscriptionId;

        /// <summary>
        /// From here to the end, each filter is prefixed by a related record and declares no alias,
        /// so it binds only under its full name or an unambiguous abbreviation of it. This first
        /// group uses the prefix CustomerDeviceUser; with so many shared prefixes,
        /// -CustomerDeviceUserC is ambiguous between Created and ChromeVersion and is rejected.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceUserCreated;

        /// <summary>
        /// Update date of the device-user record, kept as text like every date filter here.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceUserUpdated;

        /// <summary>
        /// Id filter on the device-user record; object[] keeps the values unconverted.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceUserSystemUserId;

        /// <summary>
        /// Organization id of the device-user record, held as object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerDeviceUserOrganizationId;

        /// <summary>
        /// Id of the end user on a device-user record; the help text notes the stored id can be
        /// empty.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.", DontShow = false)]
        public object[] CustomerDeviceUserEndUserId;

        /// <summary>
        /// Device id of the device-user record, held as object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.", DontShow = false)]
        public object[] CustomerDeviceUserDeviceId;

        /// <summary>
        /// Single-string yes-or-no filter; null when omitted.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is primary user.", DontShow = false)]
        public string CustomerDeviceUserIsPrimaryUser;

        /// <summary>
        /// The four readiness flags are single strings, so each accepts one value and stays null
        /// unless named.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
        public string CustomerDeviceUserIsOfficeReadyForWebApps;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
        public string CustomerDeviceUserIsOfficeReadyForClients;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
        public string CustomerDeviceUserIsOfficeCompatible;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
        public string CustomerDeviceUserIsOfficeProPlusReady;

        /// <summary>
        /// Compatibility levels are categories and arrive as string[], unlike the readiness flags
        /// above, so several levels can be passed at once.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceUserOfficeForWebAppsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,OfficeForClientsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceUserOfficeForClientsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,OfficeCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceUserOfficeCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,OfficeProPlusCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceUserOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// Versions are held as object[], so a number passed as 16 stays an int and '16.0' stays a
        /// string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Office versions.", DontShow = false)]
        public object[] CustomerDeviceUserOfficeVersions;

        /// <summary>
        /// The four browser-version filters that follow share the object[] shape and do no numeric
        /// conversion at binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.", DontShow = false)]
        public object[] CustomerDeviceUserInternetExplorerVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.", DontShow = false)]
        public object[] CustomerDeviceUserEdgeVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Google Chrome version.", DontShow = false)]
        public object[] CustomerDeviceUserChromeVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.", DontShow = false)]
        public object[] CustomerDeviceUserFirefoxVersion;

        /// <summary>
        /// Date of the last logon, as text in a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last logon date.", DontShow = false)]
        public string[] CustomerDeviceUserLastLogonDate;

        /// <summary>
        /// Time zone filter held as object[], so its values are not converted to text at binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Time zone.", DontShow = false)]
        public object[] CustomerDeviceUserTimeZone;

        /// <summary>
        /// Agent status is a category, hence string[]; the free-text status message below is
        /// object[] instead.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,AgentStatus.", DontShow = false)]
        public string[] CustomerDeviceUserAgentStatus;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.", DontShow = false)]
        public object[] CustomerDeviceUserAgentStatusMessage;

        /// <summary>
        /// Agent version, held as object[] like the other version filters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
        public object[] CustomerDeviceUserAgentVersion;

        /// <summary>
        /// Heartbeat date, held as text like the other dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.", DontShow = false)]
        public string[] CustomerDeviceUserLastAgentHeartbeatDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.", DontShow = false)]
        public string[] CustomerDeviceUserLastInventoryDate;

        /// <summary>
        /// Running mode as a string[] category filter; last field of the device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,RunningMode.", DontShow = false)]
        public string[] CustomerDeviceUserRunningMode;

        /// <summary>
        /// Module group, prefix CustomerDeviceUserModule; it repeats the created, updated,
        /// system-user and organization fields before its own module properties.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceUserModuleCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceUserModuleUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceUserModuleSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerDeviceUserModuleOrganizationId;

        /// <summary>
        /// Module name filter, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
        public object[] CustomerDeviceUserModuleModuleName;

        /// <summary>
        /// Module version, object[] like the other versions, so no numeric conversion happens at
        /// binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Version of the module.", DontShow = false)]
        public object[] CustomerDeviceUserModuleModuleVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.", DontShow = false)]
        public object[] CustomerDeviceUserModuleEndUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.", DontShow = false)]
        public object[] CustomerDeviceUserModuleDeviceId;

        /// <summary>
        /// Module state is a category and arrives as string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,State.", DontShow = false)]
        public string[] CustomerDeviceUserModuleState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.", DontShow = false)]
        public object[] CustomerDeviceUserModuleStatusMessage;

        /// <summary>
        /// Installation, last-updated and uninstallation dates follow, all kept as text in
        /// string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Installation date of the module.", DontShow = false)]
        public string[] CustomerDeviceUserModuleInstallationDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.", DontShow = false)]
        public string[] CustomerDeviceUserModuleLastUpdatedDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.", DontShow = false)]
        public string[] CustomerDeviceUserModuleUninstallationDate;

        /// <summary>
        /// Yes-or-no flag held as a single string; null when omitted.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.", DontShow = false)]
        public string CustomerDeviceUserModuleLicenseConsumed;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Scheduled start date.", DontShow = false)]
        public string[] CustomerDeviceUserModuleScheduledStartDate;

        /// <summary>
        /// Desired state and latest outcome are categories held as string[]; the latter closes the
        /// module group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,DesiredState.", DontShow = false)]
        public string[] CustomerDeviceUserModuleDesiredState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,LatestOutcome.", DontShow = false)]
        public string[] CustomerDeviceUserModuleLatestOutcome;

        /// <summary>
        /// Customer group, prefix Customer. CustomerDevice, CustomerGroup and CustomerProjectStats
        /// are separate groups that share the leading word, so -CustomerC is ambiguous across many
        /// fields and needs more letters to bind.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerOrganizationId;

        /// <summary>
        /// Text filters on the customer, object[] each, starting with the primary domain.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Primary domain.", DontShow = false)]
        public object[] CustomerPrimaryDomain;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Company name.", DontShow = false)]
        public object[] CustomerCompanyName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Country name.", DontShow = false)]
        public object[] CustomerCountryName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "State province name.", DontShow = false)]
        public object[] CustomerStateProvinceName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "City name.", DontShow = false)]
        public object[] CustomerCityName;

        /// <summary>
        /// Industry type and company size bucket are categories, hence string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,IndustryType.", DontShow = false)]
        public string[] CustomerIndustryType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CompanySizeBucket.", DontShow = false)]
        public string[] CustomerCompanySizeBucket;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Company short identifier.", DontShow = false)]
        public object[] CustomerShortId;

        /// <summary>
        /// Single-string yes-or-no filter on the customer record, separate from the end user's own
        /// IsArchived.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.", DontShow = false)]
        public string CustomerIsArchived;

        /// <summary>
        /// The doubled Customer in the name comes from the Customer prefix plus the property name;
        /// callers must type it that way.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CustomerSubscriptionRenewalPolicy.", DontShow = false)]
        public string[] CustomerCustomerSubscriptionRenewalPolicy;

        /// <summary>
        /// Last-accessed date, as text in a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.", DontShow = false)]
        public string[] CustomerLastAccessed;

        /// <summary>
        /// Two yes-or-no flags on the customer, each a single string that stays null unless named.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.", DontShow = false)]
        public string CustomerIsDefaultCustomer;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.", DontShow = false)]
        public string CustomerIsDemoCustomer;

        /// <summary>
        /// Workgroup id of the customer, held as object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.", DontShow = false)]
        public object[] CustomerWorkgroupId;

        /// <summary>
        /// Project stats group, reached through the customer; prefix CustomerProjectStats.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerProjectStatsCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerProjectStatsUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerProjectStatsSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerProjectStatsOrganizationId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Project name.", DontShow = false)]
        public object[] CustomerProjectStatsName;

        /// <summary>
        /// Project status is a category, hence string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,Status.", DontShow = false)]
        public string[] CustomerProjectStatsStatus;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.", DontShow = false)]
        public object[] CustomerProjectStatsApplicationServiceId;

        /// <summary>
        /// Yes-or-no flag held as a single string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).", DontShow = false)]
        public string CustomerProjectStatsIsNotGenerated;

        /// <summary>
        /// Application service type is a category, string[]; the service id above is object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,ApplicationServiceType.", DontShow = false)]
        public string[] CustomerProjectStatsApplicationServiceType;

        /// <summary>
        /// Id of the referenced external project, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).", DontShow = false)]
        public object[] CustomerProjectStatsExternalProjectId;

        /// <summary>
        /// Offering instance id, object[]; last field of the project stats group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.", DontShow = false)]
        public object[] CustomerProjectStatsOfferingInstanceId;

        /// <summary>
        /// Customer extended property group. Unlike the groups above it has no OrganizationId
        /// field; its organization filter is WorkgroupOrganizationId at the end.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerExtendedPropertyCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerExtendedPropertyUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerExtendedPropertySystemUserId;

        /// <summary>
        /// Reference entity type and id identify what a property row belongs to; both are object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] CustomerExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] CustomerExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] CustomerExtendedPropertyName;

        /// <summary>
        /// Single-string yes-or-no filter; the same field recurs in each extended property group
        /// below.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public string CustomerExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] CustomerExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// Active subscription group, prefix ActiveSubscription; separate from the top-level
        /// ActiveSubscriptionId filter, which has aliases and these fields do not.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.", DontShow = false)]
        public string[] ActiveSubscriptionCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The update date.", DontShow = false)]
        public string[] ActiveSubscriptionUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.", DontShow = false)]
        public object[] ActiveSubscriptionSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.", DontShow = false)]
        public object[] ActiveSubscriptionWorkgroupOrganizationId;

        /// <summary>
        /// Start, end and billing dates of the subscription, all held as text in string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.", DontShow = false)]
        public string[] ActiveSubscriptionSubscriptionStartDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.", DontShow = false)]
        public string[] ActiveSubscriptionSubscriptionEndDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.", DontShow = false)]
        public string[] ActiveSubscriptionBillingStartDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.", DontShow = false)]
        public string[] ActiveSubscriptionBillingEndDate;

        /// <summary>
        /// Product SKU id, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The product sku ID.", DontShow = false)]
        public object[] ActiveSubscriptionProductSkuId;

        /// <summary>
        /// Month count held as object[], so -ActiveSubscriptionAgreementMonths 12 stores the int 12
        /// and '12' stores text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.", DontShow = false)]
        public object[] ActiveSubscriptionAgreementMonths;

        /// <summary>
        /// Proration type is a category, hence string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ActiveSubscription,SubscriptionProrationType.", DontShow = false)]
        public string[] ActiveSubscriptionSubscriptionProrationType;

        /// <summary>
        /// The help text lists the allowed month counts 1, 3 and 12; as object[],
        /// -ActiveSubscriptionBillingFrequencyMonths 1,12 binds two ints and a bare 3 binds a
        /// one-element array, with no check against that list at binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12", DontShow = false)]
        public object[] ActiveSubscriptionBillingFrequencyMonths;

        /// <summary>
        /// Process state, error code and renewal policy are categories, held as string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ActiveSubscription,SubscriptionProcessState.", DontShow = false)]
        public string[] ActiveSubscriptionSubscriptionProcessState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ActiveSubscription,ErrorCode.", DontShow = false)]
        public string[] ActiveSubscriptionErrorCode;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by ActiveSubscription,SubscriptionRenewalPolicy.", DontShow = false)]
        public string[] ActiveSubscriptionSubscriptionRenewalPolicy;

        /// <summary>
        /// Device group, prefix CustomerDevice; -CustomerDeviceC is ambiguous between
        /// CustomerDeviceCreated and the CustomerDeviceCustomerDeviceUser fields.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerDeviceOrganizationId;

        /// <summary>
        /// Desired state, device type and virtual platform type are categories, string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,DesiredState.", DontShow = false)]
        public string[] CustomerDeviceDesiredState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,DeviceType.", DontShow = false)]
        public string[] CustomerDeviceDeviceType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,VirtualPlatformType.", DontShow = false)]
        public string[] CustomerDeviceVirtualPlatformType;

        /// <summary>
        /// Device name filter, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the device.", DontShow = false)]
        public object[] CustomerDeviceDeviceName;

        /// <summary>
        /// Id of the device's primary end user, held as object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the primary CustomerEndUser for this CustomerDevice.", DontShow = false)]
        public object[] CustomerDevicePrimaryEndUserId;

        /// <summary>
        /// The help text describes a comma-separated list, so the two ways of passing differ:
        /// -CustomerDevicePorts 80,443 binds two ints, while -CustomerDevicePorts '80,443' binds
        /// one string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Comma-separated list of ports.", DontShow = false)]
        public object[] CustomerDevicePorts;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Location.", DontShow = false)]
        public object[] CustomerDeviceLocation;

        /// <summary>
        /// IP address held as object[]; no address parsing happens at binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "IP address.", DontShow = false)]
        public object[] CustomerDeviceIpAddress;

        /// <summary>
        /// Operating system name and version, each object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the operating system.", DontShow = false)]
        public object[] CustomerDeviceOSName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Version of the operating system.", DontShow = false)]
        public object[] CustomerDeviceOSVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the processor.", DontShow = false)]
        public object[] CustomerDeviceProcessorName;

        /// <summary>
        /// Numeric hardware filters from here are object[], so values keep the type they were
        /// passed with.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Max CPU clock speed.", DontShow = false)]
        public object[] CustomerDeviceMaxCPUClockSpeed;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Address width of the device.", DontShow = false)]
        public object[] CustomerDeviceAddressWidth;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Number of cores.", DontShow = false)]
        public object[] CustomerDeviceNumberOfCores;

        /// <summary>
        /// Manufacturer and model, text filters as object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Manufacturer of the device.", DontShow = false)]
        public object[] CustomerDeviceManufacturer;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The device model.", DontShow = false)]
        public object[] CustomerDeviceModel;

        /// <summary>
        /// Disk and memory sizes, object[] without numeric conversion.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Total disk space.", DontShow = false)]
        public object[] CustomerDeviceDiskSpaceTotal;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Free disk space.", DontShow = false)]
        public object[] CustomerDeviceDiskSpaceFree;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Total RAM size.", DontShow = false)]
        public object[] CustomerDeviceRAMSizeTotal;

        /// <summary>
        /// Hardware hash and external id, object[] each.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Hardware hash.", DontShow = false)]
        public object[] CustomerDeviceHardwareHash;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Id of this Device in external endpoint, e.g. Active Directory.", DontShow = false)]
        public object[] CustomerDeviceExternalId;

        /// <summary>
        /// Domain join status is a category, string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,DomainJoinStatus.", DontShow = false)]
        public string[] CustomerDeviceDomainJoinStatus;

        /// <summary>
        /// Network speed and latency filters, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Download speed.", DontShow = false)]
        public object[] CustomerDeviceDownloadSpeed;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Upload speed.", DontShow = false)]
        public object[] CustomerDeviceUploadSpeed;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Network latency.", DontShow = false)]
        public object[] CustomerDeviceNetworkLatency;

        /// <summary>
        /// Device language filter, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Primary device language.", DontShow = false)]
        public object[] CustomerDevicePrimaryDeviceLanguage;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Dot net versions.", DontShow = false)]
        public object[] CustomerDeviceDotNetVersions;

        /// <summary>
        /// Serial number and MAC address, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Device serial number.", DontShow = false)]
        public object[] CustomerDeviceSerialNumber;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Primary MAC address.", DontShow = false)]
        public object[] CustomerDevicePrimaryMACAddress;

        /// <summary>
        /// Agent status is a category here as in the device-user group, hence string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,AgentStatus.", DontShow = false)]
        public string[] CustomerDeviceAgentStatus;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
        public object[] CustomerDeviceAgentVersion;

        /// <summary>
        /// Device-level readiness flags, single strings that stay null unless named; the same flags
        /// exist on the device-user groups under different names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
        public string CustomerDeviceIsOfficeReadyForWebApps;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
        public string CustomerDeviceIsOfficeReadyForClients;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
        public string CustomerDeviceIsOfficeCompatible;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
        public string CustomerDeviceIsOfficeProPlusReady;

        /// <summary>
        /// Device-level compatibility levels, string[] each.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceOfficeForWebAppsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,OfficeForClientsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceOfficeForClientsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,OfficeCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceOfficeCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,OfficeProPlusCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// Friendly name, DNS name and host id, object[] each.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Friendly name.", DontShow = false)]
        public object[] CustomerDeviceFriendlyName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "DNS name.", DontShow = false)]
        public object[] CustomerDeviceDnsName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Device Id of the Host.", DontShow = false)]
        public object[] CustomerDeviceHostId;

        /// <summary>
        /// Single-string yes-or-no filter on the device record.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public string CustomerDeviceIsArchived;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public object[] CustomerDeviceResourceId;

        /// <summary>
        /// Last logon time, text in a string[]; the help text limits it to virtual machines.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Date of the last logon, if the device is a VM.", DontShow = false)]
        public string[] CustomerDeviceLastLogonTime;

        /// <summary>
        /// Name of the last logged-on user, object[]; last field before the nested device-user
        /// group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the last logged on user, if the device is a VM.", DontShow = false)]
        public object[] CustomerDeviceLastLoggedOnUserName;

        /// <summary>
        /// Device-user fields reached through the device, prefix CustomerDeviceCustomerDeviceUser.
        /// They repeat the group at CustomerDeviceUserCreated field for field, but the names
        /// differ, so a caller can set both sets in one call and each binds separately.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserOrganizationId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserEndUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserDeviceId;

        /// <summary>
        /// Single-string yes-or-no filters, matching the device-user group above.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is primary user.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserIsPrimaryUser;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserIsOfficeReadyForWebApps;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserIsOfficeReadyForClients;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserIsOfficeCompatible;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserIsOfficeProPlusReady;

        /// <summary>
        /// Compatibility levels as string[], as in the device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserOfficeForWebAppsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,OfficeForClientsCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserOfficeForClientsCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,OfficeCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserOfficeCompatibilityLevel;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,OfficeProPlusCompatibilityLevel.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// Version and time zone filters, object[] each.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Office versions.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserOfficeVersions;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserInternetExplorerVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserEdgeVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Google Chrome version.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserChromeVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserFirefoxVersion;

        /// <summary>
        /// Last logon date as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last logon date.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserLastLogonDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Time zone.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserTimeZone;

        /// <summary>
        /// Agent status category, string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,AgentStatus.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserAgentStatus;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserAgentStatusMessage;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserAgentVersion;

        /// <summary>
        /// Heartbeat and inventory dates, kept as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserLastAgentHeartbeatDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserLastInventoryDate;

        /// <summary>
        /// Running mode category; last field of this nested device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUser,RunningMode.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserRunningMode;

        /// <summary>
        /// Module fields reached through the device, prefix CustomerDeviceCustomerDeviceUserModule;
        /// they repeat the module group at CustomerDeviceUserModuleCreated.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleOrganizationId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleModuleName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Version of the module.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleModuleVersion;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleEndUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleDeviceId;

        /// <summary>
        /// Module state category, string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUserModule,State.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.", DontShow = false)]
        public object[] CustomerDeviceCustomerDeviceUserModuleStatusMessage;

        /// <summary>
        /// Module dates, kept as text in string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Installation date of the module.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleInstallationDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleLastUpdatedDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleUninstallationDate;

        /// <summary>
        /// Single-string yes-or-no flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.", DontShow = false)]
        public string CustomerDeviceCustomerDeviceUserModuleLicenseConsumed;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Scheduled start date.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleScheduledStartDate;

        /// <summary>
        /// Desired state and latest outcome categories close the nested module group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUserModule,DesiredState.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleDesiredState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDevice,CustomerDeviceUserModule,LatestOutcome.", DontShow = false)]
        public string[] CustomerDeviceCustomerDeviceUserModuleLatestOutcome;

        /// <summary>
        /// Device extended property group, same field set as the customer extended property group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerDeviceExtendedPropertyCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerDeviceExtendedPropertyUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerDeviceExtendedPropertySystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] CustomerDeviceExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] CustomerDeviceExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] CustomerDeviceExtendedPropertyName;

        /// <summary>
        /// Single-string yes-or-no filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public string CustomerDeviceExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] CustomerDeviceExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// Group record filters, prefix CustomerGroup; distinct from the Customer group despite the
        /// shared leading word.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerGroupCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerGroupUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerGroupSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] CustomerGroupName;

        /// <summary>
        /// Group type is a category, string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerGroup,Type.", DontShow = false)]
        public string[] CustomerGroupType;

        /// <summary>
        /// Endpoint and external ids of the group, object[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Endpoint id.", DontShow = false)]
        public object[] CustomerGroupEndpointId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "External id.", DontShow = false)]
        public object[] CustomerGroupExternalId;

        /// <summary>
        /// Single-string yes-or-no filter on the group record.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public string CustomerGroupIsArchived;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
        public object[] CustomerGroupOrganizationId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public object[] CustomerGroupResourceId;

        /// <summary>
        /// Populated state is a category, string[]; last field of the group record.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by CustomerGroup,PopulatedState.", DontShow = false)]
        public string[] CustomerGroupPopulatedState;

        /// <summary>
        /// Group extended property group, same field set as the other extended property groups.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] CustomerGroupExtendedPropertyCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] CustomerGroupExtendedPropertyUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] CustomerGroupExtendedPropertySystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] CustomerGroupExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] CustomerGroupExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] CustomerGroupExtendedPropertyName;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public string CustomerGroupExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] CustomerGroupExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// Extended property fields with no record prefix, separate from the customer, device and
        /// group ones; the same names with a prefix bind to different fields.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public string[] ExtendedPropertyCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public string[] ExtendedPropertyUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public object[] ExtendedPropertySystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
        public object[] ExtendedPropertyReferenceEntityType;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
        public object[] ExtendedPropertyReferenceEntityId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
        public object[] ExtendedPropertyName;

        /// <summary>
        /// Single-string yes-or-no filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
        public string ExtendedPropertyIsEncrypted;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
        public object[] ExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// Subscription group, prefix Subscription; it mirrors the ActiveSubscription group field
        /// for field. These fields are shown and documented normally, while the top-level
        /// SubscriptionId filter is hidden.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.", DontShow = false)]
        public string[] SubscriptionCreated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The update date.", DontShow = false)]
        public string[] SubscriptionUpdated;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.", DontShow = false)]
        public object[] SubscriptionSystemUserId;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.", DontShow = false)]
        public object[] SubscriptionWorkgroupOrganizationId;

        /// <summary>
        /// Start, end and billing dates held as text in string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.", DontShow = false)]
        public string[] SubscriptionSubscriptionStartDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.", DontShow = false)]
        public string[] SubscriptionSubscriptionEndDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.", DontShow = false)]
        public string[] SubscriptionBillingStartDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.", DontShow = false)]
        public string[] SubscriptionBillingEndDate;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The product sku ID.", DontShow = false)]
        public object[] SubscriptionProductSkuId;

        /// <summary>
        /// Month count as object[], with no conversion at binding.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.", DontShow = false)]
        public object[] SubscriptionAgreementMonths;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Subscription,SubscriptionProrationType.", DontShow = false)]
        public string[] SubscriptionSubscriptionProrationType;

        /// <summary>
        /// Same month-count help as the ActiveSubscription field:
        /// -SubscriptionBillingFrequencyMonths 3 binds a one-element array holding the int 3.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12", DontShow = false)]
        public object[] SubscriptionBillingFrequencyMonths;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Subscription,SubscriptionProcessState.", DontShow = false)]
        public string[] SubscriptionSubscriptionProcessState;

        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Subscription,ErrorCode.", DontShow = false)]
        public string[] SubscriptionErrorCode;

        /// <summary>
        /// Renewal policy is a category, string[]; last parameter of the cmdlet.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false, HelpMessage = "Filter by Subscription,SubscriptionRenewalPolicy.", DontShow = false)]
        public string[] SubscriptionSubscriptionRenewalPolicy;
    }
}
