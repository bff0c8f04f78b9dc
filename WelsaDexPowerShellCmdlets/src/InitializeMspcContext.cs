/*
 * Builds a session context of tickets and records, either for a customer or directly for a
 * workgroup, and stores it in $global:mspc; the -Clear switch resets that variable instead. Work
 * runs in a fixed order: a base ticket from the credentials, a MigrationWiz ticket, optionally the
 * customer and a customer-scoped ticket, then the workgroup and a workgroup-scoped ticket. Each
 * step runs another cmdlet through InvokeCmdlet, which forwards this cmdlet's Environment or
 * EndpointUrl and turns the first reported error into an exception. An existing context is not
 * replaced; it has to be cleared first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.Powershell.Core;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using MigrationProxy.WebApi;

namespace WelsaDex.Powershell.Cmdlets
{
    [Cmdlet(VerbsData.Initialize, "MSPC_Context")]
    [Description("Creates a global mspc context object that contains the ticket, customer, customer scoped ticket, workgroup, workgroup scoped ticket etc.")]
    public class InitializeMspcContext : BaseCmdLet
    {
        #region public fields
        /// <summary>
        /// Used to read and assign the variable inside scripts run in the current runspace, so it
        /// must stay a valid variable expression with its scope prefix; the New-Variable call below
        /// names mspc literally, so the two must agree.
        /// </summary>
        public static readonly string MSPC_VARIABLE_NAME = "$global:mspc";
        #endregion

        #region parameters
        [Parameter(Mandatory = true, HelpMessage = "Whether to clear the existing mspc context", ParameterSetName = "Clear")]
        public SwitchParameter Clear { get; set; }

        /// <summary>
        /// Required in every set except Clear, so it is bound whenever the Clear branch is not
        /// taken.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex credential", ParameterSetName = "Url-Customer")]
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex credential", ParameterSetName = "Env-Customer")]
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex credential", ParameterSetName = "Url-Workgroup")]
        [Parameter(Mandatory = true, HelpMessage = "WelsaDex credential", ParameterSetName = "Env-Workgroup")]
        public PSCredential Credentials { get; set; }

        /// <summary>
        /// Each non-Clear set pairs an endpoint choice (Url or Env) with a scope (Customer or
        /// Workgroup); only one of CustomerId and WorkgroupId is bound, and the other stays
        /// Guid.Empty, which selects the branches in InternalProcess.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "The customer ID", ParameterSetName = "Url-Customer")]
        [Parameter(Mandatory = true, HelpMessage = "The customer ID", ParameterSetName = "Env-Customer")]
        public Guid CustomerId { get; set; }

        [Parameter(Mandatory = true, HelpMessage = "The workgroup ID", ParameterSetName = "Url-Workgroup")]
        [Parameter(Mandatory = true, HelpMessage = "The workgroup ID", ParameterSetName = "Env-Workgroup")]
        public Guid WorkgroupId { get; set; }

        /// <summary>
        /// Override the base cmdlet EndpointUrl
        /// </summary>
        [Parameter(Mandatory = true, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Url-Customer")]
        [Parameter(Mandatory = true, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Url-Workgroup")]
        public override string EndpointUrl { get; set; }

        /// <summary>
        /// Override the base cmdlet Environment
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Env-Customer")]
        [Parameter(Mandatory = false, HelpMessage = "Specifies the endpoint to use.", ParameterSetName = "Env-Workgroup")]
        [ValidateSet("BT", "Beta", "Develop", "Release", "Test", "China", "Germany", "Alpha", "Today", "Sandbox-02", "Sandbox-03")]
        public override string Environment { get; set; }
        #endregion

        protected override void InternalProcess()
        {
            // The clear path returns without touching credentials, since none are bound in the
            // Clear parameter set.
            if (Clear)
            {
                // Resets $global:mspc to $Null
                System.Management.Automation.PowerShell.Create(RunspaceMode.CurrentRunspace)
                    .AddScript(string.Format("{0} = $Null", MSPC_VARIABLE_NAME))
                    .Invoke();

                WriteVerbose("The MSPC context is cleared.");

                return;
            }

            // Check if there is an existing mspc variable, if so the context is already created
            var mspc = System.Management.Automation.PowerShell.Create(RunspaceMode.CurrentRunspace)
                    .AddScript(string.Format("{0}", MSPC_VARIABLE_NAME))
                    .Invoke().First()?.BaseObject as MSPCContext;

            // The as-cast gives null when the variable is unset or holds something other than an
            // MSPCContext, and in that case a new context is built.
            if (!Utils.IsNull(mspc))
            {
                WriteWarning("There is an existing MSPC context.");
                WriteWarning("If you want to create a new context, use -Clear to clear the existing context before initializing a new context.");
                return;
            }

            PSDataCollection<ErrorRecord> errors;
            // One GetBTTicket instance is reused for all three ticket requests; each call gets its
            // own fresh Hashtable of parameters.
            var getBTTicketCmdlet = new GetBTTicket();
            // The base ticket is requested for the IntegratedPartner service type from the
            // credentials alone; every later lookup and scoped ticket is obtained with it.
            var ticket = InvokeCmdlet<global::ManagementProxy.ManagementService.Ticket>(
                getBTTicketCmdlet, new Hashtable
                {
                    { StringUtils.GetVariableName<GetBTTicket, PSCredential>(getBTTicket => getBTTicket.Credentials), Credentials },
                    { StringUtils.GetVariableName<GetBTTicket, global::ManagementProxy.ManagementService.ServiceType>(getBTTicket => getBTTicket.ServiceType), global::ManagementProxy.ManagementService.ServiceType.IntegratedPartner }
                }, out errors);

            Errors.AssertNotNull(ticket, string.Format("Cannot retrieve a WelsaDex ticket with the credentials provided; username: {0}", Credentials.UserName));

            var migrationWizTicket = InvokeCmdlet<MigrationProxy.WebApi.Ticket>(
                new GetMwTicket(), new Hashtable
                {
                    { StringUtils.GetVariableName<GetMwTicket, PSCredential>(getMWTicket => getMWTicket.Credentials), Credentials }
                }, out errors);

            Errors.AssertNotNull(migrationWizTicket, string.Format("Cannot retrieve a MigrationWiz ticket with the credentials provided; username: {0}", Credentials.UserName));

            WelsaDex.PowerShell.DTOs.BT.CustomerDTO customer = null;
            global::ManagementProxy.ManagementService.Ticket customerTicket = null;
            if (System.Guid.Empty != CustomerId) // Don't have to provide the customer this is for a workgroup.
            {
                customer = InvokeCmdlet<WelsaDex.PowerShell.DTOs.BT.CustomerDTO>(
                    new GetBTCustomer(), new Hashtable
                    {
                        { StringUtils.GetVariableName<GetBTCustomer, global::ManagementProxy.ManagementService.Ticket>(getBTCustomer => getBTCustomer.Ticket), ticket },
                        { StringUtils.GetVariableName<GetBTCustomer, object[]>(getBTCustomer => getBTCustomer.Id), new object[] { CustomerId } },
                    }, out errors);

                Errors.AssertNotNull(customer, string.Format("Cannot find the customer with ID: {0}", CustomerId));

                // The customer ticket is scoped by passing the base ticket together with the
                // customer's OrganizationId.
                customerTicket = InvokeCmdlet<global::ManagementProxy.ManagementService.Ticket>(
                    getBTTicketCmdlet, new Hashtable
                    {
                        { StringUtils.GetVariableName<GetBTTicket, global::ManagementProxy.ManagementService.Ticket>(getBTTicket => getBTTicket.Ticket), ticket },
                        { StringUtils.GetVariableName<GetBTTicket, Guid>(getBTTicket => getBTTicket.OrganizationId), customer.OrganizationId }
                    }, out errors);

                Errors.AssertNotNull(customerTicket, string.Format("Cannot retrieve a customer ticket for the customer with ID: {0}", CustomerId));
            }

            // In the customer sets, WorkgroupId is unbound and Guid.Empty, so the customer's own
            // workgroup is used; in the workgroup sets, CustomerId is empty, the customer block is
            // skipped and the given WorkgroupId is used. Example: -CustomerId with no -WorkgroupId
            // resolves to customer.WorkgroupId.
            var workgroupId = System.Guid.Empty != WorkgroupId ? WorkgroupId : customer.WorkgroupId;

            Errors.AssertNotEmptyGuid(workgroupId, "workgroupId");

            var workgroup = InvokeCmdlet<WelsaDex.PowerShell.DTOs.BT.WorkgroupDTO>(
                new GetBTWorkgroup(), new Hashtable
                {
                    { StringUtils.GetVariableName<GetBTWorkgroup, global::ManagementProxy.ManagementService.Ticket>(getBTWorkgroup => getBTWorkgroup.Ticket), ticket },
                    { StringUtils.GetVariableName<GetBTWorkgroup, object[]>(getBTWorkgroup => getBTWorkgroup.Id), new object[] { workgroupId } },
                }, out errors);

            Errors.AssertNotNull(workgroup, string.Format("Cannot find the workgroup with ID: {0}", workgroupId));

            // The workgroup ticket takes three values: the base ticket, the workgroup's
            // organization id and the workgroup id itself.
            var workgroupTicket = InvokeCmdlet<global::ManagementProxy.ManagementService.Ticket>(
                getBTTicketCmdlet, new Hashtable
                {
                    { StringUtils.GetVariableName<GetBTTicket, global::ManagementProxy.ManagementService.Ticket>(getBTTicket => getBTTicket.Ticket), ticket },
                    { StringUtils.GetVariableName<GetBTTicket, Guid>(getBTTicket => getBTTicket.OrganizationId), workgroup.WorkgroupOrganizationId },
                    { StringUtils.GetVariableName<GetBTTicket, Guid>(getBTTicket => getBTTicket.WorkgroupId), workgroupId }
                }, out errors);

            Errors.AssertNotNull(workgroupTicket, string.Format("Cannot retrieve a workgroup ticket for the workgroup with ID: {0}", workgroupId));

            // finalize the mspc context
            mspc = new MSPCContext
            {
                Ticket = ticket,
                MigrationWizTicket = migrationWizTicket,
                Customer = customer,
                CustomerTicket = customerTicket,
                Workgroup = workgroup,
                WorkgroupTicket = workgroupTicket,
                Data = new Hashtable()
            };

            // In the workgroup sets, the emitted context has Customer and CustomerTicket left
            // null, and Data starts as an empty Hashtable for callers to fill.
            WriteObject(mspc);

            // initialize a global variable with the mspc context object if it doesn't exist.
            System.Management.Automation.PowerShell.Create(RunspaceMode.CurrentRunspace)
                .AddScript(string.Format("param($mspcContext) if(!{0})", MSPC_VARIABLE_NAME) +
                    @"{
                New-Variable -Scope global -Name mspc -Value $mspcContext -Force
            }")
                .AddParameter("mspcContext", mspc)
                .Invoke();

            WriteVerbose("Successfully created a global scoped mspc context");
        }

        #region private methods
        /// <summary>
        /// Runs a child cmdlet with the given parameters and returns its single result as T.
        /// Environment and EndpointUrl, when bound here, are added under the same parameter names,
        /// so each child cmdlet must accept them. Because Hashtable.Add throws on an existing key,
        /// the dictionary passed in must not already hold those names. When the child reports
        /// errors, the first one's exception is thrown, so any error ends InitializeMspcContext.
        /// </summary>
        private T InvokeCmdlet<T>(PSCmdlet cmdlet, IDictionary paramDictionary, out PSDataCollection<ErrorRecord> errors)
        {
            Errors.AssertNotNull(cmdlet, "cmdlet");
            Errors.AssertNotNull(paramDictionary, "paramDictionary");

            // Support the environment and endpointURl parameters
            if (!Utils.IsNull(Environment))
            {
                paramDictionary.Add(StringUtils.GetVariableName<InitializeMspcContext, string>(newBTInit => newBTInit.Environment), Environment);
            }

            if (!Utils.IsNull(EndpointUrl))
            {
                paramDictionary.Add(StringUtils.GetVariableName<InitializeMspcContext, string>(newBTInit => newBTInit.EndpointUrl), EndpointUrl);
            }

            var ret = Powershell.Helper.CmdletUtils.InvokeSingleCmdlet<T>(cmdlet, paramDictionary, out errors);

            if (Utils.HasData(errors))
            {
                throw errors.First().Exception;
            }

            return ret;
        }
        #endregion
    }
}
