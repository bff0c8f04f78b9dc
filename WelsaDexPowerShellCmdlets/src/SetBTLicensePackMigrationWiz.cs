/*
 * Updates existing license pack records: the caller supplies the current records as DTOs, usually
 * from the pipeline, plus any property values to change. InternalProcess first replaces the bound
 * DTO array with the result of LinqUtils.CloneObject. It then applies each explicitly bound
 * property to every DTO, converts each DTO to the service's LicensePackMigrationWiz entity and
 * sends them all in one UpdateRequest with the inherited Ticket. Each entity in the UpdateResponse
 * is wrapped back into a DTO, and the resulting array is written to the pipeline element by
 * element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.PowerShell.DTOs;
using WelsaDex.PowerShell.DTOs.BT;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Update an existing LicensePackMigrationWiz object.</para>
    /// <para type="description">This cmdlet updates an existing LicensePackMigrationWiz object.</para>
    /// <example>
    /// <para>Not Supported.</para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_LicensePackMigrationWiz"), Description("Represents a license pack in MigrationWiz.")]
    public class SetBTLicensePackMigrationWiz : BTBaseCmdLet
    {
        /// <summary>
        /// <para type="description">The entities values to update.</para>
        /// </summary> 
        [Parameter (ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter (ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public LicensePackMigrationWizDTO[] licensepackmigrationwiz;

        /// <summary>
        /// <para type="description">Is deleted.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public bool IsDeleted;

        /// <summary>
        /// <para type="description">User ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "User ID.", DontShow = false)]
        public System.Guid UserId;

        /// <summary>
        /// <para type="description">Account ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Account ID.", DontShow = false)]
        public System.Guid AccountId;

        /// <summary>
        /// <para type="description">Invoice ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Invoice ID.", DontShow = false)]
        public System.Guid InvoiceId;

        /// <summary>
        /// <para type="description">Master license pack ID (license pack -> coupon -> license pack).</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Master license pack ID (license pack -> coupon -> license pack).", DontShow = false)]
        public System.Guid MasterLicensePackId;

        /// <summary>
        /// <para type="description">License key.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "License key.", DontShow = false)]
        public System.Guid LicenseKey;

        /// <summary>
        /// <para type="description">Portal ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Portal ID.", DontShow = false)]
        public System.Guid PortalId;

        /// <summary>
        /// <para type="description">Affiliate user ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Affiliate user ID.", DontShow = false)]
        public System.Guid AffiliateUserId;

        /// <summary>
        /// <para type="description">Affiliate account ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Affiliate account ID.", DontShow = false)]
        public System.Guid AffiliateAccountId;

        /// <summary>
        /// <para type="description">Affiliate grant date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Affiliate grant date.", DontShow = false)]
        public System.DateTime AffiliateGrantDate;

        /// <summary>
        /// <para type="description">Expire date.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Expire date.", DontShow = false)]
        public System.DateTime ExpireDate;

        /// <summary>
        /// <para type="description">License type.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "License type.", DontShow = false)]
        public ManagementProxy.ManagementService.LicenseType LicenseType;

        /// <summary>
        /// <para type="description">Product SKU ID.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Product SKU ID.", DontShow = false)]
        public System.Guid ProductSkuId;

        /// <summary>
        /// <para type="description">Purchased.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Purchased.", DontShow = false)]
        public long Purchased;

        /// <summary>
        /// <para type="description">Refunded.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Refunded.", DontShow = false)]
        public long Refunded;

        /// <summary>
        /// <para type="description">Granted.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Granted.", DontShow = false)]
        public long Granted;

        /// <summary>
        /// <para type="description">Revoked.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Revoked.", DontShow = false)]
        public long Revoked;

        /// <summary>
        /// <para type="description">Used.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Used.", DontShow = false)]
        public long Used;

        /// <summary>
        /// <para type="description">Accelerated.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Accelerated.", DontShow = false)]
        public long Accelerated;

        /// <summary>
        /// <para type="description">Upgraded.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Upgraded.", DontShow = false)]
        public bool Upgraded;

        /// <summary>
        /// <para type="description">Restriction.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Restriction.", DontShow = false)]
        public string Restriction;

        /// <summary>
        /// <para type="description">Notification.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Notification.", DontShow = false)]
        public string Notification;

        /// <summary>
        /// <para type="description">Notes.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Notes.", DontShow = false)]
        public string Notes;

        /// <summary>
        /// <para type="description">The special price at which coupons drawn from this license pack should be charged, if any.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The special price at which coupons drawn from this license pack should be charged, if any.", DontShow = false)]
        public decimal? UnitPrice;

        /// <summary>
        /// <para type="description">The ID of the exchange rate, if UnitPrice is set.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The ID of the exchange rate, if UnitPrice is set.", DontShow = false)]
        public System.Guid? ExchangeRateId;

        /// <summary>
        /// <para type="description">The organization identifier of the workgroup.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The organization identifier of the workgroup.", DontShow = false)]
        public System.Guid WorkgroupOrganizationId;

        /// <summary>
        /// <para type="description">Quote id.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "Quote id.", DontShow = false)]
        public System.Guid QuoteId;

        /// <summary>
        /// <para type="description">The access level of this entity.  This is read-write if the entity can be used during an update,
        /// and is read-only if the entity is not valid to use for an update.</para>
        /// </summary>
        [Parameter (Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementProxy.ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// The loop edits the objects in the array returned by LinqUtils.CloneObject, which
        /// replaces the bound field before anything else reads it. A property the caller did not
        /// name is left as it is on each DTO, so an update changes only what was asked. For
        /// example, given a DTO with Purchased 10 and only -Notes passed, Purchased stays 10
        /// instead of being overwritten by the field's default 0.
        /// </summary>
        protected override void InternalProcess()
        {
            // Workaround cmdlet value not being cloned (e.g. creating a new BT Mailbox with UserId and ConnectorId automatically)
            licensepackmigrationwiz = WelsaDex.LinqUtils.CloneObject(licensepackmigrationwiz);

            // Holds one converted entity per input DTO, in input order, so the request mirrors the
            // input array.
            List<ManagementProxy.ManagementService.LicensePackMigrationWiz> entitiesToUpdate = new List<ManagementProxy.ManagementService.LicensePackMigrationWiz>();

            // The same command-line values go onto every DTO. Piping three packs with -ExpireDate
            // set gives all three that date, while each keeps its own other properties.
            foreach (LicensePackMigrationWizDTO current in this.licensepackmigrationwiz)
            {
                // Apply updates from command line.
                if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
                {
                    // An omitted bool reads false. Because of the guard, setting false needs
                    // -IsDeleted:$false, and omission leaves the DTO's flag unchanged.
                    current.IsDeleted = this.IsDeleted;
                }
                if (MyInvocation.BoundParameters.ContainsKey("UserId"))
                {
                    // Guid fields hold Guid.Empty when omitted; only an explicitly bound value,
                    // including Guid.Empty itself, replaces the DTO's id.
                    current.UserId = this.UserId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AccountId"))
                {
                    current.AccountId = this.AccountId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("InvoiceId"))
                {
                    current.InvoiceId = this.InvoiceId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("MasterLicensePackId"))
                {
                    current.MasterLicensePackId = this.MasterLicensePackId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("LicenseKey"))
                {
                    current.LicenseKey = this.LicenseKey;
                }
                if (MyInvocation.BoundParameters.ContainsKey("PortalId"))
                {
                    // Each id property is guarded separately, so changing PortalId leaves every
                    // other id on the DTO untouched.
                    current.PortalId = this.PortalId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AffiliateUserId"))
                {
                    current.AffiliateUserId = this.AffiliateUserId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AffiliateAccountId"))
                {
                    current.AffiliateAccountId = this.AffiliateAccountId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AffiliateGrantDate"))
                {
                    // Date fields hold DateTime.MinValue when omitted; the guard keeps that value
                    // from overwriting the stored date.
                    current.AffiliateGrantDate = this.AffiliateGrantDate;
                }
                if (MyInvocation.BoundParameters.ContainsKey("ExpireDate"))
                {
                    // ExpireDate replaces the stored expiry outright, and any date the caller
                    // binds is accepted as given.
                    current.ExpireDate = this.ExpireDate;
                }
                if (MyInvocation.BoundParameters.ContainsKey("LicenseType"))
                {
                    // LicenseType is a non-nullable enum, so it can be changed but not cleared.
                    current.LicenseType = this.LicenseType;
                }
                if (MyInvocation.BoundParameters.ContainsKey("ProductSkuId"))
                {
                    current.ProductSkuId = this.ProductSkuId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Purchased"))
                {
                    // Counters are plain longs copied verbatim: -Purchased 10 sets 10 whatever the
                    // other counters hold. No relation among Purchased, Refunded, Granted,
                    // Revoked, Used or Accelerated is checked here.
                    current.Purchased = this.Purchased;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Refunded"))
                {
                    current.Refunded = this.Refunded;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Granted"))
                {
                    current.Granted = this.Granted;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Revoked"))
                {
                    current.Revoked = this.Revoked;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Used"))
                {
                    // Used replaces the stored count rather than adding to it: -Used 3 on a pack
                    // showing 7 leaves 3.
                    current.Used = this.Used;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Accelerated"))
                {
                    current.Accelerated = this.Accelerated;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Upgraded"))
                {
                    // Upgraded is a bool parameter, not a switch, so clearing it needs
                    // -Upgraded:$false.
                    current.Upgraded = this.Upgraded;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Restriction"))
                {
                    // Text fields accept $null as a bound value, which clears the DTO's text
                    // rather than leaving it.
                    current.Restriction = this.Restriction;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Notification"))
                {
                    current.Notification = this.Notification;
                }
                if (MyInvocation.BoundParameters.ContainsKey("Notes"))
                {
                    current.Notes = this.Notes;
                }
                if (MyInvocation.BoundParameters.ContainsKey("UnitPrice"))
                {
                    // UnitPrice is a nullable decimal: -UnitPrice $null clears a special price,
                    // while omission keeps the existing one.
                    current.UnitPrice = this.UnitPrice;
                }
                if (MyInvocation.BoundParameters.ContainsKey("ExchangeRateId"))
                {
                    // ExchangeRateId is copied independently of UnitPrice; setting one neither
                    // sets nor clears the other.
                    current.ExchangeRateId = this.ExchangeRateId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("WorkgroupOrganizationId"))
                {
                    current.WorkgroupOrganizationId = this.WorkgroupOrganizationId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("QuoteId"))
                {
                    current.QuoteId = this.QuoteId;
                }
                if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    // AccessLevel is copied like any other property, and the DTO's level goes into
                    // the converted entity as set.
                    current.AccessLevel = this.AccessLevel;
                }
                // Conversion happens after all edits so the entity carries them. The cast throws
                // InvalidCastException if CreateInternalObject returns another entity type.
                entitiesToUpdate.Add((ManagementProxy.ManagementService.LicensePackMigrationWiz)current.CreateInternalObject());
            }

            // Create our update request to execute
            var request = new ManagementProxy.ManagementService.UpdateRequest()
                {
                    Ticket = Ticket,
                    Entities = entitiesToUpdate.ToArray(),
                };

            // Execute our request
            var response = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(request);

            // Retrieve the results and map them to our output
            var outputList = new List<LicensePackMigrationWizDTO>();
            // Output follows the order of the response entities.
            foreach (var entity in response.Entities)
            {
                // Each returned entity is cast to LicensePackMigrationWiz, and an entity of
                // another type throws InvalidCastException.
                outputList.Add(new LicensePackMigrationWizDTO((ManagementProxy.ManagementService.LicensePackMigrationWiz)entity));
            }
            // With enumerateCollection true, the array is unrolled so each updated DTO reaches the
            // pipeline as a separate object.
            WriteObject(outputList.ToArray(), true);
        }
    }
}
