/*
 * Sends the base cmdlet's Ticket with UserEmailAddress in a SignRequest through ExecuteRequest and
 * writes the returned SignedData.
 */
using System.ComponentModel;
using System.Management.Automation;
using WelsaDex.Powershell.Cmdlets;
using MigrationProxy.WebApi;

namespace WelsaDex.PowerShell
{
    [Cmdlet(VerbsCommon.Get, "MW_SignHash")]
    [Description("Represents the sign hash.")]
    public class GetMwSignHash : MWBaseCmdLet
    {
        [Parameter(Mandatory = true)]
        public string UserEmailAddress { get; set; }

        protected override void InternalProcess()
        {
            var ticket = this.Ticket;

            var subscriptionRequest = new SignRequest()
            {
                Ticket = ticket,
                Data = UserEmailAddress,
            };

            // The cast throws InvalidCastException if ExecuteRequest returns anything other than a
            // SignResponse.
            var subscriptionResponse = (SignResponse)this.ExecuteRequest(subscriptionRequest);

            this.WriteObject(subscriptionResponse.SignedData);
        }
    }
}
