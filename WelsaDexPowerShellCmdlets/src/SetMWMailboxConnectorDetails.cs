/*
 * Applies parameter values to MailboxConnectorDetails entities supplied by the caller and sends
 * them back to the server as one update. InternalProcess replaces the input array with the result
 * of LinqUtils.CloneObject. On each entity it overwrites only the properties whose parameters were
 * explicitly bound. It then sends the whole array in an UpdateRequest with the base cmdlet's
 * Ticket and writes the returned entities to the pipeline one by one.
 */
namespace WelsaDex.Powershell.Cmdlets
{
    using System;

    using System.ComponentModel;
    using System.Management.Automation;

    using MigrationProxy.WebApi;

    /// <summary>
    /// Updates items.
    /// </summary>        
    [Cmdlet(VerbsCommon.Set, "MW_MailboxConnectorDetails"), Description("Represents a mailbox connector.")]
    public class SetMWMailboxConnectorDetails : MWBaseCmdLet
    {
        #region Cmdlet Parameters

        /// <summary>
        /// Properties not set through a bound parameter are sent back with the values these objects
        /// already hold.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MailboxConnectorDetails[] mailboxconnectordetails;
        
        /// <summary>
        /// Value-type parameters default to false or 0, so each one is applied only when bound;
        /// otherwise every update would reset them.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "PageAutoRefresh.")]
        public Boolean PageAutoRefresh;
                
        [Parameter(Mandatory = false, HelpMessage = "PageAutoRefreshInterval.")]
        public Int32 PageAutoRefreshInterval;
                
        [Parameter(Mandatory = false, HelpMessage = "The order of the connector.")]
        public Int32 Order;
                
        [Parameter(Mandatory = false, HelpMessage = "Tenant Country Code.")]
        public String TenantCountryCode;
                
        /// <summary>
        /// Nullable, so passing $null explicitly binds the parameter and sets the property to null.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "AutomaticallyDetectedDestinationTenantZone")]
        public System.Nullable<ZoneRequirements> AutomaticallyDetectedDestinationTenantZone;
                
        [Parameter(Mandatory = false, HelpMessage = "Server Zone Requirements Name.")]
        public String ServerZoneRequirementsName;
            
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;
        #endregion

        #region Cmdlet Process Record

        protected override void InternalProcess()
        {
           // Later edits and the update request both use the array returned here, not the one the
           // caller passed in.
           this.mailboxconnectordetails = WelsaDex.LinqUtils.CloneObject(this.mailboxconnectordetails);

            foreach (MailboxConnectorDetails mailboxconnectordetailsitem in this.mailboxconnectordetails)
            {
                // The same bound values are applied to every entity in the array. For example,
                // -Order 2 with three entities sets Order to 2 on all three.
                if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefresh"))
                {
                    mailboxconnectordetailsitem.PageAutoRefresh = this.PageAutoRefresh;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("PageAutoRefreshInterval"))
                {
                    mailboxconnectordetailsitem.PageAutoRefreshInterval = this.PageAutoRefreshInterval;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("Order"))
                {
                    mailboxconnectordetailsitem.Order = this.Order;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("TenantCountryCode"))
                {
                    mailboxconnectordetailsitem.TenantCountryCode = this.TenantCountryCode;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AutomaticallyDetectedDestinationTenantZone"))
                {
                    mailboxconnectordetailsitem.AutomaticallyDetectedDestinationTenantZone = this.AutomaticallyDetectedDestinationTenantZone;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("ServerZoneRequirementsName"))
                {
                    mailboxconnectordetailsitem.ServerZoneRequirementsName = this.ServerZoneRequirementsName;
                }

                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    mailboxconnectordetailsitem.AccessLevel = this.AccessLevel;
                }

            }

            UpdateRequest request = new UpdateRequest();
            request.Ticket = this.Ticket;

            // All entities, changed or not, go in one request.
            request.Entities = this.mailboxconnectordetails;

            // Execute the request...
            UpdateResponse response = this.ExecuteRequest(request) as UpdateResponse;

            // Send the results in the pipeline.
            this.WriteObject(response.Entities, true);
        }

        #endregion
    }
}
