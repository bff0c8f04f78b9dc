using System;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Cmdlet class representing "Set-BT_ReportMetadata".
    /// 
    /// Report metadata entity class. 
    ///             Represents an report type in the catalog.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_ReportMetadata")]
    [Description("Report metadata entity class. \n            " +
    "Represents an report type in the catalog.")]
    public class SetBTReportMetadata : BTBaseCmdLet
    {
        #region Input parameters

        /// <summary>
        /// The entities to update.
        /// </summary>
        [Parameter(
            ParameterSetName = "Environment",
            Mandatory = true, 
            HelpMessage = "The entities to update.", 
            ValueFromPipeline = true, 
            ValueFromPipelineByPropertyName = true)]
        [Parameter(
            ParameterSetName = "Url",
            Mandatory = true, 
            HelpMessage = "The entities to update.", 
            ValueFromPipeline = true, 
            ValueFromPipelineByPropertyName = true)]
        public ReportMetadataDTO[] reportmetadata;

        /// <summary>
        /// ID.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "ID.", 
            DontShow = false)]
        public Guid Id;
        
        /// <summary>
        /// Is deleted.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Is deleted.", 
            DontShow = false)]
        public Boolean IsDeleted;
        
        /// <summary>
        /// Created.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Created.", 
            DontShow = false)]
        public DateTime Created;
        
        /// <summary>
        /// Updated.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Updated.", 
            DontShow = false)]
        public DateTime Updated;
        
        /// <summary>
        /// Version.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Version.", 
            DontShow = false)]
        public int Version;
        
        /// <summary>
        /// Report name.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Report name.", 
            DontShow = false)]
        public String Name;
        
        /// <summary>
        /// A string identifier used to fetch corresponding translations in resource files.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "A string identifier used to fetch corresponding translations in resource files.", 
            DontShow = false)]
        public String KeyName;
        
        /// <summary>
        /// Report category.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Report category.", 
            DontShow = false)]
        public ReportCategory Category;
        
        /// <summary>
        /// Serialized representation of report columns in order.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Serialized representation of report columns in order.", 
            DontShow = false)]
        public ReportColumn[] Columns;
        
        /// <summary>
        /// Defines a set of parameters that can be provided when creating report instance. 
        ///             These parameters will be used to generate report data.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Defines a set of parameters that can be provided when creating report instance. \n            " +
    "These parameters will be used to generate report data.", 
            DontShow = false)]
        public ReportParameter[] GeneratingParameters;
        
        /// <summary>
        /// Defines a set of parameters that can be provided when viewing report instance.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Defines a set of parameters that can be provided when viewing report instance.", 
            DontShow = false)]
        public ReportParameter[] ViewingParameters;
        
        /// <summary>
        /// Callback handler name.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Callback handler name.", 
            DontShow = false)]
        public String CallbackHandlerName;
        
        /// <summary>
        /// Additional callback handler names.
        ///             These are used so each metadata can support
        ///             more than one action handler. For operations
        ///             that manage the lifecycle of the metadata, they
        ///             use the default handler (specified in 
        ///             CallbackHandlerName).
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "Additional callback handler names.\n            " +
    "These are used so each metadata can support\n            " +
    "more than one action handler. For operations\n            " +
    "that manage the lifecycle of the metadata, they\n            " +
    "use the default handler (specified in \n            " +
    "CallbackHandlerName).", 
            DontShow = false)]
        public String AdditionalCallbackHandlerNames;
        
        /// <summary>
        /// The access level of this entity.  This is read-write if the entity can be used during an update,
        ///             and is read-only if the entity is not valid to use for an update.
        /// </summary>
        [Parameter(
            Mandatory = false, 
            HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            " +
    "and is read-only if the entity is not valid to use for an update.", 
            DontShow = false)]
        public AccessLevel AccessLevel;
        #endregion


        /// <summary>
        /// Processes the record.
        /// </summary>
        protected override void InternalProcess()
        {
            // The piped DTOs are cloned before any field is overwritten, so the caller's objects
            // keep their values. Without the clone, the overrides below would also change whatever
            // objects the user still holds in the pipeline or in variables. CloneObject is not
            // shown here, so how deep the copy goes is not known.
            this.reportmetadata = this.reportmetadata.CloneObject();

            var entities = new List<ReportMetadata>();

            foreach (var entityDTO in this.reportmetadata) 
            {
                // Each override applies only when the parameter was actually given on the command
                // line. The field's own default, such as Guid.Empty, false, zero or
                // DateTime.MinValue, cannot be told apart from an explicit value by looking at the
                // field. BoundParameters is the only way to know the user meant it.
                if (this.MyInvocation.BoundParameters.ContainsKey("Id")) 
                { 
                    // A bound Id is written onto every piped entity. When several DTOs are piped,
                    // they would all end up pointing at the same record.
                    entityDTO.Id = this.Id;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted")) 
                { 
                    entityDTO.IsDeleted = this.IsDeleted;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Created")) 
                { 
                    entityDTO.Created = this.Created;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Updated")) 
                { 
                    entityDTO.Updated = this.Updated;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Version")) 
                { 
                    entityDTO.Version = this.Version;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Name")) 
                { 
                    entityDTO.Name = this.Name;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("KeyName")) 
                { 
                    entityDTO.KeyName = this.KeyName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Category")) 
                { 
                    entityDTO.Category = this.Category;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Columns")) 
                { 
                    // Array parameters replace the whole collection on the DTO rather than merging
                    // with it. Passing a single column therefore drops all existing columns. The
                    // same array instance is shared by every entity in the batch.
                    entityDTO.Columns = this.Columns;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("GeneratingParameters")) 
                { 
                    entityDTO.GeneratingParameters = this.GeneratingParameters;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ViewingParameters")) 
                { 
                    entityDTO.ViewingParameters = this.ViewingParameters;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("CallbackHandlerName")) 
                { 
                    entityDTO.CallbackHandlerName = this.CallbackHandlerName;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AdditionalCallbackHandlerNames")) 
                { 
                    entityDTO.AdditionalCallbackHandlerNames = this.AdditionalCallbackHandlerNames;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel")) 
                { 
                    entityDTO.AccessLevel = this.AccessLevel;
                }
                // The result of CreateInternalObject is cast with "as". If it is not a
                // ReportMetadata, a null entry is added to the list and goes out in the request.
                entities.Add(entityDTO.CreateInternalObject() as ReportMetadata);
            }

            // All piped entities go into one update request carrying the caller's ticket, so the
            // service sees a single batch for this record.
            var request = new UpdateRequest() { Ticket = this.Ticket };

            request.Entities = entities.ToArray();
            
            var updateResponse = ExecuteRequest(request) as UpdateResponse;

            var updateResponseEntityDTOs = new List<ReportMetadataDTO>();

            // The response entities are mapped back one for one. If the response or its Entities
            // is null, this loop throws a NullReferenceException.
            foreach (var entity in updateResponse.Entities) 
            { 
                updateResponseEntityDTOs.Add(new ReportMetadataDTO(entity as ReportMetadata));
            }

            // Passing true enumerates the array, so each updated entity reaches the pipeline as
            // its own object rather than as one array.
            WriteObject(updateResponseEntityDTOs.ToArray(), true);
        }
    } //SetBTReportMetadataCommand
} //WelsaDex.Powershell.Cmdlets
