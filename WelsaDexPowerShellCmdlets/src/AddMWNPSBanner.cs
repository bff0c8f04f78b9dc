/*
 * Creates one NPSBanner record on the server from the cmdlet's parameters and writes what the
 * server returns to the pipeline. InternalProcess copies every parameter onto a new NPSBanner,
 * wraps it in a CreateRequest carrying the base cmdlet's Ticket, sends it through ExecuteRequest
 * and emits the returned entities.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;

    using System.ComponentModel;
    using System.Management.Automation;

    using MigrationProxy.WebApi;

    /// <summary>
    /// Adds items.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "MW_NPSBanner"), Description("Represents a NPSBanner.")]
    public class AddMWNPSBanner : MWBaseCmdLet
    {
        #region Cmdlet Parameters
        /// <summary>
        /// Left unset, the entity is sent with Guid.Empty as its ID.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public Guid Id = Guid.Empty;
            
        /// <summary>
        /// Optional DateTime parameters that are not passed keep default(DateTime), which is
        /// DateTime.MinValue, and are sent as that value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Create date.")]
        public DateTime CreateDate;
            
        [Parameter(Mandatory = false, HelpMessage = "Update date.")]
        public DateTime UpdateDate;
                
        [Parameter(Mandatory = true, HelpMessage = "Banner Text.")]
        public System.String BannerText;
                
        [Parameter(Mandatory = true, HelpMessage = "Hyperlink Text.")]
        public System.String HyperlinkText;
                
        [Parameter(Mandatory = true, HelpMessage = "Banner Text.")]
        public System.String HyperlinkURL;
                
        [Parameter(Mandatory = true, HelpMessage = "Banner Text.")]
        public System.Int64 MessageType;
                
        [Parameter(Mandatory = false, HelpMessage = "Publish Start Date.")]
        public System.DateTime PublishStartDate;
            
        [Parameter(Mandatory = false, HelpMessage = "Publish End Date.")]
        public System.DateTime PublishEndDate;
            
        [Parameter(Mandatory = false, HelpMessage = "Whether the NPSBanner has been marked for deletion.")]
        public System.Boolean IsDeleted;
            
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;
        #endregion

        #region Cmdlet Process Record

        protected override void InternalProcess()
        {
            // Every field is copied whether or not it was bound, so unset optional parameters
            // reach the server as their defaults (empty Guid, DateTime.MinValue, false, null)
            // rather than being left out.
            NPSBanner nPSBannerCmdlet = new NPSBanner();
            nPSBannerCmdlet.Id = this.Id;
            nPSBannerCmdlet.CreateDate = this.CreateDate;
            nPSBannerCmdlet.UpdateDate = this.UpdateDate;
            nPSBannerCmdlet.BannerText = this.BannerText;
            nPSBannerCmdlet.HyperlinkText = this.HyperlinkText;
            nPSBannerCmdlet.HyperlinkURL = this.HyperlinkURL;
            nPSBannerCmdlet.MessageType = this.MessageType;
            nPSBannerCmdlet.PublishStartDate = this.PublishStartDate;
            nPSBannerCmdlet.PublishEndDate = this.PublishEndDate;
            nPSBannerCmdlet.IsDeleted = this.IsDeleted;
            nPSBannerCmdlet.AccessLevel = this.AccessLevel;
            CreateRequest request = new CreateRequest();
            request.Ticket = this.Ticket;
            // A one-element array, so each call creates exactly one banner.
            request.Entities = new Entity[]{nPSBannerCmdlet};

            // The response is cast to CreateResponse. Its Entities are then written with
            // enumeration on, so each returned entity reaches the pipeline as a separate object.
            CreateResponse response = this.ExecuteRequest(request) as CreateResponse;

            // Send the results in the pipeline.
            this.WriteObject(response.Entities, true);
        }

        #endregion
    }
}
