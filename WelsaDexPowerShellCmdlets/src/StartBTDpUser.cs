/*
 * Schedules DeploymentPro for up to 100 end users in one request, pairing each user primary email
 * with the destination address at the same index. Inputs are checked in order: batch size,
 * matching lengths, non-empty input, address format, duplicate users and customer id. The start
 * time is then converted to UTC and the request is sent, and nothing is written to the pipeline.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy;
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsLifecycle.Start, "BT_DpUser")]
    [Description("Represents the process of DeploymentPro for the input user.")]
    public class StartBTDpUser : BTBaseCmdLet
    {
        #region const
        /// <summary>
        /// Example: 101 user emails fail the first assertion, before any address is checked.
        /// </summary>
        private const int MAX_BATCH_SIZE = 100;
        /// <summary>
        /// One or more addresses, each optionally ending in a comma or semicolon, and an empty
        /// string does not match; it is applied in code rather than through ValidatePattern.
        /// </summary>
        private const string EMAIL_REQUIRED_PATTERN = "^([a-zA-Z0-9_/=`~%'!#\\\\\\$\\&\\?\\*\\+\\-\\^\\.\\{\\|\\}]{1,150}@[^\\s@]+\\.[a-zA-Z]{2,63}[,;]{0,1})+$";
        #endregion

        #region parameters
        [Parameter(Mandatory = true, HelpMessage = "The end user email address to schedule DeploymentPro.")]
        [Alias("UserIdentity", "UserPrimaryEmail")]
        public string[] UserPrimaryEmails { get; set; }

        /// <summary>
        /// The default is taken when the cmdlet object is created, so an omitted start time means
        /// roughly now, in UTC.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The time to start DeploymentPro.")]
        public DateTime StartTime { get; set; } = DateTime.UtcNow;

        [Parameter(Mandatory = false, HelpMessage = "The id of the product sku where licenses will be consumed.")]
        public Guid ProductSkuId { get; set; } = Guid.Empty;

        [Parameter(Mandatory = true, HelpMessage = "The destination email address.")]
        [Alias("DestinationEmailAddress")]
        public string[] DestinationEmailAddresses { get; set; }

        [Parameter(Mandatory = true, HelpMessage = "The id of the customer the user belongs to.")]
        public Guid CustomerId { get; set; }
        #endregion

        #region base cmdlet methods
        protected override void InternalProcess()
        {
            // Verify that the ticket is valid
            Errors.AssertNotNull(Ticket, "WelsaDex ticket not set.");
            Errors.Assert(MAX_BATCH_SIZE >= UserPrimaryEmails.Length, string.Format("The max number of end users to schedule per batch is {0}, but it has {1}.", MAX_BATCH_SIZE, UserPrimaryEmails.Length));
            // The lengths must match before the loop below, which indexes both arrays with the
            // same i.
            Errors.Assert(UserPrimaryEmails.Length == DestinationEmailAddresses.Length, "The number of user primary emails and destination emails should be identical.");
            Errors.AssertHasData(UserPrimaryEmails, "At least one pair of valid user primary and destination email address is required.");

            for (int i = 0; i < UserPrimaryEmails.Length; i++)
            {
                Errors.Assert(System.Text.RegularExpressions.Regex.IsMatch(UserPrimaryEmails[i], EMAIL_REQUIRED_PATTERN), string.Format("User primary email address {0} is invalid.", UserPrimaryEmails[i]));
                Errors.Assert(System.Text.RegularExpressions.Regex.IsMatch(DestinationEmailAddresses[i], EMAIL_REQUIRED_PATTERN), string.Format("Destination email address {0} is invalid.", DestinationEmailAddresses[i]));
            }

            var duplicateEmailAddress = from email in UserPrimaryEmails
                                        group email by email
                                    into emailGroup
                                        where emailGroup.Count() > 1
                                        select emailGroup.Key;
            Errors.Assert(!Utils.HasData(duplicateEmailAddress), string.Format("Emails should not appear more than once in the input: {0}.", string.Join(",", duplicateEmailAddress)));

            // Verify that the customer ID is valid
            Errors.Assert(Guid.Empty != CustomerId, "A valid customer id is needed.");
            if (DateTimeKind.Unspecified == this.StartTime.Kind)
            {
                DateTime.SpecifyKind(StartTime, DateTimeKind.Local);
            }

            // ToUniversalTime leaves a Utc value as it is and converts Local or Unspecified values
            // from the machine's local time zone.
            StartTime = StartTime.ToUniversalTime();

            var request = new ScheduleDeploymentProRequest()
            {
                Ticket = this.Ticket,
                UserPrimaryEmails = this.UserPrimaryEmails,
                CustomerId = this.CustomerId,
                StartTime = this.StartTime,
                ProductSkuId = this.ProductSkuId,
                DestinationEmailAddresses = this.DestinationEmailAddresses
            };
            // Execute the request
            ExecuteRequest(request);
        }
        #endregion
    }
}
