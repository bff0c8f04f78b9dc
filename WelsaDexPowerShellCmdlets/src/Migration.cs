using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
	#region MsPrivateChatSourceConfiguration

	/// <summary>
	/// New-MWMsPrivateChatSourceConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_MsPrivateChatSourceConfiguration")]
	[Description("Creates a(an) MsPrivateChatSourceConfiguration.")]
    public class NewMWMsPrivateChatSourceConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter AdministrativePassword.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            // Each parameter is copied onto a new object that is only emitted to the pipeline,
            // nothing is sent anywhere. The password travels as a plain string. When
            // UseAdministrativeCredentials is not given, it stays false.
            MsPrivateChatSourceConfiguration recordObject = new MsPrivateChatSourceConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.AdministrativePassword = this.AdministrativePassword;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	#region MsPrivateChatDestinationConfiguration

	/// <summary>
	/// New-MWMsPrivateChatDestinationConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_MsPrivateChatDestinationConfiguration")]
	[Description("Creates a(an) MsPrivateChatDestinationConfiguration.")]
    public class NewMWMsPrivateChatDestinationConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter AdministrativePassword.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            MsPrivateChatDestinationConfiguration recordObject = new MsPrivateChatDestinationConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.AdministrativePassword = this.AdministrativePassword;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	#region GoogleVaultCloudConfiguration

	/// <summary>
	/// New-MWGoogleVaultCloudConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_GoogleVaultCloudConfiguration")]
	[Description("Creates a(an) GoogleVaultCloudConfiguration.")]
    public class NewMWGoogleVaultCloudConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter CredentialsFileName.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
		public string CredentialsFileName;

		/// <summary>
		/// The name of the CmdLet parameter Credentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
		public string Credentials;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            // All three credential fields are mandatory in the "Field" parameter set. The object
            // is built locally and emitted without validation.
            GoogleVaultCloudConfiguration recordObject = new GoogleVaultCloudConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.CredentialsFileName = this.CredentialsFileName;
            recordObject.Credentials = this.Credentials;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	#region GoogleModernSitesConfiguration

	/// <summary>
	/// New-MWGoogleModernSitesConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_GoogleModernSitesConfiguration")]
	[Description("Creates a(an) GoogleModernSitesConfiguration.")]
    public class NewMWGoogleModernSitesConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter CredentialsFileName.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "CredentialsFileName", DontShow = false)]
		public string CredentialsFileName;

		/// <summary>
		/// The name of the CmdLet parameter Credentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "Credentials", DontShow = false)]
		public string Credentials;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            GoogleModernSitesConfiguration recordObject = new GoogleModernSitesConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.CredentialsFileName = this.CredentialsFileName;
            recordObject.Credentials = this.Credentials;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	#region MsPrivateChatSourceGcchConfiguration

	/// <summary>
	/// New-MWMsPrivateChatSourceGcchConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_MsPrivateChatSourceGcchConfiguration")]
	[Description("Creates a(an) MsPrivateChatSourceGcchConfiguration.")]
    public class NewMWMsPrivateChatSourceGcchConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter AdministrativePassword.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            MsPrivateChatSourceGcchConfiguration recordObject = new MsPrivateChatSourceGcchConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.AdministrativePassword = this.AdministrativePassword;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	#region MsPrivateChatDestinationGcchConfiguration

	/// <summary>
	/// New-MWMsPrivateChatDestinationGcchConfiguration CmdLet
	/// </summary>
	[CmdletAttribute("New", "MW_MsPrivateChatDestinationGcchConfiguration")]
	[Description("Creates a(an) MsPrivateChatDestinationGcchConfiguration.")]
    public class NewMWMsPrivateChatDestinationGcchConfiguration : PSCmdlet
    {
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter AdministrativeUsername.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativeUsername", DontShow = false)]
		public string AdministrativeUsername;

		/// <summary>
		/// The name of the CmdLet parameter AdministrativePassword.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = true, HelpMessage = "AdministrativePassword", DontShow = false)]
		public string AdministrativePassword;

		/// <summary>
		/// The name of the CmdLet parameter UseAdministrativeCredentials.
		/// </summary>
		[Parameter(ParameterSetName="Field", Mandatory = false, HelpMessage = "UseAdministrativeCredentials", DontShow = false)]
		public bool UseAdministrativeCredentials;

		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
        protected override void ProcessRecord()
        {
            MsPrivateChatDestinationGcchConfiguration recordObject = new MsPrivateChatDestinationGcchConfiguration();
            recordObject.AdministrativeUsername = this.AdministrativeUsername;
            recordObject.AdministrativePassword = this.AdministrativePassword;
            recordObject.UseAdministrativeCredentials = this.UseAdministrativeCredentials;
            this.WriteObject(recordObject);
        }
    }

	#endregion

	/// <BTCmdletProperty>
	///     <Capabilities>
	///         <Capability>Complete a task instance</Capability>
	///     </Capabilities>
	///     <Usages>
	///         <Usage>
	///             <Title>Complete a task instance</Title>
	///             <Description>
	///				Complete a Reporting task instance
	///             </Description>
	///             <Command>
	///             Complete-BT_TaskInstance -TaskInstanceId $TaskInstanceId
	///             </Command>
	///         </Usage>
	///    </Usages>
	/// </BTCmdletProperty>
	[Cmdlet(VerbsLifecycle.Complete, "BT_TaskInstance")]
	public class CompleteBTTaskInstance : BTBaseCmdLet
	{

		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter TaskInstanceId.
		/// </summary>
		[Parameter(Mandatory = true)]
		public Guid TaskInstanceId
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// BeginProcessing
		/// 	Warm up all parameters
		/// </summary>
		protected override void BeginProcessing()
		{
			// Runs once before any record is processed, so an empty TaskInstanceId stops the
			// cmdlet before a request is built.
			WelsaDex.Errors.Assert(Guid.Empty != this.TaskInstanceId, "The TaskInstanceId is invalid.");
		}

		/// <summary>
		/// Puts the processing
		/// </summary>
		protected override void InternalProcess()
		{
			var request = new ManagementProxy.ManagementService.ExecuteTaskActionRequest()
			{
				Ticket = this.Ticket,
				TaskInstanceId = this.TaskInstanceId,
				Action = new ManagementProxy.ManagementService.PerformTaskAction(),
			};
			ExecuteRequest(request);
		}
	}


	/// <BTCmdletProperty>
	///     <Capabilities>
	///         <Capability>Get Report Rows</Capability>
	///     </Capabilities>
	///     <Usages>
	///         <Usage>
	///             <Title>Get the ActiveUser report rows with 5 minutes interval</Title>
	///             <Description>
	///				Get the ActiveUser report rows, starting from beginning of the interval $TenMinutesAgo to $FiveMinutesAgo, when there is no ReportRow update, the Report instance item will disappear.
	///             </Description>
	///             <Command>
	///             $Ticket = Get-BT_Ticket -SkipVersionCheck -ServiceType WelsaDex
	///             $Report = Get-BT_Report -Ticket $Ticket -ProductCode 'RPT'
	///			$FiveMinutesAgo = [System.DateTime]::UtcNow.AddMinutes(-5)
	///			$TenMinutesAgo = [System.DateTime]::UtcNow.AddMinutes(-10)
	///			$ReportInstance = Get-BT_ReportInstance -Ticket $Ticket -ReportId $Report.Id -StartAfter $TenMinutesAgo -EndBefore $FiveMinutesAgo
	///			Get-BT_ReportWithData -Ticket $Ticket -ReportInstanceId $ReportInstance.Id
	///             </Command>
	///         </Usage>
	///    </Usages>
	/// </BTCmdletProperty>
	[Cmdlet(VerbsCommon.Get, "BT_ReportWithData")]
	[Description("Represents a MSPComplete report with data.")]
	public class GetBTReportWithData : BTBaseCmdLet
	{
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter ReportInstanceId.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The id of the report instance.")]
		public Guid ReportInstanceId
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter PageOffset.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
		public int PageOffset
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter PageSize.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of tuples retrieved in one request.")]
		public int PageSize { get; set; } = 100;

		/// <summary>
		/// The name of the CmdLet parameter StartAfter.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Filters the data started on or after the date.")]
		public DateTime? StartAfter
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter EndBefore.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Filters the data ended on or before the date.")]
		public DateTime? EndBefore
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter CustomerId.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "The customer Id associated with the data.")]
		public Guid CustomerId
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
		#region

		protected override void InternalProcess()
		{
			WelsaDex.Errors.Assert(Guid.Empty != ReportInstanceId, "The report instance id should not be empty.");
			// Offset 0 means the first row. Negative offsets are rejected before any request is
			// sent.
			WelsaDex.Errors.Assert(0 <= PageOffset, "Page offset value should be non negative.");
			// PageSize defaults to 100. A value of 1 is allowed, despite the wording of the
			// message.
			WelsaDex.Errors.Assert(1 <= PageSize, "Page size value should be larger than one.");

			// Fetch the instance first: its Columns give the names of the row properties, and its
			// StartAt/EndAt give the default time window.
			var retrieveRequest = new ManagementProxy.ManagementService.RetrieveRequest()
			{
				EntityName = "ReportInstance",
				Ticket = this.Ticket,
				Count = 1,
				Condition = new ManagementProxy.ManagementService.Condition()
				{
					Filters = new[] {
						new ManagementProxy.ManagementService.Filter()
						{
							 // Soft-deleted instances are excluded, so a deleted instance fails
							 // the not-found check below.
							 PropertyName = "IsDeleted",
							 ComparisonOperator = ManagementProxy.ManagementService.ComparisonOperator.Equal,
							 Value = false
						},
						new ManagementProxy.ManagementService.Filter()
						{
							PropertyName = "Id",
							ComparisonOperator = ManagementProxy.ManagementService.ComparisonOperator.Equal,
							Value = this.ReportInstanceId
						}
					}
				}
			};
			var retrieveResponse = (ManagementProxy.ManagementService.RetrieveResponse)this.ExecuteRequest(retrieveRequest);
			WelsaDex.Errors.AssertNotNull(retrieveResponse, "Report instance retrieve response should not be null.");
			WelsaDex.Errors.AssertHasData(retrieveResponse.Entities, "Entities retrieved should has data.");
			// The request asks for Count = 1 and filters on Id, so any result other than exactly
			// one entity means the id did not match a live instance.
			WelsaDex.Errors.Assert(1 == retrieveResponse.Entities.Length, string.Format("The report instance is not found with Id {0}.", this.ReportInstanceId));
			var reportInstance = (ManagementProxy.ManagementService.ReportInstance)retrieveResponse.Entities.Single();

			var retrieveReportRequest = new ManagementProxy.ManagementService.RetrieveReportRequest()
			{
				Ticket = this.Ticket,
				InstanceId = this.ReportInstanceId,
				StartAfter = this.StartAfter ?? reportInstance.StartAt,
				EndBefore = this.EndBefore ?? reportInstance.EndAt,
				CustomerId = this.CustomerId,
				Count = this.PageSize,
				Offset = this.PageOffset,
				Condition = new ManagementProxy.ManagementService.Condition()
				{
					Filters = new[] {
						new ManagementProxy.ManagementService.Filter()
						{
							PropertyName = "IsDeleted",
							ComparisonOperator = ManagementProxy.ManagementService.ComparisonOperator.Equal,
							Value = false
						}
					}
				}
			};
			var response = (ManagementProxy.ManagementService.RetrieveReportResponse)this.ExecuteRequest(retrieveReportRequest);
			WelsaDex.Errors.AssertNotNull(response, "Retrieve report response should not be null.");

			// An empty or missing row set is not an error. It produces no output, only a verbose
			// message.
			if (!WelsaDex.Utils.HasData(response.ReportRows))
			{
				this.WriteVerbose("There is no report data for the given report instance.");
				return;
			}

			foreach (var reportRow in response.ReportRows)
			{
				// Values are matched to columns by position, so a row with a different count
				// cannot be mapped. It is skipped with a warning rather than failing the whole
				// page.
				if (reportInstance.Columns.Length != reportRow.ColumnValues.Length)
				{
					this.WriteWarning("A row has been skipped since it does not comply with the schema.");
					continue;
				}

				// Each row becomes a PSObject with one note property per column, in column order.
				// For example, columns [User, Count] and values [a, 3] give @{User=a; Count=3}.
				var reportRowObject = new PSObject();
				for (int index = 0; index < reportInstance.Columns.Length; ++index)
				{
					// Adding two columns with the same name would make Members.Add throw.
					reportRowObject.Members.Add(new PSNoteProperty(reportInstance.Columns[index].Name, reportRow.ColumnValues[index]));
				}
				this.WriteObject(reportRowObject);
			}
		}
		#endregion
	}

	/// <BTCmdletProperty>
	///     <Capabilities>
	///         <Capability>Get the product SKU guid</Capability>
	///     </Capabilities>
	///     <Usages>
	///         <Usage>
	///             <Title>Get the product SKU guid</Title>
	///             <Description>
	///				Get the product SKU guid from product name.
	///             </Description>
	///             <Command>
	///             Get-BT_ProductSkuID -ProductName $ProductName
	///             </Command>
	///         </Usage>
	///    </Usages>
	/// </BTCmdletProperty>
	[Cmdlet(VerbsCommon.Get, "BT_ProductSkuID")]
	[Description("Represents the product SKU guid")]
	public class GetBTProductSkuId : BTBaseCmdLet
	{
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter ProductName.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "Name of WelsaDex product.")]
		public string ProductName
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Processes the CmdLet.
		/// </summary>
		#region
		protected override void InternalProcess()
		{
			var retrieveSkuProductIdRequest = new ManagementProxy.ManagementService.RetrieveProductSkuIdRequest()
			{
				Ticket = this.Ticket,
				ProductName = this.ProductName,
			};
			var retrieveSkuProductIdResponse = (ManagementProxy.ManagementService.RetrieveProductSkuIdResponse)this.ExecuteRequest(retrieveSkuProductIdRequest);
			// The SKU id is written as returned, with no null check on the response. An unknown
			// product name surfaces only through whatever ExecuteRequest or the service does.
			this.WriteObject(retrieveSkuProductIdResponse.ProductSkuId);
		}
		#endregion
	}
	
	/// <BTCmdletProperty>
	///     <Capabilities>
	///         <Capability>Export an OfferingMetadata</Capability>
	///     </Capabilities>
	/// </BTCmdletProperty>
	/// <example>
	///     <description>
	///		This example shows how to export an OfferingMetadata from MSPComplete to a given location path.
	///     </description>
	/// </example>
	[Cmdlet(VerbsData.Export, "BT_OfferingMetadata")]
	[Description("Exports an OfferingMetadata from MSPComplete.")]
	public class ExportBTOfferingMetadata : BTBaseCmdLet
	{
		#region Cmdlet Parameters

		/// <summary>
		/// The name of the CmdLet parameter OfferingMetadataId.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The id of the offering metadata to export.")]
		public Guid OfferingMetadataId
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter FolderPath.
		/// </summary>
		[Parameter(Mandatory = true, HelpMessage = "The folder path where the OfferingMetadata will be stored.")]
		public string FolderPath
		{
			get;
			set;
		}

		/// <summary>
		/// The name of the CmdLet parameter Overwrite.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Overwrite the zip file if it already exists.")]
		public SwitchParameter Overwrite
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// BeginProcessing
		///     Warm up all parameters
		/// </summary>
		#region Begin
		protected override void BeginProcessing()
		{
			// Guid.Empty is the value an unbound Guid takes, so a zero id is treated as missing.
			WelsaDex.Errors.Assert(Guid.Empty != this.OfferingMetadataId, string.Format("{0} cannot be null.", "OfferingMetadataId"));
			WelsaDex.Errors.AssertNotNullNorWhiteSpace(this.FolderPath);
			// A path whose last segment has an extension is rejected as a file path. As a
			// consequence, a real folder named like "data.v2" is rejected too.
			WelsaDex.Errors.Assert(string.Empty == System.IO.Path.GetExtension(this.FolderPath), string.Format("The specified path: {0} is not a path to a folder.", this.FolderPath));
			// The folder must already exist; the cmdlet never creates it. This is checked once in
			// BeginProcessing, not again per record.
			WelsaDex.Errors.Assert(System.IO.Directory.Exists(this.FolderPath), string.Format("The folder path: {0} does not exist.", this.FolderPath));
		}
		#endregion

		/// <summary>
		/// Puts the processing
		///		Continue warming up, e.g, get service, internal object check
		///		Execute the request, and generate the retrieved object
		/// </summary>
		#region
		protected override void InternalProcess()
		{
			// The same record is reused so that the Completed update below closes this progress
			// bar. The activity id 0 ties the two updates together.
			var progressRecord = new ProgressRecord(0, "Export-BT_OfferingMetadata: Exporting", string.Format("Exporting {0} with id: {1} from MSPComplete", "OfferingMetadata", this.OfferingMetadataId)) { RecordType = ProgressRecordType.Processing };
			this.WriteProgress(progressRecord);

			var request = new ManagementProxy.ManagementService.ExportOfferingMetadataRequest()
			{
				Ticket = this.Ticket,
				OfferingMetadataId = this.OfferingMetadataId
			};
			var response = this.ExecuteRequest(request) as ManagementProxy.ManagementService.ExportOfferingMetadataResponse;
			
			// ExecuteRequest is cast with "as". A response of another type therefore becomes null
			// and is reported here instead of raising an InvalidCastException.
			WelsaDex.Errors.AssertNotNull(response, string.Format("Unable to export {0} with id: {1}.", "OfferingMetadata", this.OfferingMetadataId));
			WelsaDex.Errors.AssertNotNull(response.ExportedOfferingMetadata, string.Format("Unable to retrieve the exported data for {0} with id: {1}.", "OfferingMetadata", this.OfferingMetadataId));
			// SuggestedFileName is combined with FolderPath below, so it must hold a usable name
			// rather than being empty or whitespace.
			WelsaDex.Errors.AssertNotNullNorWhiteSpace(response.SuggestedFileName, string.Format("Unable to retrieve the suggested file name for {0} with id: {1}.", "OfferingMetadata", this.OfferingMetadataId));

			var zipFilePath = System.IO.Path.Combine(this.FolderPath, response.SuggestedFileName);
			// Full-path both sides and end the folder with exactly one separator before the prefix
			// test. Without the trailing separator, a folder "C:\out" would also accept a file
			// resolved into "C:\outside\x.zip". Without GetFullPath, a suggested name holding ".."
			// segments or a rooted path would be compared as raw text.
			var folderFullPath = System.IO.Path.GetFullPath(this.FolderPath).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			var zipFileFullPath = System.IO.Path.GetFullPath(zipFilePath);
			// The server-supplied file name must resolve to a location inside FolderPath.
			// Path.Combine returns the second argument unchanged when it is rooted, so a name like
			// "C:\other\a.zip" would escape the folder without this check. The comparison ignores
			// case because Windows paths are case-insensitive.
			WelsaDex.Errors.Assert(zipFileFullPath.StartsWith(folderFullPath, StringComparison.OrdinalIgnoreCase), string.Format("The suggested file name {0} for {1} with id: {2} does not resolve to a file inside the folder path: {3}.", response.SuggestedFileName, "OfferingMetadata", this.OfferingMetadataId, this.FolderPath));
			// Without -Overwrite, an existing file is left untouched and the cmdlet only warns. No
			// bytes are written and no result object is emitted in that case.
			if (System.IO.File.Exists(zipFilePath) && !this.Overwrite)
			{
				this.WriteWarning(string.Format("Exported {0} with name {1} already exists at {2}. Use the -Overwrite switch to overwrite the zip file.", "OfferingMetadata", response.SuggestedFileName, zipFilePath));
				return;
			}

			// The progress bar is marked completed before the write. If WriteAllBytes throws, the
			// bar is already closed.
			progressRecord.RecordType = ProgressRecordType.Completed;
			this.WriteProgress(progressRecord);
			// WriteAllBytes creates the file or truncates an existing one. The existence check
			// above is the only guard against replacing a file.
			System.IO.File.WriteAllBytes(zipFilePath, response.ExportedOfferingMetadata);

			this.WriteObject(string.Format("OfferingMetadata with id: {0} was exported from MSPComplete to {1}.", this.OfferingMetadataId, zipFilePath));
		}
		#endregion
	}
}
