/*
 * Declares the optional inputs of the Get-BT_CustomerDevice cmdlet as public fields that the
 * PowerShell runtime fills by name before the cmdlet's processing runs. Fields in the first region
 * pair a filter value, reachable under one or two FilterBy_ aliases, with an Ascending and a
 * Descending sort switch where the field has them. Later regions hold filters named by stacked
 * prefixes such as CustomerDeviceUser or CustomerEndUserCustomer, with no aliases. No field
 * declares a position, a parameter set or pipeline input, so each value is passed by name and any
 * mix may be combined. Unbound reference fields stay null.
 */
using WelsaDex.PowerShellCore;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents an MSPC device (computer, tablet, smartphone...)
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_CustomerDevice")]
    [Description("Represents an MSPC device (computer, tablet, smartphone...).")]
    public partial class GetBTCustomerDevice : BTBaseCmdLet
	{
		#region "Parameters"
		/// <summary>
		/// An int, so an omitted -PageOffset leaves 0, the same value as an explicit -PageOffset 0;
		/// the field alone cannot tell the two apart. A text argument that does not convert to an
		/// integer, such as 'two', stops at binding with a parameter binding error before any
		/// processing starts.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
		public int PageOffset;

		/// <summary>
		/// Set by naming it alone, as -RetrieveAll; -RetrieveAll:$false binds it explicitly as not
		/// present. No attribute here makes it exclusive with PageOffset, so both can reach the
		/// cmdlet in the same call.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
		public SwitchParameter RetrieveAll;

		/// <summary>
		/// Declared as bool rather than SwitchParameter, so PowerShell requires a value:
		/// -ShouldUnmaskProperties $true binds, while naming it with no argument stops with a
		/// missing-argument error. Omitted, it stays false.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
		public bool ShouldUnmaskProperties;

		/// <summary>
		/// Both aliases bind this same field, so -Id, -FilterBy_Guid_Id and -FilterBy_Guid_Id_IN
		/// are interchangeable; giving two of them in one command is rejected because the parameter
		/// would be bound twice. Being object[], no conversion to Guid happens at binding: a quoted
		/// ID stays a string, and a single value arrives as a one-element array.
		/// </summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
		public object[] Id;

		/// <summary>
		/// A string rather than a bool, so the field holds null when omitted or whatever text was
		/// given. Passing $true binds the text "True"; other text, such as "yes", is also accepted
		/// at binding.
		/// </summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
		public string IsDeleted;

		/// <summary>
		/// The alias carries a DateTime type word, but the field is string[], so no date parsing
		/// happens during binding and a [datetime] argument is turned into its text form.
		/// Comma-separated values each become one array element.
		/// </summary>
		[Alias("FilterBy_DateTime_Created")]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] Created;

		/// <summary>
		/// Ascending and descending are two independent switches without aliases, so a caller may
		/// set either, both or neither; the attributes here enforce no choice between them.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Ascending;

		/// <summary>
		/// The help text is the same as the ascending switch's, so in help output only the
		/// parameter name shows the direction.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Descending;

		/// <summary>
		/// Same shape as Created: text values only, one alias, and a sort pair just below.
		/// </summary>
		[Alias("FilterBy_DateTime_Updated")]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] Updated;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Descending;

		/// <summary>
		/// The Int32 type word lives only in the alias; because the field is object[], -Version 3
		/// binds an int while -Version '3' binds a string, and both are accepted.
		/// </summary>
		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
		public object[] Version;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Descending;

		/// <summary>
		/// Like the other Guid-named filters in this region (Id, OrganizationId, PrimaryEndUserId,
		/// HostId and ResourceId), this one has no sort switches.
		/// </summary>
		[Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] SystemUserId;

		/// <summary>
		/// The CustomerDeviceUserOrganizationId and CustomerEndUser...OrganizationId fields further
		/// down are separate parameters with their own names, not aliases of this one.
		/// </summary>
		[Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] OrganizationId;

		/// <summary>
		/// A string[] with one alias and no _IN form, unlike the object[] filters. No ValidateSet
		/// is declared, so any text binds: -DesiredState a,b yields a two-element array, and a
		/// misspelled state name is not caught during binding.
		/// </summary>
		[Alias("FilterBy_DesiredState")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DesiredState.", DontShow = false)]
		public string[] DesiredState;

		/// <summary>
		/// Follows the DesiredState pattern: free-text values, one alias, no sort pair.
		/// </summary>
		[Alias("FilterBy_DeviceType")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DeviceType.", DontShow = false)]
		public string[] DeviceType;

		/// <summary>
		/// Naming it with no value is a missing-argument error, while -VirtualPlatformType @()
		/// binds an empty array, which differs from the null left when the parameter is omitted.
		/// </summary>
		[Alias("FilterBy_VirtualPlatformType")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by VirtualPlatformType.", DontShow = false)]
		public string[] VirtualPlatformType;

		/// <summary>
		/// Parameter names match case-insensitively, so -devicename binds here too; the values
		/// themselves keep the case they were given in.
		/// </summary>
		[Alias("FilterBy_String_DeviceName", "FilterBy_String_DeviceName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name of the device.", DontShow = false)]
		public object[] DeviceName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DeviceName.", DontShow = false)]
		public SwitchParameter SortBy_DeviceName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DeviceName.", DontShow = false)]
		public SwitchParameter SortBy_DeviceName_Descending;

		/// <summary>
		/// Takes an object[] like Id, so a malformed ID text still binds; nothing converts or
		/// checks it as a Guid here.
		/// </summary>
		[Alias("FilterBy_Guid_PrimaryEndUserId", "FilterBy_Guid_PrimaryEndUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID of the primary CustomerEndUser for this CustomerDevice.", DontShow = false)]
		public object[] PrimaryEndUserId;

		/// <summary>
		/// On the command line an unquoted comma builds an array: -Ports 80,443 binds two int
		/// elements, while -Ports '80,443' binds one string element holding comma-separated text.
		/// </summary>
		[Alias("FilterBy_String_Ports", "FilterBy_String_Ports_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Comma-separated list of ports.", DontShow = false)]
		public object[] Ports;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Ports.", DontShow = false)]
		public SwitchParameter SortBy_Ports_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Ports.", DontShow = false)]
		public SwitchParameter SortBy_Ports_Descending;

		/// <summary>
		/// Location filter with the usual two aliases and a sort pair; values bind in whatever type
		/// the argument had.
		/// </summary>
		[Alias("FilterBy_String_Location", "FilterBy_String_Location_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Location.", DontShow = false)]
		public object[] Location;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Location.", DontShow = false)]
		public SwitchParameter SortBy_Location_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Location.", DontShow = false)]
		public SwitchParameter SortBy_Location_Descending;

		/// <summary>
		/// Values are not checked as addresses at binding; any object lands in the object[] as
		/// given.
		/// </summary>
		[Alias("FilterBy_String_IpAddress", "FilterBy_String_IpAddress_IN")]
		[Parameter(Mandatory = false, HelpMessage = "IP address.", DontShow = false)]
		public object[] IpAddress;

		[Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
		public SwitchParameter SortBy_IpAddress_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by IpAddress.", DontShow = false)]
		public SwitchParameter SortBy_IpAddress_Descending;

		/// <summary>
		/// Operating-system name filter, with its sort pair right below.
		/// </summary>
		[Alias("FilterBy_String_OSName", "FilterBy_String_OSName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name of the operating system.", DontShow = false)]
		public object[] OSName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by OSName.", DontShow = false)]
		public SwitchParameter SortBy_OSName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by OSName.", DontShow = false)]
		public SwitchParameter SortBy_OSName_Descending;

		/// <summary>
		/// Because the field is object[], a [version] object passed here keeps that type rather
		/// than being turned into text, unlike the string[] date fields.
		/// </summary>
		[Alias("FilterBy_String_OSVersion", "FilterBy_String_OSVersion_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version of the operating system.", DontShow = false)]
		public object[] OSVersion;

		[Parameter(Mandatory = false, HelpMessage = "Sort by OSVersion.", DontShow = false)]
		public SwitchParameter SortBy_OSVersion_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by OSVersion.", DontShow = false)]
		public SwitchParameter SortBy_OSVersion_Descending;

		/// <summary>
		/// Processor name filter; like the other String-tagged aliases it has an _IN twin naming
		/// the same field.
		/// </summary>
		[Alias("FilterBy_String_ProcessorName", "FilterBy_String_ProcessorName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name of the processor.", DontShow = false)]
		public object[] ProcessorName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ProcessorName.", DontShow = false)]
		public SwitchParameter SortBy_ProcessorName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ProcessorName.", DontShow = false)]
		public SwitchParameter SortBy_ProcessorName_Descending;

		/// <summary>
		/// The Double type word is only in the alias; -MaxCPUClockSpeed 2.5 binds a double and
		/// -MaxCPUClockSpeed '2.5' a string, both into the same object[].
		/// </summary>
		[Alias("FilterBy_Double_MaxCPUClockSpeed", "FilterBy_Double_MaxCPUClockSpeed_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Max CPU clock speed.", DontShow = false)]
		public object[] MaxCPUClockSpeed;

		[Parameter(Mandatory = false, HelpMessage = "Sort by MaxCPUClockSpeed.", DontShow = false)]
		public SwitchParameter SortBy_MaxCPUClockSpeed_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by MaxCPUClockSpeed.", DontShow = false)]
		public SwitchParameter SortBy_MaxCPUClockSpeed_Descending;

		/// <summary>
		/// -AddressWidth 64 binds one int; -AddressWidth 32,64 forms a two-element array.
		/// </summary>
		[Alias("FilterBy_Int32_AddressWidth", "FilterBy_Int32_AddressWidth_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Address width of the device.", DontShow = false)]
		public object[] AddressWidth;

		[Parameter(Mandatory = false, HelpMessage = "Sort by AddressWidth.", DontShow = false)]
		public SwitchParameter SortBy_AddressWidth_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by AddressWidth.", DontShow = false)]
		public SwitchParameter SortBy_AddressWidth_Descending;

		/// <summary>
		/// Same Int32 alias pattern as Version and AddressWidth, with its own sort pair.
		/// </summary>
		[Alias("FilterBy_Int32_NumberOfCores", "FilterBy_Int32_NumberOfCores_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Number of cores.", DontShow = false)]
		public object[] NumberOfCores;

		[Parameter(Mandatory = false, HelpMessage = "Sort by NumberOfCores.", DontShow = false)]
		public SwitchParameter SortBy_NumberOfCores_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by NumberOfCores.", DontShow = false)]
		public SwitchParameter SortBy_NumberOfCores_Descending;

		/// <summary>
		/// Manufacturer text filter; quoted names containing spaces bind as one element, unquoted
		/// words after the first become positional arguments and fail to bind, since no field takes
		/// a position.
		/// </summary>
		[Alias("FilterBy_String_Manufacturer", "FilterBy_String_Manufacturer_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Manufacturer of the device.", DontShow = false)]
		public object[] Manufacturer;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Manufacturer.", DontShow = false)]
		public SwitchParameter SortBy_Manufacturer_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Manufacturer.", DontShow = false)]
		public SwitchParameter SortBy_Manufacturer_Descending;

		/// <summary>
		/// Model filter with the same quoting rule as Manufacturer.
		/// </summary>
		[Alias("FilterBy_String_Model", "FilterBy_String_Model_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The device model.", DontShow = false)]
		public object[] Model;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Model.", DontShow = false)]
		public SwitchParameter SortBy_Model_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by Model.", DontShow = false)]
		public SwitchParameter SortBy_Model_Descending;

		/// <summary>
		/// PowerShell size suffixes work here: 500GB evaluates to 536870912000, which exceeds the
		/// Int32 range, so the element binds as a long, matching the Int64 word in the alias; 1GB
		/// is 1073741824, which fits an int and stays one.
		/// </summary>
		[Alias("FilterBy_Int64_DiskSpaceTotal", "FilterBy_Int64_DiskSpaceTotal_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Total disk space.", DontShow = false)]
		public object[] DiskSpaceTotal;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DiskSpaceTotal.", DontShow = false)]
		public SwitchParameter SortBy_DiskSpaceTotal_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DiskSpaceTotal.", DontShow = false)]
		public SwitchParameter SortBy_DiskSpaceTotal_Descending;

		/// <summary>
		/// Same Int64 alias as DiskSpaceTotal; nothing here relates the free value to the total, so
		/// each binds on its own.
		/// </summary>
		[Alias("FilterBy_Int64_DiskSpaceFree", "FilterBy_Int64_DiskSpaceFree_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Free disk space.", DontShow = false)]
		public object[] DiskSpaceFree;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DiskSpaceFree.", DontShow = false)]
		public SwitchParameter SortBy_DiskSpaceFree_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DiskSpaceFree.", DontShow = false)]
		public SwitchParameter SortBy_DiskSpaceFree_Descending;

		/// <summary>
		/// The alias says Double, yet -RAMSizeTotal 16 binds an int element, since the object[]
		/// keeps whatever type the argument had.
		/// </summary>
		[Alias("FilterBy_Double_RAMSizeTotal", "FilterBy_Double_RAMSizeTotal_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Total RAM size.", DontShow = false)]
		public object[] RAMSizeTotal;

		[Parameter(Mandatory = false, HelpMessage = "Sort by RAMSizeTotal.", DontShow = false)]
		public SwitchParameter SortBy_RAMSizeTotal_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by RAMSizeTotal.", DontShow = false)]
		public SwitchParameter SortBy_RAMSizeTotal_Descending;

		/// <summary>
		/// Hash text filter with a sort pair; long values are bound unchanged.
		/// </summary>
		[Alias("FilterBy_String_HardwareHash", "FilterBy_String_HardwareHash_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Hardware hash.", DontShow = false)]
		public object[] HardwareHash;

		[Parameter(Mandatory = false, HelpMessage = "Sort by HardwareHash.", DontShow = false)]
		public SwitchParameter SortBy_HardwareHash_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by HardwareHash.", DontShow = false)]
		public SwitchParameter SortBy_HardwareHash_Descending;

		/// <summary>
		/// Targets the device record; CustomerEndUserExternalId and
		/// CustomerEndUserCustomerGroupExternalId lower down are separate parameters for related
		/// records.
		/// </summary>
		[Alias("FilterBy_String_ExternalId", "FilterBy_String_ExternalId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Id of this Device in external endpoint, e.g. Active Directory.", DontShow = false)]
		public object[] ExternalId;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
		public SwitchParameter SortBy_ExternalId_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by ExternalId.", DontShow = false)]
		public SwitchParameter SortBy_ExternalId_Descending;

		/// <summary>
		/// Another free-text state filter with one alias and no sort pair.
		/// </summary>
		[Alias("FilterBy_DomainJoinStatus")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by DomainJoinStatus.", DontShow = false)]
		public string[] DomainJoinStatus;

		/// <summary>
		/// DownloadSpeed, UploadSpeed and NetworkLatency share the Double alias pattern, each with
		/// its own sort pair and each keeping the argument's own numeric or text type.
		/// </summary>
		[Alias("FilterBy_Double_DownloadSpeed", "FilterBy_Double_DownloadSpeed_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Download speed.", DontShow = false)]
		public object[] DownloadSpeed;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DownloadSpeed.", DontShow = false)]
		public SwitchParameter SortBy_DownloadSpeed_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DownloadSpeed.", DontShow = false)]
		public SwitchParameter SortBy_DownloadSpeed_Descending;

		/// <summary>
		/// Upload counterpart of DownloadSpeed; the two are bound independently.
		/// </summary>
		[Alias("FilterBy_Double_UploadSpeed", "FilterBy_Double_UploadSpeed_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Upload speed.", DontShow = false)]
		public object[] UploadSpeed;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UploadSpeed.", DontShow = false)]
		public SwitchParameter SortBy_UploadSpeed_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by UploadSpeed.", DontShow = false)]
		public SwitchParameter SortBy_UploadSpeed_Descending;

		/// <summary>
		/// Latency filter; a value such as 20 binds as an int element, 20.5 as a double.
		/// </summary>
		[Alias("FilterBy_Double_NetworkLatency", "FilterBy_Double_NetworkLatency_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Network latency.", DontShow = false)]
		public object[] NetworkLatency;

		[Parameter(Mandatory = false, HelpMessage = "Sort by NetworkLatency.", DontShow = false)]
		public SwitchParameter SortBy_NetworkLatency_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by NetworkLatency.", DontShow = false)]
		public SwitchParameter SortBy_NetworkLatency_Descending;

		/// <summary>
		/// Language filter; text values bind as given.
		/// </summary>
		[Alias("FilterBy_String_PrimaryDeviceLanguage", "FilterBy_String_PrimaryDeviceLanguage_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Primary device language.", DontShow = false)]
		public object[] PrimaryDeviceLanguage;

		[Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryDeviceLanguage.", DontShow = false)]
		public SwitchParameter SortBy_PrimaryDeviceLanguage_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryDeviceLanguage.", DontShow = false)]
		public SwitchParameter SortBy_PrimaryDeviceLanguage_Descending;

		/// <summary>
		/// An unquoted value such as 4.8 binds as a double rather than the text '4.8'; quote it to
		/// keep the string form.
		/// </summary>
		[Alias("FilterBy_String_DotNetVersions", "FilterBy_String_DotNetVersions_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Dot net versions.", DontShow = false)]
		public object[] DotNetVersions;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DotNetVersions.", DontShow = false)]
		public SwitchParameter SortBy_DotNetVersions_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DotNetVersions.", DontShow = false)]
		public SwitchParameter SortBy_DotNetVersions_Descending;

		/// <summary>
		/// An unquoted -SerialNumber 0123 is read as the number 123, dropping the leading zero;
		/// quoting keeps '0123' as text.
		/// </summary>
		[Alias("FilterBy_String_SerialNumber", "FilterBy_String_SerialNumber_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Device serial number.", DontShow = false)]
		public object[] SerialNumber;

		[Parameter(Mandatory = false, HelpMessage = "Sort by SerialNumber.", DontShow = false)]
		public SwitchParameter SortBy_SerialNumber_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by SerialNumber.", DontShow = false)]
		public SwitchParameter SortBy_SerialNumber_Descending;

		/// <summary>
		/// A value written with colons or dashes is not a number token, so it binds as a string
		/// element.
		/// </summary>
		[Alias("FilterBy_String_PrimaryMACAddress", "FilterBy_String_PrimaryMACAddress_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Primary MAC address.", DontShow = false)]
		public object[] PrimaryMACAddress;

		[Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryMACAddress.", DontShow = false)]
		public SwitchParameter SortBy_PrimaryMACAddress_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by PrimaryMACAddress.", DontShow = false)]
		public SwitchParameter SortBy_PrimaryMACAddress_Descending;

		/// <summary>
		/// An exact name match wins over prefix matching, so -AgentStatus binds here; -AgentS also
		/// resolves here, since no other parameter begins with those letters.
		/// </summary>
		[Alias("FilterBy_AgentStatus")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by AgentStatus.", DontShow = false)]
		public string[] AgentStatus;

		/// <summary>
		/// With AgentStatus above, -Agent alone matches both fields and is rejected as ambiguous;
		/// -AgentV resolves here.
		/// </summary>
		[Alias("FilterBy_String_AgentVersion", "FilterBy_String_AgentVersion_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
		public object[] AgentVersion;

		[Parameter(Mandatory = false, HelpMessage = "Sort by AgentVersion.", DontShow = false)]
		public SwitchParameter SortBy_AgentVersion_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by AgentVersion.", DontShow = false)]
		public SwitchParameter SortBy_AgentVersion_Descending;

		/// <summary>
		/// Like IsDeleted, a string with one alias; null when omitted, otherwise the given text.
		/// </summary>
		[Alias("FilterBy_Boolean_IsOfficeReadyForWebApps")]
		[Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
		public string IsOfficeReadyForWebApps;

		/// <summary>
		/// Same string handling; $false binds as the text "False".
		/// </summary>
		[Alias("FilterBy_Boolean_IsOfficeReadyForClients")]
		[Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
		public string IsOfficeReadyForClients;

		/// <summary>
		/// Same yes/no-as-text pattern with one alias.
		/// </summary>
		[Alias("FilterBy_Boolean_IsOfficeCompatible")]
		[Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
		public string IsOfficeCompatible;

		/// <summary>
		/// Last of the four Office yes/no filters in this region.
		/// </summary>
		[Alias("FilterBy_Boolean_IsOfficeProPlusReady")]
		[Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
		public string IsOfficeProPlusReady;

		/// <summary>
		/// The four compatibility-level filters here are free-text string[] with one alias each and
		/// no sort pair.
		/// </summary>
		[Alias("FilterBy_OfficeForWebAppsCompatibilityLevel")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
		public string[] OfficeForWebAppsCompatibilityLevel;

		[Alias("FilterBy_OfficeForClientsCompatibilityLevel")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfficeForClientsCompatibilityLevel.", DontShow = false)]
		public string[] OfficeForClientsCompatibilityLevel;

		[Alias("FilterBy_OfficeCompatibilityLevel")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfficeCompatibilityLevel.", DontShow = false)]
		public string[] OfficeCompatibilityLevel;

		[Alias("FilterBy_OfficeProPlusCompatibilityLevel")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfficeProPlusCompatibilityLevel.", DontShow = false)]
		public string[] OfficeProPlusCompatibilityLevel;

		/// <summary>
		/// Friendly name filter with two aliases and a sort pair.
		/// </summary>
		[Alias("FilterBy_String_FriendlyName", "FilterBy_String_FriendlyName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Friendly name.", DontShow = false)]
		public object[] FriendlyName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by FriendlyName.", DontShow = false)]
		public SwitchParameter SortBy_FriendlyName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by FriendlyName.", DontShow = false)]
		public SwitchParameter SortBy_FriendlyName_Descending;

		/// <summary>
		/// DNS name filter; text binds as given.
		/// </summary>
		[Alias("FilterBy_String_DnsName", "FilterBy_String_DnsName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "DNS name.", DontShow = false)]
		public object[] DnsName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DnsName.", DontShow = false)]
		public SwitchParameter SortBy_DnsName_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by DnsName.", DontShow = false)]
		public SwitchParameter SortBy_DnsName_Descending;

		/// <summary>
		/// Guid-named filter without sort switches.
		/// </summary>
		[Alias("FilterBy_Guid_HostId", "FilterBy_Guid_HostId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Device Id of the Host.", DontShow = false)]
		public object[] HostId;

		/// <summary>
		/// Separate from CustomerEndUserIsArchived and CustomerEndUserCustomerIsArchived further
		/// down, which bind only under their own names.
		/// </summary>
		[Alias("FilterBy_Boolean_IsArchived")]
		[Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
		public string IsArchived;

		/// <summary>
		/// Guid-named filter; no sort pair.
		/// </summary>
		[Alias("FilterBy_Guid_ResourceId", "FilterBy_Guid_ResourceId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
		public object[] ResourceId;

		/// <summary>
		/// DateTime-tagged alias over a string[], like Created and Updated, with a sort pair.
		/// </summary>
		[Alias("FilterBy_DateTime_LastLogonTime")]
		[Parameter(Mandatory = false, HelpMessage = "Date of the last logon, if the device is a VM.", DontShow = false)]
		public string[] LastLogonTime;

		[Parameter(Mandatory = false, HelpMessage = "Sort by LastLogonTime.", DontShow = false)]
		public SwitchParameter SortBy_LastLogonTime_Ascending;

		[Parameter(Mandatory = false, HelpMessage = "Sort by LastLogonTime.", DontShow = false)]
		public SwitchParameter SortBy_LastLogonTime_Descending;

		/// <summary>
		/// Text filter with the usual two aliases.
		/// </summary>
		[Alias("FilterBy_String_LastLoggedOnUserName", "FilterBy_String_LastLoggedOnUserName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name of the last logged on user, if the device is a VM.", DontShow = false)]
		public object[] LastLoggedOnUserName;

		[Parameter(Mandatory = false, HelpMessage = "Sort by LastLoggedOnUserName.", DontShow = false)]
		public SwitchParameter SortBy_LastLoggedOnUserName_Ascending;

		/// <summary>
		/// Last sort switch; the fields after it have neither aliases nor sort switches.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by LastLoggedOnUserName.", DontShow = false)]
		public SwitchParameter SortBy_LastLoggedOnUserName_Descending;
		#endregion

		#region "Child - CustomerDeviceUser_CustomerDevice parameters"
		/// <summary>
		/// Names in this region carry a related-record prefix instead of an alias, so only the full
		/// name or an unambiguous start binds: -CustomerDeviceUserCreate resolves here, while
		/// -CustomerDeviceUser matches dozens of fields and is rejected as ambiguous.
		/// HideCmdletHelpDoc(false) sits on every field from here to the end and on none above.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerDeviceUserCreated;

		/// <summary>
		/// Text-only like the top-level Updated; no date parsing at binding.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerDeviceUserUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerDeviceUserSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerDeviceUserOrganizationId;

		/// <summary>
		/// The \n and the leading spaces inside this help text are kept verbatim in the help
		/// message string.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.", DontShow = false)]
		public object[] CustomerDeviceUserEndUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.", DontShow = false)]
		public object[] CustomerDeviceUserDeviceId;

		/// <summary>
		/// Yes/no values in this region are strings too, null when omitted.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is primary user.", DontShow = false)]
		public string CustomerDeviceUserIsPrimaryUser;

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
		/// Being object[], an unquoted 16 binds as an int and '16.0' as a string.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Office versions.", DontShow = false)]
		public object[] CustomerDeviceUserOfficeVersions;

		/// <summary>
		/// First of four browser-version filters; each takes an object[] and keeps the argument's
		/// own type.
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
		/// Text-only date filter, unlike the object[] version fields around it.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last logon date.", DontShow = false)]
		public string[] CustomerDeviceUserLastLogonDate;

		/// <summary>
		/// Any object binds; text is not checked against a time-zone list here.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Time zone.", DontShow = false)]
		public object[] CustomerDeviceUserTimeZone;

		/// <summary>
		/// Distinct from the top-level AgentStatus; only this full name or an unambiguous start
		/// binds here.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,AgentStatus.", DontShow = false)]
		public string[] CustomerDeviceUserAgentStatus;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.", DontShow = false)]
		public object[] CustomerDeviceUserAgentStatusMessage;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
		public object[] CustomerDeviceUserAgentVersion;

		/// <summary>
		/// Date filters in this region are string[] with no alias.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.", DontShow = false)]
		public string[] CustomerDeviceUserLastAgentHeartbeatDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.", DontShow = false)]
		public string[] CustomerDeviceUserLastInventoryDate;

		/// <summary>
		/// Free-text state filter; any text binds.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUser,RunningMode.", DontShow = false)]
		public string[] CustomerDeviceUserRunningMode;

		/// <summary>
		/// The prefix grows to CustomerDeviceUserModule here: -CustomerDeviceUserModuleC resolves
		/// to this field, while -CustomerDeviceUserM matches every module field and fails.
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
		/// The word Module appears twice in the declared name; -CustomerDeviceUserModuleName
		/// matches no parameter, so scripts must use the name as declared.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
		public object[] CustomerDeviceUserModuleModuleName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Version of the module.", DontShow = false)]
		public object[] CustomerDeviceUserModuleModuleVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.", DontShow = false)]
		public object[] CustomerDeviceUserModuleEndUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.", DontShow = false)]
		public object[] CustomerDeviceUserModuleDeviceId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,State.", DontShow = false)]
		public string[] CustomerDeviceUserModuleState;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.", DontShow = false)]
		public object[] CustomerDeviceUserModuleStatusMessage;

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
		/// String yes/no filter, null when omitted.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.", DontShow = false)]
		public string CustomerDeviceUserModuleLicenseConsumed;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Scheduled start date.", DontShow = false)]
		public string[] CustomerDeviceUserModuleScheduledStartDate;

		/// <summary>
		/// Unrelated to the top-level DesiredState field despite the shared ending; each binds only
		/// under its own name.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,DesiredState.", DontShow = false)]
		public string[] CustomerDeviceUserModuleDesiredState;

		/// <summary>
		/// Free-text value, no ValidateSet.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerDeviceUserModule,LatestOutcome.", DontShow = false)]
		public string[] CustomerDeviceUserModuleLatestOutcome;
		#endregion

		#region "Child - CustomerEndUser_CustomerDevice parameters"
		/// <summary>
		/// Every field from here through the subscription group begins with CustomerEndUser, so
		/// that start alone is ambiguous; a usable abbreviation has to reach past the next
		/// distinguishing letter.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerEndUserOrganizationId;

		/// <summary>
		/// Identity filter taking any object.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Primary identity.", DontShow = false)]
		public object[] CustomerEndUserPrimaryIdentity;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of this CustomerEndUser in external endpoint, e.g. Active Directory.", DontShow = false)]
		public object[] CustomerEndUserExternalId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "First name.", DontShow = false)]
		public object[] CustomerEndUserFirstName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last name.", DontShow = false)]
		public object[] CustomerEndUserLastName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Full name.", DontShow = false)]
		public object[] CustomerEndUserFullName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Display name.", DontShow = false)]
		public object[] CustomerEndUserDisplayName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "User principal name.", DontShow = false)]
		public object[] CustomerEndUserUserPrincipalName;

		/// <summary>
		/// Object[] filter; text binds unchanged.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Identity generated by DMA for local users (e.g. userName@computerName.gen).", DontShow = false)]
		public object[] CustomerEndUserGeneratedIdentity;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "User short identifier.", DontShow = false)]
		public object[] CustomerEndUserShortId;

		/// <summary>
		/// Free-text state filter for the related record.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,AgentSendStatus.", DontShow = false)]
		public string[] CustomerEndUserAgentSendStatus;

		/// <summary>
		/// String yes/no, separate from the top-level IsArchived.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
		public string CustomerEndUserIsArchived;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
		public object[] CustomerEndUserResourceId;

		/// <summary>
		/// This field and those after it repeat the CustomerDeviceUser set under the longer
		/// CustomerEndUserCustomerDeviceUser prefix; each is its own parameter, so setting one does
		/// not set its shorter twin.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserOrganizationId;

		/// <summary>
		/// Same verbatim \n in the help text as the CustomerDeviceUserEndUserId field.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserEndUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserDeviceId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is primary user.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserIsPrimaryUser;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserIsOfficeReadyForWebApps;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserIsOfficeReadyForClients;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserIsOfficeCompatible;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserIsOfficeProPlusReady;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeForWebAppsCompatibilityLevel.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserOfficeForWebAppsCompatibilityLevel;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeForClientsCompatibilityLevel.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserOfficeForClientsCompatibilityLevel;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeCompatibilityLevel.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserOfficeCompatibilityLevel;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,OfficeProPlusCompatibilityLevel.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserOfficeProPlusCompatibilityLevel;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Office versions.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserOfficeVersions;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserInternetExplorerVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserEdgeVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Google Chrome version.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserChromeVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserFirefoxVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last logon date.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserLastLogonDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Time zone.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserTimeZone;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,AgentStatus.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserAgentStatus;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserAgentStatusMessage;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserAgentVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserLastAgentHeartbeatDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserLastInventoryDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUser,RunningMode.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserRunningMode;

		/// <summary>
		/// Repeats the CustomerDeviceUserModule set under the longer prefix.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleOrganizationId;

		/// <summary>
		/// Keeps the doubled Module word, as in CustomerDeviceUserModuleModuleName.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name of the module.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleModuleName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Version of the module.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleModuleVersion;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleEndUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the device this module runs on.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleDeviceId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,State.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleState;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.", DontShow = false)]
		public object[] CustomerEndUserCustomerDeviceUserModuleStatusMessage;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Installation date of the module.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleInstallationDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleLastUpdatedDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleUninstallationDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.", DontShow = false)]
		public string CustomerEndUserCustomerDeviceUserModuleLicenseConsumed;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Scheduled start date.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleScheduledStartDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,DesiredState.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleDesiredState;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerDeviceUserModule,LatestOutcome.", DontShow = false)]
		public string[] CustomerEndUserCustomerDeviceUserModuleLatestOutcome;

		/// <summary>
		/// CustomerEndUserCustomer is also the start of the CustomerEndUserCustomerDeviceUser
		/// names, and -CustomerEndUserCustomerC matches Created, CompanyName, CountryName,
		/// CityName, CompanySizeBucket and CustomerSubscriptionRenewalPolicy, so it fails as
		/// ambiguous.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Primary domain.", DontShow = false)]
		public object[] CustomerEndUserCustomerPrimaryDomain;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Company name.", DontShow = false)]
		public object[] CustomerEndUserCustomerCompanyName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Country name.", DontShow = false)]
		public object[] CustomerEndUserCustomerCountryName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "State province name.", DontShow = false)]
		public object[] CustomerEndUserCustomerStateProvinceName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "City name.", DontShow = false)]
		public object[] CustomerEndUserCustomerCityName;

		/// <summary>
		/// Free-text industry filter, string[].
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Customer,IndustryType.", DontShow = false)]
		public string[] CustomerEndUserCustomerIndustryType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Customer,CompanySizeBucket.", DontShow = false)]
		public string[] CustomerEndUserCustomerCompanySizeBucket;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Company short identifier.", DontShow = false)]
		public object[] CustomerEndUserCustomerShortId;

		/// <summary>
		/// String yes/no, null when omitted.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.", DontShow = false)]
		public string CustomerEndUserCustomerIsArchived;

		/// <summary>
		/// The doubled Customer word is part of the declared name.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Customer,CustomerSubscriptionRenewalPolicy.", DontShow = false)]
		public string[] CustomerEndUserCustomerCustomerSubscriptionRenewalPolicy;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.", DontShow = false)]
		public string[] CustomerEndUserCustomerLastAccessed;

		/// <summary>
		/// String yes/no; $true binds as "True".
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.", DontShow = false)]
		public string CustomerEndUserCustomerIsDefaultCustomer;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.", DontShow = false)]
		public string CustomerEndUserCustomerIsDemoCustomer;

		/// <summary>
		/// Object[] identifier filter.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.", DontShow = false)]
		public object[] CustomerEndUserCustomerWorkgroupId;

		/// <summary>
		/// Starts the ProjectStats group under the customer prefix.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerProjectStatsCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerProjectStatsUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Project name.", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Customer,ProjectStats,Status.", DontShow = false)]
		public string[] CustomerEndUserCustomerProjectStatsStatus;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsApplicationServiceId;

		/// <summary>
		/// String yes/no like the others.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).", DontShow = false)]
		public string CustomerEndUserCustomerProjectStatsIsNotGenerated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Customer,ProjectStats,ApplicationServiceType.", DontShow = false)]
		public string[] CustomerEndUserCustomerProjectStatsApplicationServiceType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsExternalProjectId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.", DontShow = false)]
		public object[] CustomerEndUserCustomerProjectStatsOfferingInstanceId;

		/// <summary>
		/// Starts the customer-level ExtendedProperty group.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerExtendedPropertyCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerExtendedPropertyUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerExtendedPropertySystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
		public object[] CustomerEndUserCustomerExtendedPropertyReferenceEntityType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
		public object[] CustomerEndUserCustomerExtendedPropertyReferenceEntityId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public object[] CustomerEndUserCustomerExtendedPropertyName;

		/// <summary>
		/// String yes/no, null when omitted.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
		public string CustomerEndUserCustomerExtendedPropertyIsEncrypted;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
		public object[] CustomerEndUserCustomerExtendedPropertyWorkgroupOrganizationId;

		/// <summary>
		/// Starts the ActiveSubscription group; the same field set appears again under
		/// CustomerEndUserSubscription further down.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The update date.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.", DontShow = false)]
		public object[] CustomerEndUserActiveSubscriptionSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.", DontShow = false)]
		public object[] CustomerEndUserActiveSubscriptionWorkgroupOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionSubscriptionStartDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionSubscriptionEndDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionBillingStartDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionBillingEndDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The product sku ID.", DontShow = false)]
		public object[] CustomerEndUserActiveSubscriptionProductSkuId;

		/// <summary>
		/// Object[], so -CustomerEndUserActiveSubscriptionAgreementMonths 12 binds an int element.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.", DontShow = false)]
		public object[] CustomerEndUserActiveSubscriptionAgreementMonths;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionProrationType.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionSubscriptionProrationType;

		/// <summary>
		/// The help lists 1, 3 and 12, but nothing restricts the object[]: a value of 1,3 binds as
		/// a two-element array, and 2 binds too.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12", DontShow = false)]
		public object[] CustomerEndUserActiveSubscriptionBillingFrequencyMonths;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionProcessState.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionSubscriptionProcessState;

		/// <summary>
		/// Free-text error code values, string[].
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,ErrorCode.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionErrorCode;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,ActiveSubscription,SubscriptionRenewalPolicy.", DontShow = false)]
		public string[] CustomerEndUserActiveSubscriptionSubscriptionRenewalPolicy;

		/// <summary>
		/// Starts the CustomerGroup group, which also begins with CustomerEndUserCustomer and so
		/// adds to that prefix's ambiguity.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerGroup,Type.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Endpoint id.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupEndpointId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "External id.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExternalId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
		public string CustomerEndUserCustomerGroupIsArchived;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization id.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupResourceId;

		/// <summary>
		/// Free-text state filter.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,CustomerGroup,PopulatedState.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupPopulatedState;

		/// <summary>
		/// Starts the ExtendedProperty group under the customer-group prefix.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupExtendedPropertyCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserCustomerGroupExtendedPropertyUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExtendedPropertySystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExtendedPropertyReferenceEntityType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExtendedPropertyReferenceEntityId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExtendedPropertyName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
		public string CustomerEndUserCustomerGroupExtendedPropertyIsEncrypted;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
		public object[] CustomerEndUserCustomerGroupExtendedPropertyWorkgroupOrganizationId;

		/// <summary>
		/// Starts the ExtendedProperty group under the bare CustomerEndUser prefix.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public string[] CustomerEndUserExtendedPropertyCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public string[] CustomerEndUserExtendedPropertyUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public object[] CustomerEndUserExtendedPropertySystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
		public object[] CustomerEndUserExtendedPropertyReferenceEntityType;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
		public object[] CustomerEndUserExtendedPropertyReferenceEntityId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public object[] CustomerEndUserExtendedPropertyName;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
		public string CustomerEndUserExtendedPropertyIsEncrypted;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
		public object[] CustomerEndUserExtendedPropertyWorkgroupOrganizationId;

		/// <summary>
		/// Mirrors the ActiveSubscription set; -CustomerEndUserSu matches every field of this group
		/// and is still ambiguous.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Gets or sets the create date.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionCreated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The update date.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionUpdated;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID of the original creator.", DontShow = false)]
		public object[] CustomerEndUserSubscriptionSystemUserId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The organization ID associated with the subscription.", DontShow = false)]
		public object[] CustomerEndUserSubscriptionWorkgroupOrganizationId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the subscription will start and all the benefits apply.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionSubscriptionStartDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the subscription will end and all the benefits stop.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionSubscriptionEndDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the charge will start.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionBillingStartDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The date when the charge will end.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionBillingEndDate;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The product sku ID.", DontShow = false)]
		public object[] CustomerEndUserSubscriptionProductSkuId;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The number of months a customer agreed to continue their subscription.", DontShow = false)]
		public object[] CustomerEndUserSubscriptionAgreementMonths;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionProrationType.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionSubscriptionProrationType;

		/// <summary>
		/// Same verbatim \n in the help text as the ActiveSubscription twin.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The billing frequency months.\n            Monthly = 1, Quarterly = 3, Annual = 12", DontShow = false)]
		public object[] CustomerEndUserSubscriptionBillingFrequencyMonths;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionProcessState.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionSubscriptionProcessState;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Subscription,ErrorCode.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionErrorCode;

		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CustomerEndUser,Subscription,SubscriptionRenewalPolicy.", DontShow = false)]
		public string[] CustomerEndUserSubscriptionSubscriptionRenewalPolicy;

		/// <summary>
		/// These eight fields lack the CustomerEndUser prefix, so -ExtendedProperty matches all
		/// eight and fails, while -ExtendedPropertyN resolves to ExtendedPropertyName.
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
		/// String yes/no, null when omitted.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
		public string ExtendedPropertyIsEncrypted;

		/// <summary>
		/// Any added field needs a name and aliases distinct from every existing parameter and from
		/// PowerShell's common parameters, or the cmdlet's parameter metadata raises an error; a
		/// new name that begins an existing one also changes which abbreviations resolve.
		/// </summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
		public object[] ExtendedPropertyWorkgroupOrganizationId;
		#endregion
	}
}
