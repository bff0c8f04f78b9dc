using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management.Automation;
using System.Management.Automation.Host;
using Microsoft.PowerShell.Commands;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    #region Set-BTProjectStats
    /// <summary>
    /// Cmdlet that updates properties of existing object(s)<see cref="SetBTProjectStats" />.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_ProjectStats")]
    [Description("Statistics on a customer's project (campaign in SA, mailbox migration in MW, etc).")]
    public class SetBTProjectStats : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// Collection of objects to apply the update to.<br />
        /// Parameter is as - Mandatory.<br />
        /// Parameter is as - ValueFromPipeline.<br />
        /// Parameter is as - ValueFromPipelineByPropertyName.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public WelsaDex.PowerShell.DTOs.BT.ProjectStatsDTO[] projectstats;
        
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
        /// System user id.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;
        
        /// <summary>
        /// Organization id.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;
        
        /// <summary>
        /// Project name.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Project name.", DontShow = false)]
        public string Name;
        
        /// <summary>
        /// Project status.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Project status.", DontShow = false)]
        public ProjectStatus Status;
        
        /// <summary>
        /// Type of the corresponding service (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Type of the corresponding service (MailboxMigration/DocumentMigration/SalesAutomation/HealthCheck, etc).", DontShow = false)]
        public ProductType ApplicationServiceType;
        
        /// <summary>
        /// Various statistics about this project: count of items, errors, etc.<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Various statistics about this project: count of items, errors, etc.", DontShow = false)]
        public ProjectStatistics StatsXml;
        
        /// <summary>
        /// Id of the corresponding offering instance<br />
        /// Is output: False.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the corresponding offering instance.", DontShow = false)]
        public Guid OfferingInstanceId;
        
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
            // The piped records are cloned first, so the per-parameter overrides below never
            // change the objects the caller passed in; any later pipeline use of those originals
            // still sees their old values.
            projectstats = projectstats.CloneObject();
            List<ProjectStats> projectstatsInternalList = new List<ProjectStats>();

            foreach (WelsaDex.PowerShell.DTOs.BT.ProjectStatsDTO projectstatsItem in this.projectstats)
            {
				// BoundParameters is checked rather than the field's value, because an unbound
				// Guid, bool, DateTime or int still holds its default. Without this check, every
				// record would have Id, IsDeleted or Version reset to zero or false. Only
				// parameters actually typed on the command line overwrite the piped values.
				if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
				{
					// The same Id is written to every record in the batch, so passing -Id with
					// more than one piped record sends several entities that share one Id.
					projectstatsItem.Id = this.Id;
				}

                if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    // An explicit -IsDeleted:$false counts as bound and clears the flag, whereas
                    // leaving the switch out keeps each record's own value.
                    projectstatsItem.IsDeleted = this.IsDeleted;
                }

				if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
				{
					projectstatsItem.Created = this.Created;
				}

				if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
				{
					projectstatsItem.Updated = this.Updated;
				}

                if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
                {
                    // Version is copied as given, so a value set here replaces whatever version
                    // each piped record carried into the request.
                    projectstatsItem.Version = this.Version;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
                {
                    projectstatsItem.SystemUserId = this.SystemUserId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
                {
                    projectstatsItem.OrganizationId = this.OrganizationId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
                {
                    projectstatsItem.Name = this.Name;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    projectstatsItem.Status = this.Status;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ApplicationServiceType"))
                {
                    projectstatsItem.ApplicationServiceType = this.ApplicationServiceType;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("StatsXml"))
                {
                    projectstatsItem.StatsXml = this.StatsXml;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("OfferingInstanceId"))
                {
                    projectstatsItem.OfferingInstanceId = this.OfferingInstanceId;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    projectstatsItem.AccessLevel = this.AccessLevel;
                }

                // The cast assumes CreateInternalObject on a ProjectStatsDTO yields a
                // ProjectStats; any other type throws InvalidCastException before a request is
                // sent.
                projectstatsInternalList.Add((ProjectStats)projectstatsItem.CreateInternalObject());
        
            }

            //invoke the web request
            UpdateRequest updateRequest = new UpdateRequest { Ticket = this.Ticket, Entities = projectstatsInternalList.ToArray() };
            // All records go in a single UpdateRequest, so a whole pipeline batch succeeds or
            // fails together as far as this cmdlet is concerned.
            UpdateResponse updateResponse = (UpdateResponse)this.ExecuteRequest(updateRequest);
            List<WelsaDex.PowerShell.DTOs.BT.ProjectStatsDTO> projectstatsList = new List<WelsaDex.PowerShell.DTOs.BT.ProjectStatsDTO>();

            // Output is built from what the service returned, not from the input, so server-side
            // values appear in the written records.
            foreach (ProjectStats projectstatsObject in updateResponse.Entities)
            {
                // Each returned entity is assumed to be a ProjectStats; the foreach cast throws
                // for any other entity type.
                projectstatsList.Add(
                new WelsaDex.PowerShell.DTOs.BT.ProjectStatsDTO(projectstatsObject));
            }

            //write the output
            this.WriteObject(projectstatsList.ToArray(), true);
        }
        #endregion
    }
    #endregion    
}
