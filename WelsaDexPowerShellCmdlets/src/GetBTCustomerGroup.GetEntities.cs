/*
 * Lists CustomerGroup entities from the management service as DTOs. One GetEntitiesRequest carries
 * the Ticket and the paging taken from PagingDTO, and PrepareRequest adjusts it before the entity
 * name and property list are set.
 */
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShell.DTOs.Common;
using WelsaDex.PowerShell.DTOs.MSP;
using WelsaDex.PowerShellCore;
using ManagementProxy.ManagementService;
using System.Linq;
using System.Management.Automation;
using System.ComponentModel;

namespace WelsaDex.Powershell.Cmdlets
{
	/// <summary>
	/// Customer group.
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BT_CustomerGroup")]
	[Description("Customer group.")]
	public partial class GetBTCustomerGroup : BTBaseCmdLet
	{
		protected override void InternalProcess()
		{
			var request = new GetEntitiesRequest();
			request.Ticket = Ticket;
			request.Paging = PagingDTO.Paging;

			PrepareRequest(request);
			// Assigned after PrepareRequest, so these values win over any it may have set.
			request.EntityName = "CustomerGroup";
			request.PropertyNames = PropertyHelper.NamesToArray<CustomerGroup>();

			// Logging is turned off whenever IsHookRequest returns true.
			var response = ExecuteRequest(request, log: !IsHookRequest()) as GetEntitiesResponse;
			// Zip pairs the i-th entity with the i-th extended-property set, so both arrays must
			// be in the same order; if their lengths differ, the extra items of the longer one are
			// dropped.
			var resultItems = response.EntityResults.Cast<CustomerGroup>().Zip(response.ExtendedProperties, (entity, properties) => new CustomerGroupDTO(entity, properties)).ToArray();
			WriteObject(resultItems, true);
		}

	}
}
