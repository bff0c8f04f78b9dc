/*
 * Applies property changes to hybrid mailbox entities and sends them back to the service. The
 * given mailboxes are first cloned, and each property whose parameter the caller actually bound is
 * then copied onto every mailbox. All of them go out in one update request with the session
 * ticket, and the entities the service returns are written to the pipeline one at a time. Deciding
 * by bound parameters rather than by value lets a caller set a property to null, zero or an empty
 * Guid on purpose. Any property not named on the command line keeps the value the input object
 * already had.
 */
#pragma warning disable 1591

namespace WelsaDex.Powershell.Cmdlets
{
    using System;
    using System.Management.Automation;
    using System.ComponentModel;

    /// <summary>
    ///<para type="synopsis">Set MW_HybridMailbox.</para>
    ///<para type="description">Represents a hybrid Mailbox.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MW_HybridMailbox")]
    [Description("Represents a hybrid Mailbox.")]
    public class SetMWHybridMailbox : MWBaseCmdLet
    {
        /// <summary>
        ///<para type="description">The entities to update.</para>
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The entities to update.")]
        public MigrationProxy.WebApi.HybridMailbox[] hybridmailbox;

        /// <summary>
        ///<para type="description">Batch ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Batch ID.")]
        public Guid BatchId;

        /// <summary>
        ///<para type="description">The previous batch ID attached.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The previous batch ID attached.")]
        public Guid? PreBatchId;

        /// <summary>
        ///<para type="description">Connector ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Connector ID.")]
        public Guid ConnectorId;

        /// <summary>
        ///<para type="description">Organization Unit ID.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Organization Unit ID.")]
        public Guid OrganizationalUnitId;

        /// <summary>
        ///<para type="description">Primary smtp address.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Primary smtp address.")]
        public string PrimarySMTPAddress;

        /// <summary>
        ///<para type="description">Status.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status.")]
        public MigrationProxy.WebApi.HybridMigrationStatus Status;

        /// <summary>
        ///<para type="description">Status message.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Status message.")]
        public string StatusMessage;

        /// <summary>
        ///<para type="description">The hybrid preferences.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The hybrid preferences.")]
        public MigrationProxy.WebApi.HybridPreferences Preferences;

        /// <summary>
        ///<para type="description">ExchangeGuid.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ExchangeGuid.")]
        public Guid? ExchangeGuid;

        /// <summary>
        ///<para type="description">Delegate Group Id.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Delegate Group Id.")]
        public Guid? DelegateGroupId;

        /// <summary>
        ///<para type="description">ID of the license pack attached to this hybrid mailbox.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID of the license pack attached to this hybrid mailbox.")]
        public Guid LicensePackId;

        /// <summary>
        ///<para type="description">License status for this mailbox.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "License status for this mailbox.")]
        public MigrationProxy.WebApi.HybridLicenseStatus LicenseStatus;

        /// <summary>
        ///<para type="description">Mailbox items count.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox items count.")]
        public int? MailboxItemsCount;

        /// <summary>
        ///<para type="description">Mailbox size in kb.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Mailbox size in kb.")]
        public int? MailboxSizeInKB;

        /// <summary>
        ///<para type="description">Recipient type details.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Recipient type details.")]
        public string RecipientTypeDetails;

        /// <summary>
        ///<para type="description">User principal name.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "User principal name.")]
        public string UserPrincipalName;

