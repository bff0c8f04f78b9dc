/*
 * Updates NPSBanner entities supplied by the caller, overwriting only the fields whose parameters
 * were explicitly bound. InternalProcess first replaces the input array with the result of
 * LinqUtils.CloneObject, then applies each bound value to every entity in that array. The whole
 * array is sent in one UpdateRequest, and the entities in the response are written to the pipeline
 * one by one.
 */
using MigrationProxy.WebApi;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using Google.Apis.Services;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Represents a NPSBanner.</para>
    /// </summary>

    [Cmdlet(VerbsCommon.Set, "MW_NPSBanner")]
    [Description("Represents a NPSBanner.")]

    public class SetMWNPSBanner : MWBaseCmdLet
    {

        #region parameters

        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public NPSBanner[] npsbanner;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        public string BannerText;

        [Parameter(Mandatory = false, HelpMessage = "Hyperlink Text.")]
        public string HyperlinkText;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        public string HyperlinkURL;

        [Parameter(Mandatory = false, HelpMessage = "Banner Text.")]
        public long MessageType;

        [Parameter(Mandatory = false, HelpMessage = "Whether the NPSBanner has been marked for deletion.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        #endregion

        #region constructors
        #endregion

        #region destructors
        #endregion

        #region InternalProcess
        protected override void InternalProcess()
        {
            // Edits below are made to the array returned here, and that same array is what the
            // UpdateRequest sends.
            this.npsbanner = LinqUtils.CloneObject(this.npsbanner);
            foreach (var npsbanner in npsbanner)
            {
                // Checking BoundParameters instead of the field value lets an explicit empty or
                // zero value overwrite: passing MessageType 0 or IsDeleted false is applied, while
                // omitting them leaves each entity's existing value untouched even though the
                // fields default to 0 and false.
                if (MyInvocation.BoundParameters.ContainsKey("BannerText"))
                {
                    npsbanner.BannerText = this.BannerText;
                }
                if (MyInvocation.BoundParameters.ContainsKey("HyperlinkText"))
                {
                    npsbanner.HyperlinkText = this.HyperlinkText;
                }
                if (MyInvocation.BoundParameters.ContainsKey("HyperlinkURL"))
                {
                    npsbanner.HyperlinkURL = this.HyperlinkURL;
                }
                if (MyInvocation.BoundParameters.ContainsKey("MessageType"))
                {
                    npsbanner.MessageType = this.MessageType;
                }
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    npsbanner.IsDeleted = this.IsDeleted;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    npsbanner.AccessLevel = this.AccessLevel;
                }
            }
            // All entities go in a single request with the inherited Ticket, whether or not any
            // field was changed.
            UpdateRequest request = new UpdateRequest()
            {
                Ticket = this.Ticket,
                Entities = npsbanner
            };
            UpdateResponse response = (UpdateResponse)this.ExecuteRequest(request);
            // Passing true enumerates the returned entities so each is written separately.
            this.WriteObject(response.Entities, true);
        }
        #endregion

    }
}
