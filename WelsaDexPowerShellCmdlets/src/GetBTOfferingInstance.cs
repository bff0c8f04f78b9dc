/*
 * Builds and runs one query for OfferingInstance records from the PowerShell parameters the caller
 * actually bound. InternalProcess turns each bound filter parameter into Filter objects, either
 * directly on the instance or grouped per joined entity in a dictionary keyed by pairs of strings,
 * then adds at most one sort Order. Those pieces go into a single RetrieveRequest carrying the
 * base class's Ticket, the page offset and size, an AND condition and one inner Join per joined
 * entity. Two instance dictionaries, the entity relationship table and the alias table, feed the
 * join helper and the join loop; RetrieveEntities then fetches and converts the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShell.DTOs.BT;
using ObteNix;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
	///<summary>
	///Command allowing retrieval of OfferingInstance. An offering instance represents a deployment of an
	///offering (its metadata) to a customer.
	///</summary>
	[Cmdlet(VerbsCommon.Get, "BT_OfferingInstance")]
	[Description("Represents a deployment of an  to a customer.")]
	public class GetBTOfferingInstance : BTBaseCmdLet
	{
		///<summary>
		///Page size value, indicates the max amount of entities retrieved in one request.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.", DontShow = false)]
		public int PageSize = 100;

		///<summary>
		///Page offset value.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.", DontShow = false)]
		public int PageOffset;

		///<summary>
		///Retrieve all results.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Retrieve all results.", DontShow = false)]
		public SwitchParameter RetrieveAll;

		///<summary>
		///Whether passwords are unmasked.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.", DontShow = false)]
		public bool ShouldUnmaskProperties;

		#region Parameters
		#region Filter parameters
		///<summary>
		///ID.
		///</summary>
		[Alias("FilterBy_Guid_Id", "FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
		public Object[] Id;

		///<summary>
		///Is deleted.
		///</summary>
		[Alias("FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
		public String IsDeleted;

		///<summary>
		///Created.
		///</summary>
		[Alias("FilterBy_DateTime_Created")]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] Created;

		///<summary>
		///Sort by Created.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Ascending;

		///<summary>
		///Sort by Created.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Created.", DontShow = false)]
		public SwitchParameter SortBy_Created_Descending;

		///<summary>
		///Updated.
		///</summary>
		[Alias("FilterBy_DateTime_Updated")]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] Updated;

		///<summary>
		///Sort by Updated.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Ascending;

		///<summary>
		///Sort by Updated.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Updated.", DontShow = false)]
		public SwitchParameter SortBy_Updated_Descending;

		///<summary>
		///Version.
		///</summary>
		[Alias("FilterBy_Int32_Version", "FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
		public Object[] Version;

		///<summary>
		///Sort by Version.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Ascending;

		///<summary>
		///Sort by Version.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Version.", DontShow = false)]
		public SwitchParameter SortBy_Version_Descending;

		///<summary>
		///Name of this specific offering instance.
        ///Can be used to identify different instances of the same offering metadata.
		///</summary>
		[Alias("FilterBy_String_Name", "FilterBy_String_Name_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Name of this specific offering instance.\n            Can be used to identify different instances of the same offering metadata.", DontShow = false)]
		public Object[] Name;

		///<summary>
		///Sort by Name.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
		public SwitchParameter SortBy_Name_Ascending;

		///<summary>
		///Sort by Name.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Name.", DontShow = false)]
		public SwitchParameter SortBy_Name_Descending;

		///<summary>
		///ID of system user by who the offering instance is deployed.
		///</summary>
		[Alias("FilterBy_Guid_SystemUserId", "FilterBy_Guid_SystemUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID of system user by who the offering instance is deployed.", DontShow = false)]
		public Object[] SystemUserId;

		///<summary>
		///ID of the organization representing the customer for which this offering instance is for.
		///</summary>
		[Alias("FilterBy_Guid_OrganizationId", "FilterBy_Guid_OrganizationId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID of the organization representing the customer for which this offering instance is for.", DontShow = false)]
		public Object[] OrganizationId;

		///<summary>
		///ID of associated offering metadata.
		///</summary>
		[Alias("FilterBy_Guid_OfferingMetadataId", "FilterBy_Guid_OfferingMetadataId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "ID of associated offering metadata.", DontShow = false)]
		public Object[] OfferingMetadataId;

		///<summary>
		///The key name of the associated .
		///</summary>
		[Alias("FilterBy_String_KeyName", "FilterBy_String_KeyName_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The key name of the associated .", DontShow = false)]
		public Object[] KeyName;

		///<summary>
		///Sort by KeyName.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
		public SwitchParameter SortBy_KeyName_Ascending;

		///<summary>
		///Sort by KeyName.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by KeyName.", DontShow = false)]
		public SwitchParameter SortBy_KeyName_Descending;

		///<summary>
		///Filter by Status.
		///</summary>
		[Alias("FilterBy_Status")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Status.", DontShow = false)]
		public String[] Status;

		///<summary>
		///Filter by CallbackStatus.
		///</summary>
		[Alias("FilterBy_CallbackStatus")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by CallbackStatus.", DontShow = false)]
		public String[] CallbackStatus;

		///<summary>
		///Filter by ReleaseMode.
		///</summary>
		[Alias("FilterBy_ReleaseMode")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by ReleaseMode.", DontShow = false)]
		public String[] ReleaseMode;

		///<summary>
		///Vendor.
		///</summary>
		[Alias("FilterBy_String_Vendor", "FilterBy_String_Vendor_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Vendor.", DontShow = false)]
		public Object[] Vendor;

		///<summary>
		///Sort by Vendor.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Vendor.", DontShow = false)]
		public SwitchParameter SortBy_Vendor_Ascending;

		///<summary>
		///Sort by Vendor.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Vendor.", DontShow = false)]
		public SwitchParameter SortBy_Vendor_Descending;

		///<summary>
		///Information about how this record was generated.
		///</summary>
		[Alias("FilterBy_String_GeneratedByInformation", "FilterBy_String_GeneratedByInformation_IN")]
		[Parameter(Mandatory = false, HelpMessage = "Information about how this record was generated.", DontShow = false)]
		public Object[] GeneratedByInformation;

		///<summary>
		///Sort by GeneratedByInformation.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedByInformation.", DontShow = false)]
		public SwitchParameter SortBy_GeneratedByInformation_Ascending;

		///<summary>
		///Sort by GeneratedByInformation.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by GeneratedByInformation.", DontShow = false)]
		public SwitchParameter SortBy_GeneratedByInformation_Descending;

		///<summary>
		///The ID of the system user who performs this service.
		///</summary>
		[Alias("FilterBy_Guid_AssignedToUserId", "FilterBy_Guid_AssignedToUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the system user who performs this service.", DontShow = false)]
		public Object[] AssignedToUserId;

		///<summary>
		///The ID of the team who performs this service.
        ///A service can initially be assigned to a team, and then be assigned to a member of that team.
		///</summary>
		[Alias("FilterBy_Guid_AssignedToTeamId", "FilterBy_Guid_AssignedToTeamId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the team who performs this service.\n            A service can initially be assigned to a team, and then be assigned to a member of that team.", DontShow = false)]
		public Object[] AssignedToTeamId;

		///<summary>
		///Completed date. Denotes the running offering instance completed at this date.
		///</summary>
		[Alias("FilterBy_DateTime_CompletedAt")]
		[Parameter(Mandatory = false, HelpMessage = "Completed date. Denotes the running offering instance completed at this date.", DontShow = false)]
		public String[] CompletedAt;

		///<summary>
		///Sort by CompletedAt.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CompletedAt.", DontShow = false)]
		public SwitchParameter SortBy_CompletedAt_Ascending;

		///<summary>
		///Sort by CompletedAt.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by CompletedAt.", DontShow = false)]
		public SwitchParameter SortBy_CompletedAt_Descending;

		///<summary>
		///Due date (due dates are always absolute for solutions).
		///</summary>
		[Alias("FilterBy_DateTime_DueBy")]
		[Parameter(Mandatory = false, HelpMessage = "Due date (due dates are always absolute for solutions).", DontShow = false)]
		public String[] DueBy;

		///<summary>
		///Sort by DueBy.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DueBy.", DontShow = false)]
		public SwitchParameter SortBy_DueBy_Ascending;

		///<summary>
		///Sort by DueBy.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by DueBy.", DontShow = false)]
		public SwitchParameter SortBy_DueBy_Descending;

		///<summary>
		///High-level description.
		///</summary>
		[Alias("FilterBy_String_Description", "FilterBy_String_Description_IN")]
		[Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
		public Object[] Description;

		///<summary>
		///Sort by Description.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Description.", DontShow = false)]
		public SwitchParameter SortBy_Description_Ascending;

		///<summary>
		///Sort by Description.
		///</summary>
		[Parameter(Mandatory = false, HelpMessage = "Sort by Description.", DontShow = false)]
		public SwitchParameter SortBy_Description_Descending;

		///<summary>
		///Filter by Visibility.
		///</summary>
		[Alias("FilterBy_Visibility")]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Visibility.", DontShow = false)]
		public String[] Visibility;

		#region Join parameters
		#region Parameters for join with OfferingMetadata
		///<summary>
		///Created.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] OfferingMetadataCreated;

		///<summary>
		///Updated.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] OfferingMetadataUpdated;

		///<summary>
		///Version.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
		public Object[] OfferingMetadataVersion;

		///<summary>
		///The current OfferingMetadata version in MSPC.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The current OfferingMetadata version in MSPC.", DontShow = false)]
		public Object[] OfferingMetadataEditVersion;

		///<summary>
		///Organization ID of the workgroup that owns this instance.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID of the workgroup that owns this instance.", DontShow = false)]
		public Object[] OfferingMetadataWorkgroupOrganizationId;

		///<summary>
		///Callback handler name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Callback handler name.", DontShow = false)]
		public Object[] OfferingMetadataCallbackHandlerName;

		///<summary>
		///Additional callback handler names.
        ///These are used so each metadata can support
        ///more than one action handler. For operations
        ///that manage the lifecycle of the metadata, they
        ///use the default handler (specified in 
        ///CallbackHandlerName).
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Additional callback handler names.\n            These are used so each metadata can support\n            more than one action handler. For operations\n            that manage the lifecycle of the metadata, they\n            use the default handler (specified in \n            CallbackHandlerName).", DontShow = false)]
		public Object[] OfferingMetadataAdditionalCallbackHandlerNames;

		///<summary>
		///Offering name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Offering name.", DontShow = false)]
		public Object[] OfferingMetadataName;

		///<summary>
		///ID of system user who created the offering metadata.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of system user who created the offering metadata.", DontShow = false)]
		public Object[] OfferingMetadataSystemUserId;

		///<summary>
		///A string identifier used to fetch corresponding translations in resource files.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", DontShow = false)]
		public Object[] OfferingMetadataKeyName;

		///<summary>
		///Estimated duration in minutes.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Estimated duration in minutes.", DontShow = false)]
		public Object[] OfferingMetadataDurationInMinutes;

		///<summary>
		///Vendor.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Vendor.", DontShow = false)]
		public Object[] OfferingMetadataVendor;

		///<summary>
		///The ID of the default system user who performs this service.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the default system user who performs this service.", DontShow = false)]
		public Object[] OfferingMetadataDefaultAssignedToUserId;

		///<summary>
		///The ID of the default team who performs this service.
        ///A service can initially be assigned to a team, and then be assigned to a member of that team.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The ID of the default team who performs this service.\n            A service can initially be assigned to a team, and then be assigned to a member of that team.", DontShow = false)]
		public Object[] OfferingMetadataDefaultAssignedToTeamId;

		///<summary>
		///Default due date (due dates are always absolute for solutions).
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Default due date (due dates are always absolute for solutions).", DontShow = false)]
		public String[] OfferingMetadataDefaultDueBy;

		///<summary>
		///High-level description.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "High-level description.", DontShow = false)]
		public Object[] OfferingMetadataDescription;

		///<summary>
		///Is added by the system.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is added by the system.", DontShow = false)]
		public String OfferingMetadataIsSystemAdded;

		///<summary>
		///Filter by OfferingMetadata,Visibility.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfferingMetadata,Visibility.", DontShow = false)]
		public String[] OfferingMetadataVisibility;

		///<summary>
		///Filter by OfferingMetadata,ReleaseMode.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by OfferingMetadata,ReleaseMode.", DontShow = false)]
		public String[] OfferingMetadataReleaseMode;

		///<summary>
		///Id of the original metadata this one was templated from. The "original" metadata is the
        ///metadata that was not created by saving a template from another one.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Id of the original metadata this one was templated from. The \"original\" metadata is the\n            metadata that was not created by saving a template from another one.", DontShow = false)]
		public Object[] OfferingMetadataOriginalMetadataId;
		#endregion
		#region Parameters for join with Customer
		///<summary>
		///Created.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] CustomerCreated;

		///<summary>
		///Updated.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] CustomerUpdated;

		///<summary>
		///System user ID.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public Object[] CustomerSystemUserId;

		///<summary>
		///Organization ID.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public Object[] CustomerOrganizationId;

		///<summary>
		///Primary domain.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Primary domain.", DontShow = false)]
		public Object[] CustomerPrimaryDomain;

		///<summary>
		///Company name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Company name.", DontShow = false)]
		public Object[] CustomerCompanyName;

		///<summary>
		///Country name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Country name.", DontShow = false)]
		public Object[] CustomerCountryName;

		///<summary>
		///State province name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "State province name.", DontShow = false)]
		public Object[] CustomerStateProvinceName;

		///<summary>
		///City name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "City name.", DontShow = false)]
		public Object[] CustomerCityName;

		///<summary>
		///Filter by Customer,IndustryType.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Customer,IndustryType.", DontShow = false)]
		public String[] CustomerIndustryType;

		///<summary>
		///Filter by Customer,CompanySizeBucket.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CompanySizeBucket.", DontShow = false)]
		public String[] CustomerCompanySizeBucket;

		///<summary>
		///Company short identifier.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Company short identifier.", DontShow = false)]
		public Object[] CustomerShortId;

		///<summary>
		///Whether this customer is archived or not.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether this customer is archived or not.", DontShow = false)]
		public String CustomerIsArchived;

		///<summary>
		///Filter by Customer,CustomerSubscriptionRenewalPolicy.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Customer,CustomerSubscriptionRenewalPolicy.", DontShow = false)]
		public String[] CustomerCustomerSubscriptionRenewalPolicy;

		///<summary>
		///Last access date of this customer.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Last access date of this customer.", DontShow = false)]
		public String[] CustomerLastAccessed;

		///<summary>
		///Whether or not the customer is the default one.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is the default one.", DontShow = false)]
		public String CustomerIsDefaultCustomer;

		///<summary>
		///Whether or not the customer is a demo one.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether or not the customer is a demo one.", DontShow = false)]
		public String CustomerIsDemoCustomer;

		///<summary>
		///The workgroup associated with this customer.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "The workgroup associated with this customer.", DontShow = false)]
		public Object[] CustomerWorkgroupId;

		///<summary>
		///Created.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] CustomerProjectStatsCreated;

		///<summary>
		///Updated.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] CustomerProjectStatsUpdated;

		///<summary>
		///System user ID.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public Object[] CustomerProjectStatsSystemUserId;

		///<summary>
		///Organization ID.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
		public Object[] CustomerProjectStatsOrganizationId;

		///<summary>
		///Project name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Project name.", DontShow = false)]
		public Object[] CustomerProjectStatsName;

		///<summary>
		///Filter by Customer,ProjectStats,Status.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,Status.", DontShow = false)]
		public String[] CustomerProjectStatsStatus;

		///<summary>
		///ID of the service this project belongs to.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the service this project belongs to.", DontShow = false)]
		public Object[] CustomerProjectStatsApplicationServiceId;

		///<summary>
		///Whether the project stats have been hard coded ($HACK WPC 2016).
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Whether the project stats have been hard coded ($HACK WPC 2016).", DontShow = false)]
		public String CustomerProjectStatsIsNotGenerated;

		///<summary>
		///Filter by Customer,ProjectStats,ApplicationServiceType.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Filter by Customer,ProjectStats,ApplicationServiceType.", DontShow = false)]
		public String[] CustomerProjectStatsApplicationServiceType;

		///<summary>
		///ID of the external project this one refers to (e.g a SA Campaign, a MW connector).
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the external project this one refers to (e.g a SA Campaign, a MW connector).", DontShow = false)]
		public Object[] CustomerProjectStatsExternalProjectId;

		///<summary>
		///ID of the corresponding offering instance.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.", DontShow = false)]
		public Object[] CustomerProjectStatsOfferingInstanceId;

		///<summary>
		///Created.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
		public String[] CustomerExtendedPropertyCreated;

		///<summary>
		///Updated.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
		public String[] CustomerExtendedPropertyUpdated;

		///<summary>
		///System user ID.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
		public Object[] CustomerExtendedPropertySystemUserId;

		///<summary>
		///Reference entity type.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity type.", DontShow = false)]
		public Object[] CustomerExtendedPropertyReferenceEntityType;

		///<summary>
		///Reference entity id.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Reference entity id.", DontShow = false)]
		public Object[] CustomerExtendedPropertyReferenceEntityId;

		///<summary>
		///Name.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Name.", DontShow = false)]
		public Object[] CustomerExtendedPropertyName;

		///<summary>
		///Is encrypted.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Is encrypted.", DontShow = false)]
		public String CustomerExtendedPropertyIsEncrypted;

		///<summary>
		///Workgroup organization id.
		///</summary>
		[HideCmdletHelpDoc(false)]
		[Parameter(Mandatory = false, HelpMessage = "Workgroup organization id.", DontShow = false)]
		public Object[] CustomerExtendedPropertyWorkgroupOrganizationId;
		#endregion
		#endregion
		#endregion
		#endregion

		#region PowerShell Methods

		///<summary>
		///Runs once for each cmdlet argument given.
		///</summary>
		protected override void InternalProcess()
		{
			// Collects filters on OfferingInstance's own properties; they all end up in one
			// Condition whose IsOrCondition is false, so each of them must hold for a record to be
			// returned.
			List<Filter> filters = new List<Filter>();
			// Sort orders gathered from the SortBy_ switches; the check after they are collected
			// allows at most one entry, and when none is bound the request carries an empty Orders
			// array.
			List<Order> orders = new List<Order>();
			// Filled only by the loop over joinFilters near the end, after every parameter has
			// been processed, so a Join exists only for entities that received at least one join
			// filter.
			List<Join> joins = new List<Join>();
			// Join filters grouped by a pair of strings; ProcessFilterParameterForJoin receives it
			// by ref and adds to it, and the join loop later reads the pair's second item as the
			// entity name or alias to join. Each distinct key becomes exactly one Join in that
			// loop.
			Dictionary<Tuple<string, string>, List<Filter>> joinFilters = new Dictionary<Tuple<string, string>, List<Filter>>();

			#region Filter parameters processing
			#region Process parameters of OfferingInstance
			// BoundParameters holds only the parameters the caller supplied, so a filter is built
			// only for those; an Id the caller never gave stays null and is skipped instead of
			// being sent as a filter on null.
			if (base.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				// Values arriving through PowerShell can be wrapped in PSObject; taking BaseObject
				// hands the filter helper the underlying value, for example a Guid rather than its
				// wrapper, while values that are not wrapped pass through unchanged. The result
				// replaces the field, so the next line reads the unwrapped array.
				this.Id = this.Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// MultipleValues with the type name Guid: the helper receives the kind, the
				// parameter name, the property type, the property name and all supplied IDs, and
				// whatever filters it returns are appended to the AND list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Id", "Guid", "Id", this.Id));
			}
			// IsDeleted is a String rather than a bool or switch, so leaving it out adds no filter
			// at all, while an explicit value is passed on as text for the helper to treat under
			// the Boolean kind.
			if (base.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				// The single string is wrapped in a one-element object array because the helper
				// takes an array of values for every kind, including single-valued ones.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new object[] { this.IsDeleted }));
			}
			// Created is a String array and gets no PSObject unwrapping, unlike the Object[]
			// parameters; its entries go to the helper as text under the DateTime kind.
			if (base.MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", this.Created));
			}
			// Updated takes the same DateTime path as Created, with its own values and property
			// name.
			if (base.MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", this.Updated));
			}
			// BoundParameters is keyed by the real parameter name, so a call that uses the alias
			// FilterBy_Int32_Version or FilterBy_Int32_Version_IN still matches "Version" here.
			if (base.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				// Version is filtered as Int32 but bound as Object[], so this unwrapping is what
				// turns PSObject-wrapped numbers into plain values before the helper sees them.
				this.Version = this.Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// All supplied versions go to the helper in one call under MultipleValues; passing
				// 1 and 2 hands it a two-element array rather than two separate calls.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Version", "Int32", "Version", this.Version));
			}
			// Name is bound as Object[] with the String type name, so each entry is unwrapped
			// first and then sent to the helper as a string-typed filter value.
			if (base.MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				this.Name = this.Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Several names passed together, such as two instance names, reach the helper in
				// one array under MultipleValues.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Name", "String", "Name", this.Name));
			}
			// SystemUserId here is the instance's own column; the OfferingMetadataSystemUserId and
			// CustomerSystemUserId parameters further down filter other entities through joins.
			if (base.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				this.SystemUserId = this.SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid-typed MultipleValues filter on the instance's SystemUserId, appended to the
				// AND list like the others.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "SystemUserId", "Guid", "SystemUserId", this.SystemUserId));
			}
			// OrganizationId is also the property the relationship table pairs with Customer for
			// OfferingInstance, so the same column links an instance to its customer when Customer
			// join parameters are used.
			if (base.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				this.OrganizationId = this.OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Filters the instance's OrganizationId directly with one or more Guid values,
				// without any join.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "OrganizationId", "Guid", "OrganizationId", this.OrganizationId));
			}
			// Filters the instance's own OfferingMetadataId column directly, with no join; the
			// OfferingMetadata-prefixed parameters below instead filter the metadata record itself
			// through the join path.
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataId"))
			{
				this.OfferingMetadataId = this.OfferingMetadataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid-typed MultipleValues filter on the metadata ID stored on the instance.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "OfferingMetadataId", "Guid", "OfferingMetadataId", this.OfferingMetadataId));
			}
			// KeyName filters the instance's own KeyName column; OfferingMetadataKeyName further
			// down reaches the metadata's KeyName through a join.
			if (base.MyInvocation.BoundParameters.ContainsKey("KeyName"))
			{
				this.KeyName = this.KeyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String-typed MultipleValues filter built from the unwrapped KeyName values.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "KeyName", "String", "KeyName", this.KeyName));
			}
			// Status is a String array, so its values arrive as text and are not unwrapped from
			// PSObject before being handed on.
			if (base.MyInvocation.BoundParameters.ContainsKey("Status"))
			{
				// The Enumeration kind passes the assembly-qualified name of the OfferingStatus
				// type instead of a short name like Guid, leaving the helper to interpret the text
				// values against that type.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumeration, "Status", "ManagementProxy.ManagementService.OfferingStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Status", this.Status));
			}
			// CallbackStatus follows the same Enumeration path as Status, with the CallbackStatus
			// type named in the string.
			if (base.MyInvocation.BoundParameters.ContainsKey("CallbackStatus"))
			{
				// The type string names CallbackStatus in the ManagementProxy assembly; the text
				// values are handed over unchanged.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumeration, "CallbackStatus", "ManagementProxy.ManagementService.CallbackStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "CallbackStatus", this.CallbackStatus));
			}
			// ReleaseMode on the instance names the ReleaseMode type, while the
			// OfferingMetadataReleaseMode join parameter below names MetadataReleaseMode; the two
			// strings refer to different types.
			if (base.MyInvocation.BoundParameters.ContainsKey("ReleaseMode"))
			{
				// Enumeration filter on the instance's ReleaseMode, appended to the AND list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumeration, "ReleaseMode", "ManagementProxy.ManagementService.ReleaseMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ReleaseMode", this.ReleaseMode));
			}
			// Vendor filters the instance's own Vendor; OfferingMetadataVendor filters the joined
			// metadata's Vendor instead.
			if (base.MyInvocation.BoundParameters.ContainsKey("Vendor"))
			{
				// Unwrapping first lets PSObject-wrapped strings reach the helper as plain
				// strings.
				this.Vendor = this.Vendor.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Vendor", "String", "Vendor", this.Vendor));
			}
			// GeneratedByInformation is bound as Object[] and handled like the other String-typed
			// MultipleValues parameters.
			if (base.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
			{
				this.GeneratedByInformation = this.GeneratedByInformation.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String-typed MultipleValues filter on how the record was generated, appended to
				// the AND list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "GeneratedByInformation", "String", "GeneratedByInformation", this.GeneratedByInformation));
			}
			// AssignedToUserId filters the instance's own column with Guid values.
			if (base.MyInvocation.BoundParameters.ContainsKey("AssignedToUserId"))
			{
				this.AssignedToUserId = this.AssignedToUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid-typed MultipleValues filter; several user IDs go to the helper in one call.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "AssignedToUserId", "Guid", "AssignedToUserId", this.AssignedToUserId));
			}
			// AssignedToTeamId filters the instance's own team column with Guid values.
			if (base.MyInvocation.BoundParameters.ContainsKey("AssignedToTeamId"))
			{
				this.AssignedToTeamId = this.AssignedToTeamId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid-typed MultipleValues filter on the assigned team, appended to the AND list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "AssignedToTeamId", "Guid", "AssignedToTeamId", this.AssignedToTeamId));
			}
			// CompletedAt is a String array handled under the DateTime kind without PSObject
			// unwrapping.
			if (base.MyInvocation.BoundParameters.ContainsKey("CompletedAt"))
			{
				// DateTime filter on the completion date; the text entries are left for the helper
				// to interpret.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "CompletedAt", "DateTime", "CompletedAt", this.CompletedAt));
			}
			// DueBy uses the same DateTime path as CompletedAt.
			if (base.MyInvocation.BoundParameters.ContainsKey("DueBy"))
			{
				// DateTime filter on the instance's due date, appended to the AND list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "DueBy", "DateTime", "DueBy", this.DueBy));
			}
			// Description is bound as Object[] and unwrapped before being sent as String values.
			if (base.MyInvocation.BoundParameters.ContainsKey("Description"))
			{
				this.Description = this.Description.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.MultipleValues, "Description", "String", "Description", this.Description));
			}
			// Visibility names MetadataVisibility, the same type that the
			// OfferingMetadataVisibility join parameter names further down.
			if (base.MyInvocation.BoundParameters.ContainsKey("Visibility"))
			{
				// Enumeration filter on the instance's Visibility; this is the last filter on the
				// instance's own columns, after which the join parameters begin.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enumeration, "Visibility", "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Visibility", this.Visibility));
			}
			#endregion
			#region Process parameters for join with OfferingMetadata
			// From here on no filter goes into the filters list; every bound parameter is routed
			// through ProcessFilterParameterForJoin into joinFilters instead.
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataCreated"))
			{
				// The path list names the joined entity and then its property; the type name, the
				// root entity OfferingInstance and the relationship table let the helper work out
				// how OfferingInstance reaches OfferingMetadata, whose table entry pairs
				// OfferingMetadataId with Id. joinFilters goes by ref so the helper can add to it;
				// the null arguments and the false flag stay fixed for types that are not
				// enumerations.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Created" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataCreated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataUpdated"))
			{
				// Same DateTime join on OfferingMetadata, targeting its Updated property.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Updated" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataUpdated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataVersion"))
			{
				// Object[] join parameters are unwrapped exactly as the instance filters are,
				// before the values are passed on.
				this.OfferingMetadataVersion = this.OfferingMetadataVersion.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Int32 join filter on the metadata's Version, distinct from the instance's own
				// Version parameter above.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Version" }), "Int32", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataVersion);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataEditVersion"))
			{
				this.OfferingMetadataEditVersion = this.OfferingMetadataEditVersion.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Int32 join filter on the metadata's EditVersion, built from the unwrapped
				// values.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "EditVersion" }), "Int32", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataEditVersion);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataWorkgroupOrganizationId"))
			{
				this.OfferingMetadataWorkgroupOrganizationId = this.OfferingMetadataWorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the organization of the workgroup that owns the metadata.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "WorkgroupOrganizationId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataWorkgroupOrganizationId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataCallbackHandlerName"))
			{
				this.OfferingMetadataCallbackHandlerName = this.OfferingMetadataCallbackHandlerName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the metadata's CallbackHandlerName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "CallbackHandlerName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataCallbackHandlerName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataAdditionalCallbackHandlerNames"))
			{
				this.OfferingMetadataAdditionalCallbackHandlerNames = this.OfferingMetadataAdditionalCallbackHandlerNames.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on AdditionalCallbackHandlerNames; the values are passed as
				// given, with no handling specific to a list of names.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "AdditionalCallbackHandlerNames" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataAdditionalCallbackHandlerNames);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataName"))
			{
				this.OfferingMetadataName = this.OfferingMetadataName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the metadata's Name, separate from the instance's own Name
				// parameter.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Name" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataSystemUserId"))
			{
				this.OfferingMetadataSystemUserId = this.OfferingMetadataSystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the system user who created the metadata, not the one who
				// deployed the instance.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "SystemUserId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataSystemUserId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataKeyName"))
			{
				this.OfferingMetadataKeyName = this.OfferingMetadataKeyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the metadata's KeyName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "KeyName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataKeyName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataDurationInMinutes"))
			{
				this.OfferingMetadataDurationInMinutes = this.OfferingMetadataDurationInMinutes.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Int32 join filter on DurationInMinutes; values are unwrapped first, so a number
				// typed at the prompt reaches the helper as a plain value.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "DurationInMinutes" }), "Int32", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataDurationInMinutes);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataVendor"))
			{
				this.OfferingMetadataVendor = this.OfferingMetadataVendor.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the metadata's Vendor.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Vendor" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataVendor);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataDefaultAssignedToUserId"))
			{
				this.OfferingMetadataDefaultAssignedToUserId = this.OfferingMetadataDefaultAssignedToUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the metadata's DefaultAssignedToUserId, which differs from
				// the instance's own AssignedToUserId.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "DefaultAssignedToUserId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataDefaultAssignedToUserId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataDefaultAssignedToTeamId"))
			{
				this.OfferingMetadataDefaultAssignedToTeamId = this.OfferingMetadataDefaultAssignedToTeamId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the metadata's default team.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "DefaultAssignedToTeamId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataDefaultAssignedToTeamId);
			}
			// OfferingMetadataDefaultDueBy is a String array, so it skips unwrapping like the
			// other DateTime parameters.
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataDefaultDueBy"))
			{
				// DateTime join filter on the metadata's DefaultDueBy.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "DefaultDueBy" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataDefaultDueBy);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataDescription"))
			{
				this.OfferingMetadataDescription = this.OfferingMetadataDescription.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the metadata's Description.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Description" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataDescription);
			}
			// OfferingMetadataIsSystemAdded is a single String, so omitting it adds nothing to the
			// join.
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataIsSystemAdded"))
			{
				// The single string is wrapped in a one-element string array, whereas the
				// instance-level Boolean filter above wraps its value in an object array.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "IsSystemAdded" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.OfferingMetadataIsSystemAdded });
			}
			// The flag argument is true only for the enumeration-typed join parameters in this
			// method, here MetadataVisibility; the Boolean, DateTime, Guid, Int32 and String join
			// parameters all pass false.
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataVisibility"))
			{
				// Enumeration join filter on the metadata's Visibility, with the type given as an
				// assembly-qualified name.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "Visibility" }), "ManagementProxy.ManagementService.MetadataVisibility, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.OfferingMetadataVisibility);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataReleaseMode"))
			{
				// Enumeration join filter naming MetadataReleaseMode, with the flag set to true
				// like the other enumeration join parameters.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "ReleaseMode" }), "ManagementProxy.ManagementService.MetadataReleaseMode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.OfferingMetadataReleaseMode);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("OfferingMetadataOriginalMetadataId"))
			{
				this.OfferingMetadataOriginalMetadataId = this.OfferingMetadataOriginalMetadataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the ID of the metadata this one was templated from.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "OfferingMetadata", "OriginalMetadataId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.OfferingMetadataOriginalMetadataId);
			}
			#endregion
			#region Process parameters for join with Customer
			// Customer paths rely on the table entry (OfferingInstance, Customer), which pairs
			// OrganizationId with OrganizationId, so an instance is tied to the customer whose
			// OrganizationId equals its own.
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCreated"))
			{
				// With -CustomerCreated given, the helper adds a DateTime filter for
				// Customer.Created to joinFilters, and the join loop later turns its key into one
				// inner Join.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "Created" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerCreated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerUpdated"))
			{
				// DateTime join filter on the customer's Updated property.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "Updated" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerUpdated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerSystemUserId"))
			{
				this.CustomerSystemUserId = this.CustomerSystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the customer's SystemUserId.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "SystemUserId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerSystemUserId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerOrganizationId"))
			{
				this.CustomerOrganizationId = this.CustomerOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the customer's OrganizationId, the same property the
				// relationship table uses to link the customer to the instance.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "OrganizationId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerOrganizationId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerPrimaryDomain"))
			{
				this.CustomerPrimaryDomain = this.CustomerPrimaryDomain.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's PrimaryDomain.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "PrimaryDomain" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerPrimaryDomain);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCompanyName"))
			{
				this.CustomerCompanyName = this.CustomerCompanyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's CompanyName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "CompanyName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerCompanyName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCountryName"))
			{
				this.CustomerCountryName = this.CustomerCountryName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's CountryName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "CountryName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerCountryName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerStateProvinceName"))
			{
				this.CustomerStateProvinceName = this.CustomerStateProvinceName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's StateProvinceName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "StateProvinceName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerStateProvinceName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCityName"))
			{
				this.CustomerCityName = this.CustomerCityName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's CityName.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "CityName" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerCityName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerIndustryType"))
			{
				// Enumeration join filter naming the Industries type; the parameter is called
				// IndustryType but the type string is the one handed to the helper.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "IndustryType" }), "ManagementProxy.ManagementService.Industries, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.CustomerIndustryType);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCompanySizeBucket"))
			{
				// Enumeration join filter naming CustomerSizeRange for the CompanySizeBucket
				// property.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "CompanySizeBucket" }), "ManagementProxy.ManagementService.CustomerSizeRange, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.CustomerCompanySizeBucket);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerShortId"))
			{
				this.CustomerShortId = this.CustomerShortId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the customer's ShortId.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ShortId" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerShortId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerIsArchived"))
			{
				// Boolean join filter from the single CustomerIsArchived string, wrapped in a
				// one-element array.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "IsArchived" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.CustomerIsArchived });
			}
			// The parameter name joins the prefix Customer to a property that is itself called
			// CustomerSubscriptionRenewalPolicy, so the path list uses that property name only
			// once.
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerCustomerSubscriptionRenewalPolicy"))
			{
				// Enumeration join filter naming the CustomerSubscriptionRenewalPolicy type, with
				// the enumeration flag set.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "CustomerSubscriptionRenewalPolicy" }), "ManagementProxy.ManagementService.CustomerSubscriptionRenewalPolicy, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.CustomerCustomerSubscriptionRenewalPolicy);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerLastAccessed"))
			{
				// DateTime join filter on the customer's LastAccessed date.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "LastAccessed" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerLastAccessed);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerIsDefaultCustomer"))
			{
				// Boolean join filter for whether the customer is the default one.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "IsDefaultCustomer" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.CustomerIsDefaultCustomer });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerIsDemoCustomer"))
			{
				// Boolean join filter for whether the customer is a demo one.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "IsDemoCustomer" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.CustomerIsDemoCustomer });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerWorkgroupId"))
			{
				this.CustomerWorkgroupId = this.CustomerWorkgroupId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the customer's WorkgroupId, the column the relationship
				// table pairs with Workgroup's Id.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "WorkgroupId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerWorkgroupId);
			}
			// Three-item paths go from OfferingInstance to Customer to ProjectStats; the table
			// pairs Customer with ProjectStats through OrganizationId on both sides, so project
			// stats are matched through the customer's organization.
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsCreated"))
			{
				// DateTime join filter on ProjectStats.Created, reached through Customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "Created" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsCreated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsUpdated"))
			{
				// DateTime join filter on ProjectStats.Updated, reached through Customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "Updated" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsUpdated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsSystemUserId"))
			{
				this.CustomerProjectStatsSystemUserId = this.CustomerProjectStatsSystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the SystemUserId of the customer's project stats.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "SystemUserId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsSystemUserId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsOrganizationId"))
			{
				this.CustomerProjectStatsOrganizationId = this.CustomerProjectStatsOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on ProjectStats.OrganizationId, the column used to reach
				// ProjectStats from Customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "OrganizationId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsOrganizationId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsName"))
			{
				this.CustomerProjectStatsName = this.CustomerProjectStatsName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the project name in ProjectStats.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "Name" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsStatus"))
			{
				// Enumeration join filter naming the ProjectStatus type for ProjectStats.Status.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "Status" }), "ManagementProxy.ManagementService.ProjectStatus, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.CustomerProjectStatsStatus);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsApplicationServiceId"))
			{
				this.CustomerProjectStatsApplicationServiceId = this.CustomerProjectStatsApplicationServiceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the service that the project stats belong to.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "ApplicationServiceId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsApplicationServiceId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsIsNotGenerated"))
			{
				// Boolean join filter on ProjectStats.IsNotGenerated from a single string.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "IsNotGenerated" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.CustomerProjectStatsIsNotGenerated });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsApplicationServiceType"))
			{
				// Enumeration join filter naming ProductType for the ApplicationServiceType
				// property.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "ApplicationServiceType" }), "ManagementProxy.ManagementService.ProductType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, true, null, this.CustomerProjectStatsApplicationServiceType);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsExternalProjectId"))
			{
				this.CustomerProjectStatsExternalProjectId = this.CustomerProjectStatsExternalProjectId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the external project ID recorded in ProjectStats.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "ExternalProjectId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsExternalProjectId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerProjectStatsOfferingInstanceId"))
			{
				this.CustomerProjectStatsOfferingInstanceId = this.CustomerProjectStatsOfferingInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on ProjectStats.OfferingInstanceId; it works through the
				// Customer path and is not compared to the instance's own Id.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ProjectStats", "OfferingInstanceId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerProjectStatsOfferingInstanceId);
			}
			// ExtendedProperty paths use the table entry (Customer, ExtendedProperty), which pairs
			// the customer's Id with the property's ReferenceEntityId.
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyCreated"))
			{
				// DateTime join filter on ExtendedProperty.Created, reached through Customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "Created" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyCreated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyUpdated"))
			{
				// DateTime join filter on ExtendedProperty.Updated, reached through Customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "Updated" }), "DateTime", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyUpdated);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertySystemUserId"))
			{
				this.CustomerExtendedPropertySystemUserId = this.CustomerExtendedPropertySystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the SystemUserId of the customer's extended properties.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "SystemUserId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertySystemUserId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyReferenceEntityType"))
			{
				this.CustomerExtendedPropertyReferenceEntityType = this.CustomerExtendedPropertyReferenceEntityType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on ReferenceEntityType; it is bound as Object[] and unwrapped
				// like the other string filters.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "ReferenceEntityType" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyReferenceEntityType);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyReferenceEntityId"))
			{
				this.CustomerExtendedPropertyReferenceEntityId = this.CustomerExtendedPropertyReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on ReferenceEntityId, the column that links an extended
				// property to its customer.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "ReferenceEntityId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyReferenceEntityId);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyName"))
			{
				this.CustomerExtendedPropertyName = this.CustomerExtendedPropertyName.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// String join filter on the extended property's Name.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "Name" }), "String", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyName);
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyIsEncrypted"))
			{
				// Boolean join filter on IsEncrypted from a single string.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "IsEncrypted" }), "Boolean", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, new string[] { this.CustomerExtendedPropertyIsEncrypted });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("CustomerExtendedPropertyWorkgroupOrganizationId"))
			{
				this.CustomerExtendedPropertyWorkgroupOrganizationId = this.CustomerExtendedPropertyWorkgroupOrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// Guid join filter on the extended property's WorkgroupOrganizationId; this is the
				// last join parameter before sorting.
				this.ProcessFilterParameterForJoin(new List<string>(new string[] { "Customer", "ExtendedProperty", "WorkgroupOrganizationId" }), "Guid", "OfferingInstance", this.entityToOtherEntityKeyDictionary, ref joinFilters, null, false, null, this.CustomerExtendedPropertyWorkgroupOrganizationId);
			}
			#endregion
			#endregion

			#region Order parameters processing

			#region Processing Sort switch parameters
			// Presence in BoundParameters decides, not the switch's value, so
			// -SortBy_Created_Ascending:$false still adds an ascending order.
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
			{
				// PropertyName is the instance property sent to the service; IsAscending true asks
				// for ascending order.
				orders.Add(new Order { PropertyName = "Created", IsAscending = true });
			}
			// The ascending and descending switches for the same property are separate parameters,
			// so both can be bound at once; the count check below then rejects the call.
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
			{
				// IsAscending false asks for descending order on Created.
				orders.Add(new Order { PropertyName = "Created", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
			{
				// Ascending order on the Updated property.
				orders.Add(new Order { PropertyName = "Updated", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
			{
				// Descending order on the Updated property.
				orders.Add(new Order { PropertyName = "Updated", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
			{
				// Ascending order on the Version property.
				orders.Add(new Order { PropertyName = "Version", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
			{
				// Descending order on the Version property.
				orders.Add(new Order { PropertyName = "Version", IsAscending = false });
			}
			// Only the instance's own columns have SortBy_ switches; none of the joined-entity
			// parameters can be sorted on.
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
			{
				orders.Add(new Order { PropertyName = "Name", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
			{
				orders.Add(new Order { PropertyName = "Name", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Ascending"))
			{
				// Ascending order on the KeyName property.
				orders.Add(new Order { PropertyName = "KeyName", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_KeyName_Descending"))
			{
				orders.Add(new Order { PropertyName = "KeyName", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Vendor_Ascending"))
			{
				// Ascending order on the Vendor property.
				orders.Add(new Order { PropertyName = "Vendor", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Vendor_Descending"))
			{
				orders.Add(new Order { PropertyName = "Vendor", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedByInformation_Ascending"))
			{
				// Ascending order on the GeneratedByInformation property.
				orders.Add(new Order { PropertyName = "GeneratedByInformation", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedByInformation_Descending"))
			{
				orders.Add(new Order { PropertyName = "GeneratedByInformation", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_CompletedAt_Ascending"))
			{
				// Ascending order on the CompletedAt property.
				orders.Add(new Order { PropertyName = "CompletedAt", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_CompletedAt_Descending"))
			{
				orders.Add(new Order { PropertyName = "CompletedAt", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_DueBy_Ascending"))
			{
				// Ascending order on the DueBy property.
				orders.Add(new Order { PropertyName = "DueBy", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_DueBy_Descending"))
			{
				orders.Add(new Order { PropertyName = "DueBy", IsAscending = false });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Ascending"))
			{
				// Ascending order on the Description property; this is the last switch checked
				// before the count test.
				orders.Add(new Order { PropertyName = "Description", IsAscending = true });
			}
			if (base.MyInvocation.BoundParameters.ContainsKey("SortBy_Description_Descending"))
			{
				orders.Add(new Order { PropertyName = "Description", IsAscending = false });
			}
			// Runs after every switch is read, so for example -SortBy_Name_Ascending with
			// -SortBy_Created_Descending gives a count of 2 and fails before any request is built;
			// zero or one switch passes.
			if (orders.Count > 1)
			{
				// A plain Exception ends the method here, so no request is sent and no results are
				// written.
				throw new Exception("Only one SortBy_ switch should be specified.");
			}
			#endregion

			#endregion

			// All filters, join filters and the sort order are ready at this point; the request is
			// built from them in one pass.
			RetrieveRequest getOfferingInstanceBTRequest = new RetrieveRequest();
			// The Ticket comes from the base class, which sets it before this method runs.
			getOfferingInstanceBTRequest.Ticket = this.Ticket;
			// Uses the proxy type's Name, the same type passed as the first type argument to
			// RetrieveEntities, so the entity name sent and the type expected back come from one
			// class.
			getOfferingInstanceBTRequest.EntityName = typeof(ManagementProxy.ManagementService.OfferingInstance).Name;
			// PageOffset defaults to 0 when it is not bound, so the request then starts at the
			// first record.
			getOfferingInstanceBTRequest.Offset = this.PageOffset;
			// PageSize defaults to 100; it is also passed separately to RetrieveEntities at the
			// end.
			getOfferingInstanceBTRequest.Count = this.PageSize;

			// A single Condition wraps all the instance-level filters.
			Condition filterCondition = new Condition();
			// False means the filters are combined with AND, so an instance has to satisfy each
			// one.
			filterCondition.IsOrCondition = false;
			// With no filter parameters bound this is an empty array, so the instance-level
			// condition places no restriction.
			filterCondition.Filters = filters.ToArray();
			// Join filters are not part of this condition; they travel on the Joins built below.
			getOfferingInstanceBTRequest.Condition = filterCondition;

			// set necessary joins
			foreach (KeyValuePair<Tuple<string, string>, List<Filter>> joinFilter in joinFilters) 
			{
				// The key's second item is the joined entity's name or an alias for it.
				Tuple<string, string> entityInfoTuple = joinFilter.Key;
				// TryGetValue sets this to null when the key is missing, which is why the else
				// branch assigns it again.
				string joinEntityName;
				// Stays null unless the name is an alias, so joins on plain entity names carry no
				// alias.
				string joinAlias = null;
				// For example, "AssignedToUser" is found and maps to "SystemUser", while
				// "OfferingMetadata" is not found and is used as the entity name directly.
				if (this.entityAliasToEntityNameDictionary.TryGetValue(entityInfoTuple.Item2, out joinEntityName))
				{
					// The alias keeps its own name on the join, and the real entity name comes
					// from the dictionary lookup.
					joinAlias = entityInfoTuple.Item2;
				}
				else
				{
					// Without this assignment the Join would get a null entity name for every
					// entity that is not an alias.
					joinEntityName = entityInfoTuple.Item2;
				}
				
				// An inner join keeps only instances with a matching joined entity; the join's
				// filters form its condition, which is not ANDed into the main filter list.
				joins.Add(new Join
				{
					Type = JoinType.InnerJoin,
					OtherEntityName = joinEntityName,
					OtherEntityAlias = joinAlias,
					Condition = new Condition {Filters = joinFilter.Value.ToArray()}
				});
			}

			// joins.ToArray() yields an empty array, never null, when no join parameter was bound.
			getOfferingInstanceBTRequest.Joins = joins.ToArray();
			// At most one order, as the count check above guarantees.
			getOfferingInstanceBTRequest.Orders = orders.ToArray();
			// When any join was added, an inner join can match one instance to several joined
			// rows, for example several project stats for one customer; ApplyDistinct asks for
			// each instance to be returned once.
			if ((getOfferingInstanceBTRequest.Joins).HasData())
				getOfferingInstanceBTRequest.ApplyDistinct = true;
			// The lambda turns each proxy OfferingInstance into an OfferingInstanceDTO;
			// RetrieveAll == true holds only when -RetrieveAll was given as present. PageSize and
			// ShouldUnmaskProperties are handed on unchanged, so paging beyond the first request
			// and unmasking are left to RetrieveEntities.
			RetrieveEntities<ManagementProxy.ManagementService.OfferingInstance, OfferingInstanceDTO>(getOfferingInstanceBTRequest, entity => new OfferingInstanceDTO(entity), this.RetrieveAll == true, this.PageSize, this.ShouldUnmaskProperties);
		}
		#endregion

		#region Entity relationships
		/// <summary>
		/// Each key pairs two entity names and each value pairs two property names, for example
		/// OfferingMetadataId on OfferingInstance with Id on OfferingMetadata. It is passed to
		/// every ProcessFilterParameterForJoin call, so a join path whose entity pair has no entry
		/// here cannot be linked through this table.
		/// </summary>
		Dictionary<Tuple<string, string>, Tuple<string, string>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<string, string>, Tuple<string, string>>
		{
			{Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
			{Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
			{Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
			{Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
			{Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")}
		};

		/// <summary>
		/// Maps an alias used in join paths to the real entity name; the join loop checks it so
		/// that a Join on an alias gets the real entity name and keeps the alias in
		/// OtherEntityAlias.
		/// </summary>
		Dictionary<string, string> entityAliasToEntityNameDictionary = new Dictionary<string, string>
		{
			{"ActiveSubscription", "Subscription"},
			{"AssignedToUser", "SystemUser"},
		};
		#endregion
	}
}
