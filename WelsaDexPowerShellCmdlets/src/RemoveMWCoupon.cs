/*
 * Deletes one or more coupons by ID after a yes/no confirmation that -Force skips. Each Guid
 * becomes an EntityTarget named after the Coupon type, and all targets go out in a single
 * DeleteRequest with the inherited Ticket. Nothing is written to the pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using System.Collections.ObjectModel;
using MigrationProxy.WebApi;
namespace WelsaDex.Powershell.Cmdlets
{
	[Cmdlet(VerbsCommon.Remove, "MW_Coupon")]
	[Description("Represents an coupon.")]
	public class RemoveMWCoupon : MWBaseCmdLet
	{
		[Parameter(Mandatory = true, HelpMessage = "The id of the entity to remove.")]
		public Guid[] Id;
		[Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation." )]
		public SwitchParameter Force = false;

		protected override void InternalProcess()
		{	
			if(!Force.IsPresent)
			{
				ChoiceDescription choiceYes = new ChoiceDescription("&Yes", "This means the object will be deleted");
				ChoiceDescription choiceNo = new ChoiceDescription("&No", "This means the object won't be deleted");

				Collection<ChoiceDescription> choices = new Collection<ChoiceDescription>() { choiceYes, choiceNo };

				// The last argument makes No (index 1) the default, so only an explicit Yes (index
				// 0) continues. Any other answer returns before a request is built.
				int choice = Host.UI.PromptForChoice("Please Confirm", "Are you sure you want to delete the Coupon object?", choices, 1);
				if (choice != 0) 
					return;
			}

			List<MigrationProxy.WebApi.EntityTarget> targets = new List<MigrationProxy.WebApi.EntityTarget>();

			// Duplicate IDs are not filtered and produce duplicate targets.
			foreach (Guid id in Id)
			{
				MigrationProxy.WebApi.EntityTarget target = new MigrationProxy.WebApi.EntityTarget()
			    {
				    Id = id,
				    EntityName = typeof(Coupon).Name
			    };

				targets.Add(target);
			}

			MigrationProxy.WebApi.DeleteRequest request = new MigrationProxy.WebApi.DeleteRequest()
			{
				Ticket = this.Ticket,
				EntityTargets = targets.ToArray()
			};

			this.ExecuteRequest(request);
		}
	}
}
