/*
 * A settable property bag holding tickets from the management and migration proxies, a customer
 * and a workgroup with their own tickets, and a free-form Hashtable.
 */
using System.Collections;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;


namespace WelsaDex.Powershell.Core
{
    public class MSPCContext
    {
        public Ticket Ticket { get; set; }
        public MigrationProxy.WebApi.Ticket MigrationWizTicket { get; set; }
        public CustomerDTO Customer { get; set; }
        public Ticket CustomerTicket { get; set; }
        public WorkgroupDTO Workgroup { get; set; }
        public Ticket WorkgroupTicket { get; set; }
        public Hashtable Data { get; set; }
    }
}
