using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Add-BTReportMetadata

    /// <summary>
    /// Cmdlet that add a new entity <see cref="AddBTReportMetadata" />.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BT_ReportMetadata")]
    [Description("Report metadata entity class. \n            Represents an report type in the catalog.")]

    public class AddBTReportMetadata : BTBaseCmdLet
    {
        #region Parameters



        /// <summary>
        /// Id.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;
        
        /// <summary>
        /// Is deleted.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;
        
        /// <summary>
        /// Created.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;
        
        /// <summary>
        /// Updated.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// Version.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;
        
        /// <summary>
        /// Name.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report name.", DontShow = false)]
        public string Name;
        
        /// <summary>
        /// Key name.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", DontShow = false)]
        public string KeyName;
        
        /// <summary>
        /// Category.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Report category.", DontShow = false)]
        public ReportCategory Category;
        
        /// <summary>
        /// Columns.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Serialized representation of report columns in order.", DontShow = false)]
        public ReportColumn[] Columns;
        
        /// <summary>
        /// Generating parameters.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines a set of parameters that can be provided when creating report instance. \n            These parameters will be used to generate report data.", DontShow = false)]
        public ReportParameter[] GeneratingParameters;
        
        /// <summary>
        /// Viewing parameters.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Defines a set of parameters that can be provided when viewing report instance.", DontShow = false)]
        public ReportParameter[] ViewingParameters;
        
        /// <summary>
        /// Callback handler name.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Callback handler name.", DontShow = false)]
        public string CallbackHandlerName;
        
        /// <summary>
        /// Additional callback handler names<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Additional callback handler names.\n            These are used so each metadata can support\n            more than one action handler. For operations\n            that manage the lifecycle of the metadata, they\n            use the default handler (specified in \n            CallbackHandlerName).", DontShow = false)]
        public string AdditionalCallbackHandlerNames;
        
        /// <summary>
        /// Is system added.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is added by the system.", DontShow = false)]
        public bool IsSystemAdded;
        
        /// <summary>
        /// Visibility.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The visibility.", DontShow = false)]
        public MetadataVisibility Visibility;
        
        /// <summary>
        /// Requires aggregation.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Denotes report requires aggregation.", DontShow = false)]
        public bool RequiresAggregation;
        
        /// <summary>
        /// Minimum required plan type.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The minimum required plan type for creating an instance of the report.", DontShow = false)]
        public WorkgroupPlanType MinimumRequiredPlanType;
        
        /// <summary>
        /// Gets or sets the access level of this entity. 
        ///             This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update. <br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion

        #region Process
        /// <summary>
        /// InternalProcess method.
        /// </summary>
        protected override void InternalProcess()
        {
            //Build new entity object
            WelsaDex.PowerShell.DTOs.BT.ReportMetadataDTO reportMetadataDto= new WelsaDex.PowerShell.DTOs.BT.ReportMetadataDTO();

			// Only parameters bound on the command line are copied. Unbound value-type fields such
			// as Guid, bool, DateTime, int and the enums are left out, so the new DTO keeps its
			// own defaults instead of receiving zeros or false from this cmdlet's fields.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                // Supplying -Id asks the service to create the entity under that Id. Without it,
                // the DTO's own value is sent.
                reportMetadataDto.Id = this.Id;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                // An explicit -IsDeleted:$false is still copied, because only binding is tested,
                // not truth.
                reportMetadataDto.IsDeleted = this.IsDeleted;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                // Created, Updated and Version are passed through as given, whatever the service
                // then does with them on create.
                reportMetadataDto.Created = this.Created;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                reportMetadataDto.Updated = this.Updated;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                reportMetadataDto.Version = this.Version;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
            {
                reportMetadataDto.Name = this.Name;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("KeyName"))
            {
                reportMetadataDto.KeyName = this.KeyName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Category"))
            {
                reportMetadataDto.Category = this.Category;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Columns"))
            {
                // The array reference is assigned as is, so the DTO shares the same Columns array
                // the caller bound rather than a copy. The column order in the array is the order
                // sent.
                reportMetadataDto.Columns = this.Columns;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("GeneratingParameters"))
            {
                // A bound $null array is still copied and replaces the DTO's value with null.
                reportMetadataDto.GeneratingParameters = this.GeneratingParameters;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("ViewingParameters"))
            {
                reportMetadataDto.ViewingParameters = this.ViewingParameters;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName"))
            {
                reportMetadataDto.CallbackHandlerName = this.CallbackHandlerName;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames"))
            {
                // This is a single string rather than an array, so any grouping of several handler
                // names is left to the caller's formatting.
                reportMetadataDto.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("IsSystemAdded"))
            {
                // Same binding rule as IsDeleted: -IsSystemAdded:$false is sent explicitly, while
                // omitting it leaves the DTO default.
                reportMetadataDto.IsSystemAdded = this.IsSystemAdded;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("Visibility"))
            {
                reportMetadataDto.Visibility = this.Visibility;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("RequiresAggregation"))
            {
                reportMetadataDto.RequiresAggregation = this.RequiresAggregation;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("MinimumRequiredPlanType"))
            {
                reportMetadataDto.MinimumRequiredPlanType = this.MinimumRequiredPlanType;
            }
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                reportMetadataDto.AccessLevel = this.AccessLevel;
            }

            //Call the WelsaDex API and fetch the result          
            CreateRequest createRequest = new CreateRequest { Ticket = this.Ticket, Entities = new Entity[] { (ReportMetadata)reportMetadataDto.CreateInternalObject() } };
            // Single() requires the create response to hold exactly one entity and throws if it
            // holds none or several. The 'as' cast then gives null for a non-ReportMetadata entity
            // instead of throwing, and that null is passed into the output DTO constructor.
            ReportMetadata reportMetadata = ((CreateResponse)this.ExecuteRequest(createRequest)).Entities.Single() as ReportMetadata;

            //write the output
            this.WriteObject(new WelsaDex.PowerShell.DTOs.BT.ReportMetadataDTO(reportMetadata), true);
        }
        #endregion
    }
    #endregion
}
