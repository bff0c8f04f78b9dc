/*
 * Declares the input of the Get-BT_CustomerGroup cmdlet. This part of the partial class, which
 * derives from BTBaseCmdLet, holds only public fields that PowerShell binds from the command line
 * before any processing runs. Every field has a Parameter attribute with Mandatory and DontShow
 * set to false, so a call with no arguments binds without error and every name appears in tab
 * completion. Fields come in three shapes: Object[] or string[] lists that take one or many
 * values, plain strings whose names read as yes/no flags, and SwitchParameter pairs naming an
 * ascending or descending order. Long prefixes such as CustomerEndUser,
 * CustomerEndUserCustomerDevice and ExtendedProperty group the later fields, and their help text
 * repeats the same comma-separated path.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.Powershell;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Get, "BT_CustomerGroup")]
    [Description("Customer group.")]
    public partial class GetBTCustomerGroup : BTBaseCmdLet
    {
#region Parameters
        //	Input parameters for managing Skip and Take using PageOffset
        [Parameter(Mandatory = false,
        HelpMessage = "Page offset value.",
        DontShow = false)]
        public int PageOffset;

        /// <summary>
        /// A SwitchParameter is false unless -RetrieveAll appears on the command line. Writing
        /// -RetrieveAll:$false binds it explicitly as false, which lets a script forward the choice
        /// from a variable.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Retrieve all results.",
        DontShow = false)]
        public SwitchParameter RetrieveAll;

        /// <summary>
        /// Declared as bool rather than SwitchParameter, so PowerShell requires a value after the
        /// name, as in -ShouldUnmaskProperties $true. A bare -ShouldUnmaskProperties with nothing
        /// after it fails binding, and leaving the parameter out keeps the field at false.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Whether passwords are unmasked.",
        DontShow = false)]
        public bool ShouldUnmaskProperties;

        /// <summary>
        /// Both aliases bind to this one field, so -Id, -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
        /// are interchangeable. Giving two of them in the same call is a binding error because they
        /// name one parameter. Object[] applies no conversion: -Id a,b binds a two-element array of
        /// strings, and a single value becomes a one-element array.
        /// </summary>
        [Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "ID.",
        DontShow = false)]
        public Object[] Id;

        /// <summary>
        /// A string, not a bool, so PowerShell turns whatever is passed into text without checking
        /// it. For example, -IsDeleted $true binds the text "True" and -IsDeleted 0 binds "0". The
        /// alias has no _IN form because only one value is accepted.
        /// </summary>
        [Alias("FilterBy_Boolean_IsDeleted")]
        [Parameter(Mandatory = false,
        HelpMessage = "Is deleted.",
        DontShow = false)]
        public string IsDeleted;

        /// <summary>
        /// A string[] keeps each date as unparsed text. A comma list such as -Created a,b binds two
        /// elements, and the FilterBy_DateTime_Created alias reaches the same field.
        /// </summary>
        [Alias("FilterBy_DateTime_Created")]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] Created;

        /// <summary>
        /// This switch and SortBy_Created_Descending are independent fields. A caller can set both
        /// at once, and each is false when omitted.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Created.",
        DontShow = false)]
        public SwitchParameter SortBy_Created_Ascending;

        /// <summary>
        /// The descending half of the Created pair. Like every SortBy switch, it carries no alias
        /// and is reached only through its own name.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Created.",
        DontShow = false)]
        public SwitchParameter SortBy_Created_Descending;

        /// <summary>
        /// Follows the same shape as Created: a string[] with a single FilterBy_DateTime alias and
        /// a separate pair of sort switches.
        /// </summary>
        [Alias("FilterBy_DateTime_Updated")]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] Updated;

        /// <summary>
        /// An ascending sort switch for Updated. It is independent of the descending switch
        /// declared next.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Updated.",
        DontShow = false)]
        public SwitchParameter SortBy_Updated_Ascending;

        /// <summary>
        /// The descending sort switch for Updated. It is false unless named on the command line.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Updated.",
        DontShow = false)]
        public SwitchParameter SortBy_Updated_Descending;

        /// <summary>
        /// The alias name mentions Int32, but the field is Object[], so no number conversion
        /// happens at bind time. A literal -Version 3 arrives as a boxed Int32, while -Version '3'
        /// arrives as the string "3".
        /// </summary>
        [Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "Version.",
        DontShow = false)]
        public Object[] Version;

        /// <summary>
        /// The ascending half of the Version sort pair.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Version.",
        DontShow = false)]
        public SwitchParameter SortBy_Version_Ascending;

        /// <summary>
        /// The descending half of the Version sort pair.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Version.",
        DontShow = false)]
        public SwitchParameter SortBy_Version_Descending;

        /// <summary>
        /// A list parameter with both a plain alias and an _IN alias, like Id. Each element keeps
        /// the type it was given.
        /// </summary>
        [Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] SystemUserId;

        /// <summary>
        /// Name is the only string-typed filter here that has a sort pair. Its _IN alias takes a
        /// list, as in -FilterBy_String_Name_IN a,b.
        /// </summary>
        [Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "Name.",
        DontShow = false)]
        public Object[] Name;

        /// <summary>
        /// The ascending sort switch for Name.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Name.",
        DontShow = false)]
        public SwitchParameter SortBy_Name_Ascending;

        /// <summary>
        /// The descending sort switch for Name. Setting both Name switches binds without error,
        /// because nothing in these declarations ties the pair together.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by Name.",
        DontShow = false)]
        public SwitchParameter SortBy_Name_Descending;

        /// <summary>
        /// Unlike the Guid filters, this has a single alias and is typed string[]. It still accepts
        /// several values separated by commas.
        /// </summary>
        [Alias("FilterBy_Type")]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by Type.",
        DontShow = false)]
        public string[] Type;

        /// <summary>
        /// An Object[] list with a plain alias and an _IN alias. A value piped in as a variable
        /// holding an array binds element by element.
        /// </summary>
        [Alias("FilterBy_Guid_EndpointId", "FilterBy_Guid_EndpointId_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "Endpoint id.",
        DontShow = false)]
        public Object[] EndpointId;

        /// <summary>
        /// An external id filter with its own sort pair below. The alias spells it as a String
        /// filter, but the field itself is Object[].
        /// </summary>
        [Alias("FilterBy_String_ExternalId", "FilterBy_String_ExternalId_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "External id.",
        DontShow = false)]
        public Object[] ExternalId;

        /// <summary>
        /// The ascending sort switch for ExternalId.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by ExternalId.",
        DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Ascending;

        /// <summary>
        /// The descending sort switch for ExternalId.
        /// </summary>
        [Parameter(Mandatory = false,
        HelpMessage = "Sort by ExternalId.",
        DontShow = false)]
        public SwitchParameter SortBy_ExternalId_Descending;

        /// <summary>
        /// A text flag bound the same way as IsDeleted. A value of $false binds as the string
        /// "False", not as a Boolean.
        /// </summary>
        [Alias("FilterBy_Boolean_IsArchived")]
        [Parameter(Mandatory = false,
        HelpMessage = "Is archived.",
        DontShow = false)]
        public string IsArchived;

        /// <summary>
        /// An Object[] list that is reachable as -OrganizationId or through either FilterBy_Guid
        /// alias.
        /// </summary>
        [Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization id.",
        DontShow = false)]
        public Object[] OrganizationId;

        /// <summary>
        /// The last top-level list filter with a pair of aliases. It binds one value or many, with
        /// no conversion.
        /// </summary>
        [Alias("FilterBy_Guid_ResourceId", "FilterBy_Guid_ResourceId_IN")]
        [Parameter(Mandatory = false,
        HelpMessage = "Id of the .",
        DontShow = false)]
        public Object[] ResourceId;

        /// <summary>
        /// The last field that carries an Alias. Every field after it is reached by its full name
        /// or by an unambiguous prefix of that name.
        /// </summary>
        [Alias("FilterBy_PopulatedState")]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by PopulatedState.",
        DontShow = false)]
        public string[] PopulatedState;

        /// <summary>
        /// From here on, each field also carries HideCmdletHelpDoc with the argument false. The
        /// CustomerEndUser prefix is shared by many names, so a shortened prefix such as
        /// -CustomerEndUserC matches several parameters and fails binding as ambiguous.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCreated;

        /// <summary>
        /// A string[] of update values for the CustomerEndUser group. It is bound as text with no
        /// parsing.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserUpdated;

        /// <summary>
        /// An Object[] list. Its element types come straight from the command line.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserSystemUserId;

        /// <summary>
        /// An Object[] organization filter in the CustomerEndUser group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserOrganizationId;

        /// <summary>
        /// An Object[] identity list. A single value binds as a one-element array.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Primary identity.",
        DontShow = false)]
        public Object[] CustomerEndUserPrimaryIdentity;

        /// <summary>
        /// An Object[] list of external ids for the end user. It is distinct from the top-level
        /// ExternalId, which has aliases and sort switches.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of this CustomerEndUser in external endpoint, e.g. Active Directory.",
        DontShow = false)]
        public Object[] CustomerEndUserExternalId;

        /// <summary>
        /// An Object[] list. Quoting a value containing a comma, as in 'a,b', keeps it as one
        /// element.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "First name.",
        DontShow = false)]
        public Object[] CustomerEndUserFirstName;

        /// <summary>
        /// An Object[] list of last names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last name.",
        DontShow = false)]
        public Object[] CustomerEndUserLastName;

        /// <summary>
        /// An Object[] list of full names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Full name.",
        DontShow = false)]
        public Object[] CustomerEndUserFullName;

        /// <summary>
        /// An Object[] list of display names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Display name.",
        DontShow = false)]
        public Object[] CustomerEndUserDisplayName;

        /// <summary>
        /// An Object[] list of principal names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "User principal name.",
        DontShow = false)]
        public Object[] CustomerEndUserUserPrincipalName;

        /// <summary>
        /// An Object[] list of generated identities. Any text in the help message example is not
        /// checked at bind time.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Identity generated by DMA for local users (e.g. userName@computerName.gen).",
        DontShow = false)]
        public Object[] CustomerEndUserGeneratedIdentity;

        /// <summary>
        /// An Object[] list of short identifiers.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "User short identifier.",
        DontShow = false)]
        public Object[] CustomerEndUserShortId;

        /// <summary>
        /// A string[] whose help text names the path CustomerEndUser,AgentSendStatus. Values bind
        /// as raw text, so any spelling is accepted here.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,AgentSendStatus.",
        DontShow = false)]
        public string[] CustomerEndUserAgentSendStatus;

        /// <summary>
        /// A single string flag, bound without Boolean conversion in the same way as IsArchived at
        /// the top level.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is archived.",
        DontShow = false)]
        public string CustomerEndUserIsArchived;

        /// <summary>
        /// The last plain CustomerEndUser field. The CustomerEndUserCustomerDeviceUser group begins
        /// next.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Id of the .",
        DontShow = false)]
        public Object[] CustomerEndUserResourceId;

        /// <summary>
        /// This begins the CustomerEndUserCustomerDeviceUser group. It shares the prefix
        /// CustomerEndUserCustomerDevice with the CustomerEndUserCustomerDevice group, so a name
        /// shortened to that prefix is ambiguous.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserCreated;

        /// <summary>
        /// Update values for the device-user group, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserUpdated;

        /// <summary>
        /// An Object[] system user filter for the device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserSystemUserId;

        /// <summary>
        /// An Object[] organization filter for the device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserOrganizationId;

        /// <summary>
        /// The verbatim @ string keeps its line break and leading spaces, so the help message shows
        /// on two lines with that indentation.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = @"ID of the user using this device.
            Can be empty if this user data is common to all Users using this Device.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserEndUserId;

        /// <summary>
        /// An Object[] list of device ids, paired with the end-user id field above.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the device used by the user above.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserDeviceId;

        /// <summary>
        /// A single string flag for the primary-user property, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is primary user.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserIsPrimaryUser;

        /// <summary>
        /// The first of four single-string flags. Each takes one value, as in
        /// -CustomerEndUserCustomerDeviceUserIsOfficeCompatible yes.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for web apps.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserIsOfficeReadyForWebApps;

        /// <summary>
        /// The second of the four string flags.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for clients.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserIsOfficeReadyForClients;

        /// <summary>
        /// The third of the four string flags.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office compatible.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserIsOfficeCompatible;

        /// <summary>
        /// The fourth string flag, followed by four string[] level filters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office pro plus ready.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserIsOfficeProPlusReady;

        /// <summary>
        /// The first of four string[] level filters. Each accepts several values, unlike the
        /// single-string flags above.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeForWebAppsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserOfficeForWebAppsCompatibilityLevel;

        /// <summary>
        /// The second string[] level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeForClientsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserOfficeForClientsCompatibilityLevel;

        /// <summary>
        /// The third string[] level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserOfficeCompatibilityLevel;

        /// <summary>
        /// The last of the four level filters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeProPlusCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// An Object[] list of versions. A version typed as 16.0 arrives as a Double, and '16.0.1'
        /// arrives as a string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Office versions.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserOfficeVersions;

        /// <summary>
        /// The first of five Object[] version fields. Each binds the values exactly as typed.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Microsoft Internet Explorer version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserInternetExplorerVersion;

        /// <summary>
        /// An Object[] version list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Microsoft Edge version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserEdgeVersion;

        /// <summary>
        /// An Object[] version list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Google Chrome version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserChromeVersion;

        /// <summary>
        /// The last of the five version lists.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Mozilla Firefox version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserFirefoxVersion;

        /// <summary>
        /// A string[] of logon dates, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last logon date.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserLastLogonDate;

        /// <summary>
        /// An Object[] time zone list. Each element keeps its bound type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Time zone.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserTimeZone;

        /// <summary>
        /// A string[] status filter that accepts several values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,AgentStatus.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserAgentStatus;

        /// <summary>
        /// An Object[] list of status messages. A message containing spaces must be quoted to stay
        /// one element.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Detailed information about the current agent status.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserAgentStatusMessage;

        /// <summary>
        /// An Object[] list of agent versions for the device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Agent version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserAgentVersion;

        /// <summary>
        /// A string[] of heartbeat dates, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last heartbeat date of the agent.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserLastAgentHeartbeatDate;

        /// <summary>
        /// A string[] of inventory dates, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Date of the last inventory ran on this device for this user.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserLastInventoryDate;

        /// <summary>
        /// The last device-user field. The module group that starts next extends its prefix with
        /// Module.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,RunningMode.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserRunningMode;

        /// <summary>
        /// This begins the CustomerEndUserCustomerDeviceUserModule group. A name cut off at
        /// ...DeviceUserModule still has to be completed, because twenty-one fields share that
        /// prefix.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleCreated;

        /// <summary>
        /// Module update values, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleUpdated;

        /// <summary>
        /// An Object[] system user filter for modules.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleSystemUserId;

        /// <summary>
        /// An Object[] organization filter for modules.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleOrganizationId;

        /// <summary>
        /// An Object[] list of module names. The doubled Module in the field name is part of its
        /// exact spelling.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the module.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleModuleName;

        /// <summary>
        /// An Object[] list of module versions.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Version of the module.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleModuleVersion;

        /// <summary>
        /// An Object[] list of end-user ids for modules.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the user for which this module runs.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleEndUserId;

        /// <summary>
        /// An Object[] list of device ids for modules.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the device this module runs on.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleDeviceId;

        /// <summary>
        /// A string[] state filter that accepts several values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,State.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleState;

        /// <summary>
        /// An Object[] list of status messages.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Detailed information about the current module state.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUserModuleStatusMessage;

        /// <summary>
        /// A string[] of installation dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Installation date of the module.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleInstallationDate;

        /// <summary>
        /// A string[] of last-updated dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last date the module was updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleLastUpdatedDate;

        /// <summary>
        /// A string[] of uninstallation dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Uninstallation date of the module.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleUninstallationDate;

        /// <summary>
        /// A single string flag. -CustomerEndUserCustomerDeviceUserModuleLicenseConsumed $true
        /// binds the text "True".
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Defines if a license has been consumed for this device.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceUserModuleLicenseConsumed;

        /// <summary>
        /// A string[] of scheduled start dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Scheduled start date.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleScheduledStartDate;

        /// <summary>
        /// A string[] filter for the desired state.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,DesiredState.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleDesiredState;

        /// <summary>
        /// The last module field. The CustomerEndUserCustomer group follows.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,LatestOutcome.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUserModuleLatestOutcome;

        /// <summary>
        /// This begins the CustomerEndUserCustomer group. Its prefix is also the start of the
        /// CustomerEndUserCustomerDevice and CustomerEndUserCustomerProjectStats names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerCreated;

        /// <summary>
        /// Update values for the customer group, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerUpdated;

        /// <summary>
        /// An Object[] system user filter for the customer group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerSystemUserId;

        /// <summary>
        /// An Object[] organization filter for the customer group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerOrganizationId;

        /// <summary>
        /// An Object[] list of domains.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Primary domain.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerPrimaryDomain;

        /// <summary>
        /// An Object[] list of company names. A name with spaces must be quoted to stay one
        /// element.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Company name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerCompanyName;

        /// <summary>
        /// An Object[] list of country names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Country name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerCountryName;

        /// <summary>
        /// An Object[] list of state or province names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "State province name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerStateProvinceName;

        /// <summary>
        /// An Object[] list of city names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "City name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerCityName;

        /// <summary>
        /// A string[] filter for the industry type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Customer,IndustryType.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerIndustryType;

        /// <summary>
        /// A string[] filter for the size bucket.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Customer,CompanySizeBucket.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerCompanySizeBucket;

        /// <summary>
        /// An Object[] list of short identifiers for the customer.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Company short identifier.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerShortId;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Whether this customer is archived or not.",
        DontShow = false)]
        public string CustomerEndUserCustomerIsArchived;

        /// <summary>
        /// A string[] filter for the renewal policy. The doubled Customer in the name is part of
        /// its exact spelling.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Customer,CustomerSubscriptionRenewalPolicy.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerCustomerSubscriptionRenewalPolicy;

        /// <summary>
        /// A string[] of last-access dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last access date of this customer.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerLastAccessed;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Whether or not the customer is the default one.",
        DontShow = false)]
        public string CustomerEndUserCustomerIsDefaultCustomer;

        /// <summary>
        /// A single string flag. It is separate from IsDefaultCustomer, and the two can be given
        /// together.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Whether or not the customer is a demo one.",
        DontShow = false)]
        public string CustomerEndUserCustomerIsDemoCustomer;

        /// <summary>
        /// An Object[] list of workgroup ids. The ProjectStats fields follow.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The workgroup associated with this customer.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerWorkgroupId;

        /// <summary>
        /// This begins the CustomerEndUserCustomerProjectStats group, the deepest customer
        /// subgroup.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerProjectStatsCreated;

        /// <summary>
        /// Update values for the project stats group, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerProjectStatsUpdated;

        /// <summary>
        /// An Object[] system user filter for project stats.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsSystemUserId;

        /// <summary>
        /// An Object[] organization filter for project stats.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsOrganizationId;

        /// <summary>
        /// An Object[] list of project names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Project name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsName;

        /// <summary>
        /// A string[] status filter that accepts several values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Customer,ProjectStats,Status.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerProjectStatsStatus;

        /// <summary>
        /// An Object[] list of service ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the service this project belongs to.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsApplicationServiceId;

        /// <summary>
        /// A single string flag, bound as text like the other Is fields.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).",
        DontShow = false)]
        public string CustomerEndUserCustomerProjectStatsIsNotGenerated;

        /// <summary>
        /// A string[] filter for the service type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Customer,ProjectStats,ApplicationServiceType.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerProjectStatsApplicationServiceType;

        /// <summary>
        /// An Object[] list of external project ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsExternalProjectId;

        /// <summary>
        /// An Object[] list of offering instance ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the corresponding offering instance.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerProjectStatsOfferingInstanceId;

        /// <summary>
        /// This begins the first of four ExtendedProperty groups. Each group uses the same eight
        /// suffixes with matching help text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerExtendedPropertyCreated;

        /// <summary>
        /// Update values for the customer-level extended property group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerExtendedPropertyUpdated;

        /// <summary>
        /// An Object[] system user filter for this group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerExtendedPropertySystemUserId;

        /// <summary>
        /// An Object[] list of reference entity types.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity type.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerExtendedPropertyReferenceEntityType;

        /// <summary>
        /// An Object[] list of reference entity ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity id.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerExtendedPropertyReferenceEntityId;

        /// <summary>
        /// An Object[] list of property names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerExtendedPropertyName;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is encrypted.",
        DontShow = false)]
        public string CustomerEndUserCustomerExtendedPropertyIsEncrypted;

        /// <summary>
        /// The last field of the customer-level extended property group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Workgroup organization id.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// This begins the CustomerEndUserActiveSubscription group. Its suffixes and help text are
        /// repeated in the CustomerEndUserSubscription group further down, so editing one set
        /// leaves the other unchanged.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Gets or sets the create date.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionCreated;

        /// <summary>
        /// Update values for the active subscription group, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The update date.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionUpdated;

        /// <summary>
        /// An Object[] filter for the creating system user.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID of the original creator.",
        DontShow = false)]
        public Object[] CustomerEndUserActiveSubscriptionSystemUserId;

        /// <summary>
        /// An Object[] list of workgroup organization ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The organization ID associated with the subscription.",
        DontShow = false)]
        public Object[] CustomerEndUserActiveSubscriptionWorkgroupOrganizationId;

        /// <summary>
        /// A string[] of start dates. The doubled Subscription in the name is part of its spelling.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the subscription will start and all the benefits apply.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionSubscriptionStartDate;

        /// <summary>
        /// A string[] of end dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the subscription will end and all the benefits stop.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionSubscriptionEndDate;

        /// <summary>
        /// A string[] of billing start dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the charge will start.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionBillingStartDate;

        /// <summary>
        /// A string[] of billing end dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the charge will end.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionBillingEndDate;

        /// <summary>
        /// An Object[] list of SKU ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The product sku ID.",
        DontShow = false)]
        public Object[] CustomerEndUserActiveSubscriptionProductSkuId;

        /// <summary>
        /// An Object[] list. -CustomerEndUserActiveSubscriptionAgreementMonths 12,24 binds two
        /// boxed Int32 values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The number of months a customer agreed to continue their subscription.",
        DontShow = false)]
        public Object[] CustomerEndUserActiveSubscriptionAgreementMonths;

        /// <summary>
        /// A string[] filter for the proration type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionProrationType.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionSubscriptionProrationType;

        /// <summary>
        /// The verbatim @ string keeps its line break, so the help lists the 1, 3 and 12 values on
        /// a second, indented line. The field itself accepts any object, not only those three.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = @"The billing frequency months.
            Monthly = 1, Quarterly = 3, Annual = 12",
        DontShow = false)]
        public Object[] CustomerEndUserActiveSubscriptionBillingFrequencyMonths;

        /// <summary>
        /// A string[] filter for the process state.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionProcessState.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionSubscriptionProcessState;

        /// <summary>
        /// A string[] error code filter. Codes bind as text even when they are typed as numbers.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,ErrorCode.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionErrorCode;

        /// <summary>
        /// The last active subscription field. The CustomerEndUserCustomerDevice group follows.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionRenewalPolicy.",
        DontShow = false)]
        public string[] CustomerEndUserActiveSubscriptionSubscriptionRenewalPolicy;

        /// <summary>
        /// This begins the CustomerEndUserCustomerDevice group, the largest group. Its names start
        /// with the same text as the CustomerEndUserCustomerDeviceCustomerDeviceUser names declared
        /// after it.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCreated;

        /// <summary>
        /// Update values for the device group, bound as a string[].
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceUpdated;

        /// <summary>
        /// An Object[] system user filter for devices.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceSystemUserId;

        /// <summary>
        /// An Object[] organization filter for devices.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceOrganizationId;

        /// <summary>
        /// A string[] filter for the desired state.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,DesiredState.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceDesiredState;

        /// <summary>
        /// A string[] filter for the device type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,DeviceType.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceDeviceType;

        /// <summary>
        /// A string[] filter for the platform type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,VirtualPlatformType.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceVirtualPlatformType;

        /// <summary>
        /// An Object[] list of device names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the device.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDeviceName;

        /// <summary>
        /// An Object[] list of ids for the primary end user.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the primary CustomerEndUser for this CustomerDevice.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDevicePrimaryEndUserId;

        /// <summary>
        /// The help text describes a comma-separated list, but PowerShell splits an unquoted a,b,c
        /// into three elements. A quoted 'a,b,c' binds as one string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Comma-separated list of ports.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDevicePorts;

        /// <summary>
        /// An Object[] list of locations.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Location.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceLocation;

        /// <summary>
        /// An Object[] list. An address must be quoted or typed as a string, because an unquoted
        /// dotted address is parsed as a number or fails to parse.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "IP address.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceIpAddress;

        /// <summary>
        /// An Object[] list of system names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the operating system.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceOSName;

        /// <summary>
        /// An Object[] list of system versions.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Version of the operating system.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceOSVersion;

        /// <summary>
        /// An Object[] list of processor names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the processor.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceProcessorName;

        /// <summary>
        /// An Object[] list. A number typed with a fraction, such as 2.5, arrives as a Double.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Max CPU clock speed.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceMaxCPUClockSpeed;

        /// <summary>
        /// An Object[] list. -CustomerEndUserCustomerDeviceAddressWidth 64 binds a boxed Int32 64.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Address width of the device.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceAddressWidth;

        /// <summary>
        /// An Object[] list of core counts.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Number of cores.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceNumberOfCores;

        /// <summary>
        /// An Object[] list of manufacturers.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Manufacturer of the device.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceManufacturer;

        /// <summary>
        /// An Object[] list of models.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The device model.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceModel;

        /// <summary>
        /// An Object[] list. A literal 4GB evaluates to 4294967296, which is wider than Int32, so
        /// it arrives as an Int64.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Total disk space.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDiskSpaceTotal;

        /// <summary>
        /// An Object[] list of free-space values, with the same literal handling as the total.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Free disk space.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDiskSpaceFree;

        /// <summary>
        /// An Object[] list. A literal such as 8GB arrives as the number 8589934592.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Total RAM size.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceRAMSizeTotal;

        /// <summary>
        /// An Object[] list of hash values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Hardware hash.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceHardwareHash;

        /// <summary>
        /// An Object[] list of external ids for the device.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Id of this Device in external endpoint, e.g. Active Directory.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExternalId;

        /// <summary>
        /// A string[] filter for the domain join status.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,DomainJoinStatus.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceDomainJoinStatus;

        /// <summary>
        /// An Object[] list of download speeds.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Download speed.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDownloadSpeed;

        /// <summary>
        /// An Object[] list of upload speeds.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Upload speed.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceUploadSpeed;

        /// <summary>
        /// An Object[] list of latency values.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Network latency.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceNetworkLatency;

        /// <summary>
        /// An Object[] list of languages.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Primary device language.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDevicePrimaryDeviceLanguage;

        /// <summary>
        /// An Object[] list. Several versions can be given as a comma list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Dot net versions.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDotNetVersions;

        /// <summary>
        /// An Object[] list of serial numbers. A serial made only of digits arrives as a number
        /// unless it is quoted.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Device serial number.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceSerialNumber;

        /// <summary>
        /// An Object[] list of addresses. Quote them so the separators stay inside one string.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Primary MAC address.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDevicePrimaryMACAddress;

        /// <summary>
        /// A string[] agent status filter for the device level.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,AgentStatus.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceAgentStatus;

        /// <summary>
        /// An Object[] list of agent versions for the device level.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Agent version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceAgentVersion;

        /// <summary>
        /// The first of four single-string device flags. They mirror the device-user flags declared
        /// earlier.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for web apps.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceIsOfficeReadyForWebApps;

        /// <summary>
        /// The second device flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for clients.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceIsOfficeReadyForClients;

        /// <summary>
        /// The third device flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office compatible.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceIsOfficeCompatible;

        /// <summary>
        /// The fourth device flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office pro plus ready.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceIsOfficeProPlusReady;

        /// <summary>
        /// The first of four string[] device level filters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,OfficeForWebAppsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceOfficeForWebAppsCompatibilityLevel;

        /// <summary>
        /// The second device level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,OfficeForClientsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceOfficeForClientsCompatibilityLevel;

        /// <summary>
        /// The third device level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,OfficeCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceOfficeCompatibilityLevel;

        /// <summary>
        /// The fourth device level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,OfficeProPlusCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// An Object[] list of friendly names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Friendly name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceFriendlyName;

        /// <summary>
        /// An Object[] list of DNS names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "DNS name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceDnsName;

        /// <summary>
        /// An Object[] list of host device ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Device Id of the Host.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceHostId;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is archived.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceIsArchived;

        /// <summary>
        /// An Object[] list of resource ids for devices.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Id of the .",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceResourceId;

        /// <summary>
        /// A string[] of logon times, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Date of the last logon, if the device is a VM.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceLastLogonTime;

        /// <summary>
        /// An Object[] list of user names. This is the last plain device field.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the last logged on user, if the device is a VM.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceLastLoggedOnUserName;

        /// <summary>
        /// This begins the CustomerEndUserCustomerDeviceCustomerDeviceUser group. It repeats every
        /// suffix of the CustomerEndUserCustomerDeviceUser group under a longer prefix, and the two
        /// sets are separate fields.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserCreated;

        /// <summary>
        /// Update values for this nested device-user group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserUpdated;

        /// <summary>
        /// An Object[] system user filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserSystemUserId;

        /// <summary>
        /// An Object[] organization filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserOrganizationId;

        /// <summary>
        /// Like its twin above, the verbatim @ string makes the help message span two lines with
        /// leading spaces.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = @"ID of the user using this device.
            Can be empty if this user data is common to all Users using this Device.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserEndUserId;

        /// <summary>
        /// An Object[] list of device ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the device used by the user above.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserDeviceId;

        /// <summary>
        /// A single string flag for the primary-user property.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is primary user.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserIsPrimaryUser;

        /// <summary>
        /// The first of four single-string flags in the nested group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for web apps.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserIsOfficeReadyForWebApps;

        /// <summary>
        /// The second nested flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office ready for clients.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserIsOfficeReadyForClients;

        /// <summary>
        /// The third nested flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office compatible.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserIsOfficeCompatible;

        /// <summary>
        /// The fourth nested flag.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is office pro plus ready.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserIsOfficeProPlusReady;

        /// <summary>
        /// The first of four string[] level filters in the nested group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,OfficeForWebAppsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserOfficeForWebAppsCompatibilityLevel;

        /// <summary>
        /// The second nested level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,OfficeForClientsCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserOfficeForClientsCompatibilityLevel;

        /// <summary>
        /// The third nested level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,OfficeCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserOfficeCompatibilityLevel;

        /// <summary>
        /// The fourth nested level filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,OfficeProPlusCompatibilityLevel.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserOfficeProPlusCompatibilityLevel;

        /// <summary>
        /// An Object[] list of versions, bound as typed.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Office versions.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserOfficeVersions;

        /// <summary>
        /// The first of five nested version lists.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Microsoft Internet Explorer version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserInternetExplorerVersion;

        /// <summary>
        /// A nested version list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Microsoft Edge version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserEdgeVersion;

        /// <summary>
        /// A nested version list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Google Chrome version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserChromeVersion;

        /// <summary>
        /// The last nested version list.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Mozilla Firefox version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserFirefoxVersion;

        /// <summary>
        /// A string[] of logon dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last logon date.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserLastLogonDate;

        /// <summary>
        /// An Object[] list of time zones.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Time zone.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserTimeZone;

        /// <summary>
        /// A string[] status filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,AgentStatus.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserAgentStatus;

        /// <summary>
        /// An Object[] list of status messages.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Detailed information about the current agent status.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserAgentStatusMessage;

        /// <summary>
        /// An Object[] list of agent versions.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Agent version.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserAgentVersion;

        /// <summary>
        /// A string[] of heartbeat dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last heartbeat date of the agent.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserLastAgentHeartbeatDate;

        /// <summary>
        /// A string[] of inventory dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Date of the last inventory ran on this device for this user.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserLastInventoryDate;

        /// <summary>
        /// The last nested device-user field. The nested module group follows.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUser,RunningMode.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserRunningMode;

        /// <summary>
        /// This begins the nested module group. It repeats the
        /// CustomerEndUserCustomerDeviceUserModule suffixes under the device prefix.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleCreated;

        /// <summary>
        /// Update values for nested modules.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleUpdated;

        /// <summary>
        /// An Object[] system user filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleSystemUserId;

        /// <summary>
        /// An Object[] organization filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Organization ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleOrganizationId;

        /// <summary>
        /// An Object[] list of module names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name of the module.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleModuleName;

        /// <summary>
        /// An Object[] list of module versions.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Version of the module.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleModuleVersion;

        /// <summary>
        /// An Object[] list of end-user ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the user for which this module runs.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleEndUserId;

        /// <summary>
        /// An Object[] list of device ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "ID of the device this module runs on.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleDeviceId;

        /// <summary>
        /// A string[] state filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUserModule,State.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleState;

        /// <summary>
        /// An Object[] list of status messages.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Detailed information about the current module state.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleStatusMessage;

        /// <summary>
        /// A string[] of installation dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Installation date of the module.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleInstallationDate;

        /// <summary>
        /// A string[] of last-updated dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Last date the module was updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleLastUpdatedDate;

        /// <summary>
        /// A string[] of uninstallation dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Uninstallation date of the module.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleUninstallationDate;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Defines if a license has been consumed for this device.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceCustomerDeviceUserModuleLicenseConsumed;

        /// <summary>
        /// A string[] of scheduled start dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Scheduled start date.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleScheduledStartDate;

        /// <summary>
        /// A string[] filter for the desired state.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUserModule,DesiredState.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleDesiredState;

        /// <summary>
        /// The last nested module field.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,CustomerDevice,CustomerDeviceUserModule,LatestOutcome.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceCustomerDeviceUserModuleLatestOutcome;

        /// <summary>
        /// This begins the device-level extended property group, the second of the four groups that
        /// share the same eight suffixes.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceExtendedPropertyCreated;

        /// <summary>
        /// Update values for device extended properties.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserCustomerDeviceExtendedPropertyUpdated;

        /// <summary>
        /// An Object[] system user filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExtendedPropertySystemUserId;

        /// <summary>
        /// An Object[] list of reference entity types.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity type.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExtendedPropertyReferenceEntityType;

        /// <summary>
        /// An Object[] list of reference entity ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity id.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExtendedPropertyReferenceEntityId;

        /// <summary>
        /// An Object[] list of property names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExtendedPropertyName;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is encrypted.",
        DontShow = false)]
        public string CustomerEndUserCustomerDeviceExtendedPropertyIsEncrypted;

        /// <summary>
        /// The last field of the device extended property group.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Workgroup organization id.",
        DontShow = false)]
        public Object[] CustomerEndUserCustomerDeviceExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// This begins the third extended property group, which sits directly under
        /// CustomerEndUser.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] CustomerEndUserExtendedPropertyCreated;

        /// <summary>
        /// Update values for end-user extended properties.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] CustomerEndUserExtendedPropertyUpdated;

        /// <summary>
        /// An Object[] system user filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] CustomerEndUserExtendedPropertySystemUserId;

        /// <summary>
        /// An Object[] list of reference entity types.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity type.",
        DontShow = false)]
        public Object[] CustomerEndUserExtendedPropertyReferenceEntityType;

        /// <summary>
        /// An Object[] list of reference entity ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity id.",
        DontShow = false)]
        public Object[] CustomerEndUserExtendedPropertyReferenceEntityId;

        /// <summary>
        /// An Object[] list of property names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name.",
        DontShow = false)]
        public Object[] CustomerEndUserExtendedPropertyName;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is encrypted.",
        DontShow = false)]
        public string CustomerEndUserExtendedPropertyIsEncrypted;

        /// <summary>
        /// The last end-user extended property field.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Workgroup organization id.",
        DontShow = false)]
        public Object[] CustomerEndUserExtendedPropertyWorkgroupOrganizationId;

        /// <summary>
        /// This begins the CustomerEndUserSubscription group, which mirrors the ActiveSubscription
        /// suffixes field for field.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Gets or sets the create date.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionCreated;

        /// <summary>
        /// Update values for subscriptions.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The update date.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionUpdated;

        /// <summary>
        /// An Object[] filter for the creating system user.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID of the original creator.",
        DontShow = false)]
        public Object[] CustomerEndUserSubscriptionSystemUserId;

        /// <summary>
        /// An Object[] list of workgroup organization ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The organization ID associated with the subscription.",
        DontShow = false)]
        public Object[] CustomerEndUserSubscriptionWorkgroupOrganizationId;

        /// <summary>
        /// A string[] of start dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the subscription will start and all the benefits apply.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionSubscriptionStartDate;

        /// <summary>
        /// A string[] of end dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the subscription will end and all the benefits stop.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionSubscriptionEndDate;

        /// <summary>
        /// A string[] of billing start dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the charge will start.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionBillingStartDate;

        /// <summary>
        /// A string[] of billing end dates.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The date when the charge will end.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionBillingEndDate;

        /// <summary>
        /// An Object[] list of SKU ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The product sku ID.",
        DontShow = false)]
        public Object[] CustomerEndUserSubscriptionProductSkuId;

        /// <summary>
        /// An Object[] list of month counts.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "The number of months a customer agreed to continue their subscription.",
        DontShow = false)]
        public Object[] CustomerEndUserSubscriptionAgreementMonths;

        /// <summary>
        /// A string[] filter for the proration type.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionProrationType.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionSubscriptionProrationType;

        /// <summary>
        /// The verbatim @ string keeps the second help line with its indentation, as in the
        /// ActiveSubscription twin.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = @"The billing frequency months.
            Monthly = 1, Quarterly = 3, Annual = 12",
        DontShow = false)]
        public Object[] CustomerEndUserSubscriptionBillingFrequencyMonths;

        /// <summary>
        /// A string[] filter for the process state.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionProcessState.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionSubscriptionProcessState;

        /// <summary>
        /// A string[] error code filter, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Subscription,ErrorCode.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionErrorCode;

        /// <summary>
        /// The last subscription field. The final extended property group follows.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionRenewalPolicy.",
        DontShow = false)]
        public string[] CustomerEndUserSubscriptionSubscriptionRenewalPolicy;

        /// <summary>
        /// This begins the top-level extended property group. These names have no CustomerEndUser
        /// prefix, so -ExtendedProperty alone is still ambiguous across its eight fields.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Created.",
        DontShow = false)]
        public string[] ExtendedPropertyCreated;

        /// <summary>
        /// Update values for top-level extended properties.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Updated.",
        DontShow = false)]
        public string[] ExtendedPropertyUpdated;

        /// <summary>
        /// An Object[] system user filter.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "System user ID.",
        DontShow = false)]
        public Object[] ExtendedPropertySystemUserId;

        /// <summary>
        /// An Object[] list of reference entity types.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity type.",
        DontShow = false)]
        public Object[] ExtendedPropertyReferenceEntityType;

        /// <summary>
        /// An Object[] list of reference entity ids.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Reference entity id.",
        DontShow = false)]
        public Object[] ExtendedPropertyReferenceEntityId;

        /// <summary>
        /// An Object[] list of property names.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Name.",
        DontShow = false)]
        public Object[] ExtendedPropertyName;

        /// <summary>
        /// A single string flag, bound as text.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Is encrypted.",
        DontShow = false)]
        public string ExtendedPropertyIsEncrypted;

        /// <summary>
        /// The last declared parameter. It is an Object[] like the other workgroup organization
        /// filters.
        /// </summary>
        [HideCmdletHelpDoc(false)]
        [Parameter(Mandatory = false,
        HelpMessage = "Workgroup organization id.",
        DontShow = false)]
        public Object[] ExtendedPropertyWorkgroupOrganizationId;
#endregion
    }
}
