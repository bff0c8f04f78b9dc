/*
 * Updates HybridSummary entities passed in by the caller. The array is replaced by CloneObject's
 * result, and each element gets only the properties the caller explicitly bound. The whole array
 * then goes to the service in one UpdateRequest, and the entities in the response are written to
 * the pipeline one by one.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Security.Cryptography;
using System.Web;

using MigrationProxy.WebApi;

using ObteNix;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommon.Set, "MW_HybridSummary")]
    [System.ComponentModel.Description(@"Represents a hybrid summary.")]
    public class SetMWHybridSummary : MWBaseCmdLet
    {
        /// <summary>
        /// Properties not overridden by a bound parameter are sent with the values these entities
        /// already carry.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = @"The entities to update.")]
        public HybridSummary[] hybridsummary;
        [Parameter(Mandatory = false, HelpMessage = @"Connector ID.")]
        public System.Guid ConnectorId;
        [Parameter(Mandatory = false, HelpMessage = @"Last viewed event log date.")]
        public System.DateTime LastViewedEventLogDate;
        [Parameter(Mandatory = false, HelpMessage = @"The O365 license packs in string array.")]
        public string[] O365LicensePacks;
        [Parameter(Mandatory = false, HelpMessage = @"The Retention Policies in string array.")]
        public string[] RetentionPolicies;
        [Parameter(Mandatory = false, HelpMessage = @"True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;

        protected override void InternalProcess()
        {
            // The loop edits what CloneObject returns rather than the array as bound.
            this.hybridsummary = WelsaDex.LinqUtils.CloneObject<HybridSummary[]>(this.hybridsummary);

            foreach (HybridSummary updateHybridSummary in this.hybridsummary)
            {
                // Only explicitly passed parameters overwrite. For example, -ConnectorId alone
                // changes ConnectorId on every entity and leaves LastViewedEventLogDate, the
                // license packs, the policies and AccessLevel as they were.
                if (this.MyInvocation.BoundParameters.ContainsKey(@"ConnectorId"))
                {
                    updateHybridSummary.ConnectorId = this.ConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(@"LastViewedEventLogDate"))
                {
                    updateHybridSummary.LastViewedEventLogDate = this.LastViewedEventLogDate;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(@"O365LicensePacks"))
                {
                    updateHybridSummary.O365LicensePacks = this.O365LicensePacks;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(@"RetentionPolicies"))
                {
                    updateHybridSummary.RetentionPolicies = this.RetentionPolicies;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey(@"AccessLevel"))
                {
                    updateHybridSummary.AccessLevel = this.AccessLevel;
                }
            }

            // One request carries all entities, including any whose properties were left
            // unchanged.
            UpdateRequest updateRequest = new UpdateRequest()
            {
                Ticket = this.Ticket,
                Entities = hybridsummary
            };
            UpdateResponse updateResponse = (UpdateResponse)this.ExecuteRequest(updateRequest);
            // Passing true enumerates the returned array, so each updated entity is a separate
            // pipeline object.
            WriteObject(updateResponse.Entities, true);
        }
    }
}