        /// <summary>
        ///<para type="description">True if the entity is built by a query containing only some columns.</para>
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "True if the entity is built by a query containing only some columns.")]
        public string AccessLevel;


        /// <summary>
        ///<para type="synopsis">Cmdlet Internal Process</para>
        /// </summary>
        protected override void InternalProcess()
        {
            // The loop below edits the array returned by CloneObject, not the one that was bound,
            // and the field is replaced with that array so the request later sends the edited
            // copies.
            this.hybridmailbox = WelsaDex.LinqUtils.CloneObject<MigrationProxy.WebApi.HybridMailbox[]>(this.hybridmailbox);

            // Every bound value is applied to every mailbox: passing three mailboxes with Status
            // set gives all three that same status.
            foreach (var currentHybridMailbox in this.hybridmailbox)
            {
                // The key is the parameter name as a string, so renaming a field without changing
                // this string stops that property from ever being applied. For example, a call
                // with only -Status skips this block, and each mailbox keeps its own BatchId
                // instead of taking the field's default of Guid.Empty.
                if (this.MyInvocation.BoundParameters.ContainsKey("BatchId"))
                {
                    currentHybridMailbox.BatchId = this.BatchId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PreBatchId"))
                {
                    // PreBatchId is nullable, so unlike BatchId the value assigned here may be
                    // null.
                    currentHybridMailbox.PreBatchId = this.PreBatchId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ConnectorId"))
                {
                    currentHybridMailbox.ConnectorId = this.ConnectorId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationalUnitId"))
                {
                    currentHybridMailbox.OrganizationalUnitId = this.OrganizationalUnitId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("PrimarySMTPAddress"))
                {
                    currentHybridMailbox.PrimarySMTPAddress = this.PrimarySMTPAddress;
                }
                // Because the test is on binding and not on value, a call that binds the enum's
                // default value still overwrites the stored status.
                if (this.MyInvocation.BoundParameters.ContainsKey("Status"))
                {
                    currentHybridMailbox.Status = this.Status;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
                {
                    currentHybridMailbox.StatusMessage = this.StatusMessage;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("Preferences"))
                {
                    currentHybridMailbox.Preferences = this.Preferences;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("ExchangeGuid"))
                {
                    // ExchangeGuid and DelegateGroupId are nullable, so the value stored on the
                    // mailbox may become null here.
                    currentHybridMailbox.ExchangeGuid = this.ExchangeGuid;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("DelegateGroupId"))
                {
                    currentHybridMailbox.DelegateGroupId = this.DelegateGroupId;
                }
                // LicensePackId is a plain Guid, so through this cmdlet it can be replaced but
                // never set to null, unlike ExchangeGuid and DelegateGroupId above.
                if (this.MyInvocation.BoundParameters.ContainsKey("LicensePackId"))
                {
                    currentHybridMailbox.LicensePackId = this.LicensePackId;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("LicenseStatus"))
                {
                    currentHybridMailbox.LicenseStatus = this.LicenseStatus;
                }
                // The counts and size are copied as given; no range check happens here, so a
                // negative number would be sent unchanged.
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxItemsCount"))
                {
                    currentHybridMailbox.MailboxItemsCount = this.MailboxItemsCount;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("MailboxSizeInKB"))
                {
                    currentHybridMailbox.MailboxSizeInKB = this.MailboxSizeInKB;
                }
                if (this.MyInvocation.BoundParameters.ContainsKey("RecipientTypeDetails"))
                {
                    currentHybridMailbox.RecipientTypeDetails = this.RecipientTypeDetails;
                }
                // UserPrincipalName, like PrimarySMTPAddress, is copied as given with no format
                // check here.
                if (this.MyInvocation.BoundParameters.ContainsKey("UserPrincipalName"))
                {
                    currentHybridMailbox.UserPrincipalName = this.UserPrincipalName;
                }
                // AccessLevel is a string copied like the others, with no check that it holds an
                // expected value.
                if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
                {
                    currentHybridMailbox.AccessLevel = this.AccessLevel;
                }
            }

            // One update request carries all mailboxes, so they are sent together rather than one
            // call per mailbox.
            var request = new MigrationProxy.WebApi.UpdateRequest
            {
                Ticket = this.Ticket
            };

            request.Entities = this.hybridmailbox;
            // The cast expects an update response; if ExecuteRequest returns another type, an
            // InvalidCastException is thrown and nothing is written.
            var response = (MigrationProxy.WebApi.UpdateResponse) this.ExecuteRequest(request);
            // Passing true makes PowerShell enumerate the returned array, so each updated entity
            // reaches the pipeline as its own object.
            this.WriteObject(response.Entities, true);
        }
    }
}
