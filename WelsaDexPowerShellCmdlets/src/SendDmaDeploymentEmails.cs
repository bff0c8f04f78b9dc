/*
 * Validates a customer id and a set of destination addresses, then sends one request asking the
 * service to email those end users the instructions for installing DMA. PowerShell checks address
 * format through the ValidatePattern attributes before the cmdlet body runs. The response is not
 * inspected, and nothing is written to the pipeline.
 */
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy;
using ManagementProxy.ManagementService;
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsCommunications.Send, "BT_DmaDeploymentEmails")]
    [Description("Sends emails to a list of end users with the instructions to install DMA.")]
    public class SendDmaDeploymentEmails : BTBaseCmdLet
    {
        #region const
        private const string EMAIL_LIST_PATTERN = "(^$|^([a-zA-Z0-9_/=`~%'!#\\\\\\$\\&\\?\\*\\+\\-\\^\\.\\{\\|\\}]{1,150}@[^\\s@]+\\.[a-zA-Z]{2,63}[,;]{0,1})+$)";
        /// <summary>
        /// Requires at least one address. It is used for DestinationEmailAddresses, where
        /// PowerShell checks each array element on its own.
        /// </summary>
        private const string EMAIL_REQUIRED_PATTERN = "^([a-zA-Z0-9_/=`~%'!#\\\\\\$\\&\\?\\*\\+\\-\\^\\.\\{\\|\\}]{1,150}@[^\\s@]+\\.[a-zA-Z]{2,63}[,;]{0,1})+$";
        #endregion

        #region parameters
        /// <summary>
        /// The id of the customer the destination email addresses belong to.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The id of the customer the destination email addresses belong to.")]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// The subject of the email.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The subject of the email. The default email subject will be used if no value is specified.")]
        public string EmailSubject { get; set; }

        /// <summary>
        /// The sender's email address.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The sender's email address. The default sender's email address will be used if no value is specified.")]
        [ValidatePattern(EMAIL_LIST_PATTERN)]
        public string SenderEmailAddress { get; set; }

        /// <summary>
        /// The destination email addresses.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The destination email addresses.")]
        [ValidatePattern(EMAIL_REQUIRED_PATTERN)]
        public string[] DestinationEmailAddresses { get; set; }
        #endregion

        #region base cmdlet methods
        protected override void InternalProcess()
        {
            // Verify that the ticket and the customer ID are valid
            Errors.AssertNotNull(Ticket, "WelsaDex ticket not set.");
            // Guid.Empty is the value a Guid parameter holds when nothing usable was bound, so it
            // is refused here.
            Errors.Assert(Guid.Empty != CustomerId, "A valid customer id is needed.");

            // EmailSubject and SenderEmailAddress are passed as they are, and are null when they
            // were not supplied.
            var request = new SendDmaDeploymentEmailsRequest()
            {
                Ticket = this.Ticket,
                CustomerId = this.CustomerId,
                EmailSubject = this.EmailSubject,
                SenderEmailAddress = this.SenderEmailAddress,
                DestinationEmailAddresses = this.DestinationEmailAddresses
            };
            // Execute the request
            ExecuteRequest(request);
        }
        #endregion
    }
}
