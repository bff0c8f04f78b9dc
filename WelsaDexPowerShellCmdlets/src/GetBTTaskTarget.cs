/*
 * Turns whichever filter and sort parameters the caller supplied into one RetrieveRequest for
 * TaskTarget records. It then hands that request to the inherited RetrieveEntities helper, which
 * turns each returned entity into a TaskTargetDTO. InternalProcess checks BoundParameters, so only
 * parameters actually given add filters or orders. Object[] filter values are unwrapped from
 * PSObject before they reach RetrieveFiltersForParameter. The paging settings go both into the
 * request and to RetrieveEntities. Joins come only from the extraJoinConditions dictionary, and
 * any join makes the request distinct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using WelsaDex.Powershell;
using ObteNix;
using ManagementService = ManagementProxy.ManagementService;
using ManagementProxy.ManagementService;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Tracks entity records that will be used as a source or as a target for the task action (ex: user, device, anything).
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BT_TaskTarget"), Description("Tracks entity records that will be used as a source or as a target for the task action (ex: user, device, anything).")]
    public class GetBTTaskTarget : BTBaseCmdLet
    {
        /// <summary>
        /// Defaults to 100. It is copied into the request's Count and is also passed on to
        /// RetrieveEntities together with RetrieveAll.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page size value, indicates the max amount of entities retrieved in one request.")]
        public Int32 PageSize = 100;

        /// <summary>
        /// Left unset, this Int32 is 0, and it is copied as is into the request's Offset.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Page offset value.")]
        public Int32 PageOffset;

        /// <summary>
        /// Only forwarded to RetrieveEntities. This class never loops over pages itself.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Retrieve all results.")]
        public SwitchParameter RetrieveAll;
		/// <summary>
		/// Not read anywhere here except as the last argument to RetrieveEntities.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = "Whether passwords are unmasked.")]
		public Boolean ShouldUnmaskProperties;

		// Filter-specific parameters
		[Alias(@"FilterBy_Guid_Id", @"FilterBy_Guid_Id_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"ID.")]
		public Object[] Id;

		/// <summary>
		/// A single String, not an array. InternalProcess wraps it in a one-element array and tags
		/// it with the Boolean value kind, so converting the text is left to
		/// RetrieveFiltersForParameter.
		/// </summary>
		[Alias(@"FilterBy_Boolean_IsDeleted")]
		[Parameter(Mandatory = false, HelpMessage = @"Is deleted.")]
		public String IsDeleted;

		/// <summary>
		/// Declared as String[], so these values are passed straight through with the DateTime
		/// value kind, without the PSObject unwrapping the Object[] filters get.
		/// </summary>
		[Alias(@"FilterBy_DateTime_Created")]
		[Parameter(Mandatory = false, HelpMessage = @"Created.")]
		public String[] Created;

		/// <summary>
		/// Every SortBy switch adds one Order. InternalProcess throws when more than one order
		/// exists, so combining this switch with any other SortBy switch, even its Descending twin,
		/// stops the cmdlet.
		/// </summary>
		[Parameter(Mandatory = false, HelpMessage = @"Sort by Created.")]
		public SwitchParameter SortBy_Created_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Created.")]
		public SwitchParameter SortBy_Created_Descending;

		[Alias(@"FilterBy_DateTime_Updated")]
		[Parameter(Mandatory = false, HelpMessage = @"Updated.")]
		public String[] Updated;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Updated.")]
		public SwitchParameter SortBy_Updated_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Updated.")]
		public SwitchParameter SortBy_Updated_Descending;

		/// <summary>
		/// As an Object[], this can hold several values. Each one is unwrapped from PSObject and
		/// filtered under the type name Int32.
		/// </summary>
		[Alias(@"FilterBy_Int32_Version", @"FilterBy_Int32_Version_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Version.")]
		public Object[] Version;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Version.")]
		public SwitchParameter SortBy_Version_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Version.")]
		public SwitchParameter SortBy_Version_Descending;

		[Alias(@"FilterBy_Guid_SystemUserId", @"FilterBy_Guid_SystemUserId_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"The ID of system user this task target is for.")]
		public Object[] SystemUserId;

		[Alias(@"FilterBy_Guid_OrganizationId", @"FilterBy_Guid_OrganizationId_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"ID of the organization representing the customer for which this task target is for.")]
		public Object[] OrganizationId;

		[Alias(@"FilterBy_Guid_TaskInstanceId", @"FilterBy_Guid_TaskInstanceId_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Task instance ID.")]
		public Object[] TaskInstanceId;

		[Alias(@"FilterBy_String_Name", @"FilterBy_String_Name_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Name.")]
		public Object[] Name;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Name.")]
		public SwitchParameter SortBy_Name_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by Name.")]
		public SwitchParameter SortBy_Name_Descending;

		[Alias(@"FilterBy_String_DataId", @"FilterBy_String_DataId_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"The id of the data referred to by this .")]
		public Object[] DataId;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by DataId.")]
		public SwitchParameter SortBy_DataId_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by DataId.")]
		public SwitchParameter SortBy_DataId_Descending;

		/// <summary>
		/// These strings go out with the Enum value kind and the assembly-qualified name of
		/// TargetType, rather than a primitive type name.
		/// </summary>
		[Alias(@"FilterBy_Type")]
		[Parameter(Mandatory = false, HelpMessage = @"Filter by Type.")]
		public String[] Type;

		[Alias(@"FilterBy_String_ReferenceEntityType", @"FilterBy_String_ReferenceEntityType_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Name of the referenced entity type.")]
		public Object[] ReferenceEntityType;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by ReferenceEntityType.")]
		public SwitchParameter SortBy_ReferenceEntityType_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by ReferenceEntityType.")]
		public SwitchParameter SortBy_ReferenceEntityType_Descending;

		[Alias(@"FilterBy_Guid_ReferenceEntityId", @"FilterBy_Guid_ReferenceEntityId_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"ID of the referenced entity.")]
		public Object[] ReferenceEntityId;

		[Alias(@"FilterBy_String_GeneratedByInformation", @"FilterBy_String_GeneratedByInformation_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"Information about how this record was generated.")]
		public Object[] GeneratedByInformation;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by GeneratedByInformation.")]
		public SwitchParameter SortBy_GeneratedByInformation_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by GeneratedByInformation.")]
		public SwitchParameter SortBy_GeneratedByInformation_Descending;

		/// <summary>
		/// Handled like Type, but paired with the assembly-qualified name of TargetValidity.
		/// </summary>
		[Alias(@"FilterBy_Validity")]
		[Parameter(Mandatory = false, HelpMessage = @"Filter by Validity.")]
		public String[] Validity;

		[Alias(@"FilterBy_String_ValidityMessage", @"FilterBy_String_ValidityMessage_IN")]
		[Parameter(Mandatory = false, HelpMessage = @"The validity message of the target.")]
		public Object[] ValidityMessage;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by ValidityMessage.")]
		public SwitchParameter SortBy_ValidityMessage_Ascending;

		[Parameter(Mandatory = false, HelpMessage = @"Sort by ValidityMessage.")]
		public SwitchParameter SortBy_ValidityMessage_Descending;

		/// <summary>
		/// Paired with the ErrorCode enum's assembly-qualified name, while the property filtered on
		/// is ValidationCode.
		/// </summary>
		[Alias(@"FilterBy_ValidationCode")]
		[Parameter(Mandatory = false, HelpMessage = @"Filter by ValidationCode.")]
		public String[] ValidationCode;

		/// <summary>
		/// Unwrapped from PSObject like the other Object[] filters, and filtered under the Guid
		/// type name.
		/// </summary>
		[Alias(@"FilterBy_Guid_OriginTaskInstanceId", @"FilterBy_Guid_OriginTaskInstanceId_IN")]
		[Parameter(Mandatory = false, HelpMessage = "The id of the  that produced the entity this one is\n            pointing to. When tasks need to create task targets based off of targets from other\n            tasks, they will take a shortcut and point directly to the entities. This id\n            is a reference to the instance that the original target came from. This primarily\n            occurs with processing tasks that make targets for the children tasks.")]
		public Object[] OriginTaskInstanceId;

		/// <summary>
		/// Each key is a pair of entity names and each value is a pair of property names. For
		/// example, ("CustomerEndUser", "ActiveSubscription") maps to ("ActiveSubscriptionId",
		/// "Id"), and ("Workgroup", "Customer") maps to ("Id", "WorkgroupId"). Some second entries,
		/// such as ActiveSubscription and AssignedToUser, are aliases listed in
		/// entityAliasToEntityNameDictionary.
		/// </summary>
		Dictionary<Tuple<String, String>, Tuple<String, String>> entityToOtherEntityKeyDictionary = new Dictionary<Tuple<String, String>, Tuple<String, String>>
		{
			{Tuple.Create("Customer", "ProjectStats"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("Customer", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUser"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "CustomerDeviceUserModule"), Tuple.Create("Id", "DeviceId")},
			{Tuple.Create("CustomerDevice", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUser"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "CustomerDeviceUserModule"), Tuple.Create("Id", "EndUserId")},
			{Tuple.Create("CustomerEndUser", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("CustomerEndUser", "ActiveSubscription"), Tuple.Create("ActiveSubscriptionId", "Id")},
			{Tuple.Create("CustomerEndUser", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerEndUser", "Subscription"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerGroup", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("CustomerResource", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("Endpoint", "ExtendedProperty"), Tuple.Create("Id", "ReferenceEntityId")},
			{Tuple.Create("OfferingInstance", "AssignedToUser"), Tuple.Create("AssignedToUserId", "Id")},
			{Tuple.Create("OfferingInstance", "OfferingMetadata"), Tuple.Create("OfferingMetadataId", "Id")},
			{Tuple.Create("OfferingInstance", "Customer"), Tuple.Create("OrganizationId", "OrganizationId")},
			{Tuple.Create("OrganizationMember", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("OrganizationMember", "Workgroup"), Tuple.Create("OrganizationId", "WorkgroupOrganizationId")},
			{Tuple.Create("TeamMembership", "SystemUser"), Tuple.Create("SystemUserId", "Id")},
			{Tuple.Create("Workgroup", "Customer"), Tuple.Create("Id", "WorkgroupId")},
		};

		/// <summary>
		/// Used by the join loop to tell an alias from a real entity name. "AssignedToUser" yields
		/// a join on SystemUser with alias AssignedToUser. A name missing from here, such as
		/// "Customer", is used directly with a null alias.
		/// </summary>
		Dictionary<String, String> entityAliasToEntityNameDictionary = new Dictionary<String, String>
		{
			{"ActiveSubscription", "Subscription"},
			{"AssignedToUser", "SystemUser"},
		};

		/// <summary>
		/// Proceeds in a fixed order. It first gathers filters and orders parameter by parameter,
		/// then rejects more than one order, then builds the request and its AND-style condition.
		/// After that it adds joins, sets distinct when joins exist, and finally runs the paged
		/// retrieve.
		/// </summary>
		protected override void InternalProcess()
		{
			// Every bound filter parameter appends here, and the whole list becomes the Filters of
			// a single Condition.
			var filters = new List<Filter>();
			// After the check further down, this holds at most one Order.
			var orders = new List<ManagementService.Order>();
			// Filled only by the loop over extraJoinConditions.
			var joins = new List<Join>();
			// The loop reads each key's Item2 as the joined entity's name or alias, and each value
			// list becomes that join's condition filters.
			var extraJoinConditions = new Dictionary<Tuple<String, String>, List<Filter>>();

			// ContainsKey tests whether the caller supplied the parameter at all. Field defaults
			// never count, and a switch passed as :$false is still present and still adds its
			// Order.
			if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
			{
				// Pipeline values can arrive wrapped in PSObject, so each element is replaced by
				// its BaseObject while plain values stay as they are. The field is overwritten, so
				// anything reading Id later sees the unwrapped values.
				Id = Id.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				// The arguments are the value kind, the parameter name, the type name, the
				// property name and the values. Whatever filters come back are appended to the
				// shared list.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Id", "Guid", "Id", Id));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
			{
				// IsDeleted is a lone string, so it is wrapped to fit the Object[] signature.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Boolean, "IsDeleted", "Boolean", "IsDeleted", new Object[] { IsDeleted }));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
			{
				// No unwrapping step here, because Created is a String[] whose elements are
				// already strings.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Created", "DateTime", "Created", Created));
			}

			// Builds an ascending Order on the Created property. Its descending twin below differs
			// only in IsAscending.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Created",
					IsAscending = true
				});
			}

			// If both Created switches are given, two orders exist and the check below throws.
			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Created_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Created",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
			{
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.DateTime, "Updated", "DateTime", "Updated", Updated));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Updated",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Updated_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Updated",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
			{
				// Version strings or numbers are unwrapped, and the Int32 type name travels with
				// them for the helper.
				Version = Version.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Version", "Int32", "Version", Version));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Version",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Version_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Version",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
			{
				SystemUserId = SystemUserId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "SystemUserId", "Guid", "SystemUserId", SystemUserId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
			{
				OrganizationId = OrganizationId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "OrganizationId", "Guid", "OrganizationId", OrganizationId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("TaskInstanceId"))
			{
				TaskInstanceId = TaskInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "TaskInstanceId", "Guid", "TaskInstanceId", TaskInstanceId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Name"))
			{
				// Name values are unwrapped too, even though they are sent as String.
				Name = Name.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "Name", "String", "Name", Name));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Name",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_Name_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "Name",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("DataId"))
			{
				DataId = DataId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "DataId", "String", "DataId", DataId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DataId_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "DataId",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_DataId_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "DataId",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Type"))
			{
				// Type is String[], so there is no unwrapping, and the enum type name replaces a
				// primitive one.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Type", "ManagementProxy.ManagementService.TargetType, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Type", Type));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityType"))
			{
				ReferenceEntityType = ReferenceEntityType.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ReferenceEntityType", "String", "ReferenceEntityType", ReferenceEntityType));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "ReferenceEntityType",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ReferenceEntityType_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "ReferenceEntityType",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ReferenceEntityId"))
			{
				ReferenceEntityId = ReferenceEntityId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ReferenceEntityId", "Guid", "ReferenceEntityId", ReferenceEntityId));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("GeneratedByInformation"))
			{
				GeneratedByInformation = GeneratedByInformation.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "GeneratedByInformation", "String", "GeneratedByInformation", GeneratedByInformation));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedByInformation_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "GeneratedByInformation",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_GeneratedByInformation_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "GeneratedByInformation",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("Validity"))
			{
				// Same pattern as Type, but naming the TargetValidity enum.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "Validity", "ManagementProxy.ManagementService.TargetValidity, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Validity", Validity));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ValidityMessage"))
			{
				ValidityMessage = ValidityMessage.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "ValidityMessage", "String", "ValidityMessage", ValidityMessage));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ValidityMessage_Ascending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "ValidityMessage",
					IsAscending = true
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("SortBy_ValidityMessage_Descending"))
			{
				orders.Add(new ManagementService.Order()
				{
					PropertyName = "ValidityMessage",
					IsAscending = false
				});
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("ValidationCode"))
			{
				// The enum named here is ErrorCode, not an enum named after the parameter.
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Enum, "ValidationCode", "ManagementProxy.ManagementService.ErrorCode, ManagementProxy, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "ValidationCode", ValidationCode));
			}

			if (this.MyInvocation.BoundParameters.ContainsKey("OriginTaskInstanceId"))
			{
				OriginTaskInstanceId = OriginTaskInstanceId.Select(obj => obj is PSObject ? ((PSObject)obj).BaseObject : obj).ToArray();
				filters.AddRange(this.RetrieveFiltersForParameter(GetCmdletFilterParameterValueType.Primitive, "OriginTaskInstanceId", "Guid", "OriginTaskInstanceId", OriginTaskInstanceId));
			}

			// Passing, for example, SortBy_Name_Ascending with SortBy_Version_Descending leaves
			// two orders and throws here, before any request is built. With no switch at all, zero
			// orders pass and Orders becomes an empty array.
			if (orders.Count > 1)
			{
				throw new Exception("Only one SortBy_ switch should be specified.");
			}

			// Ticket is inherited from BTBaseCmdLet and is copied onto every request.
			var requestObject = new RetrieveRequest();
			requestObject.Ticket = Ticket;
			// The entity name comes from the proxy type's name, giving "TaskTarget", so it follows
			// that type's name rather than a literal.
			requestObject.EntityName = typeof(ManagementService.TaskTarget).Name;
			requestObject.Offset = this.PageOffset;
			// A PageSize of 100 asks for 100 rows starting at PageOffset.
			requestObject.Count = this.PageSize;

			var condition = new Condition();
			// IsOrCondition is false, so the filters are not OR-combined. With no filter bound,
			// Filters is an empty array.
			condition.IsOrCondition = false;
			condition.Filters = filters.ToArray();

			requestObject.Condition = condition;

			// Each entry yields one join, and the order of joins follows the dictionary's
			// enumeration.
			foreach (KeyValuePair<Tuple<String, String>, List<Filter>> pair in extraJoinConditions)
			{
				var joinRecord = pair.Key;
				// This may be an alias rather than an entity name, which is why the lookup below
				// is needed.
				var otherEntityNameOrAlias = joinRecord.Item2;
				String otherEntityName;
				String otherEntityAlias = null;

				// On a hit, the out value is the real entity name and the key becomes the alias.
				// On a miss, otherEntityName is left null by TryGetValue and is set in the else
				// branch.
				if (entityAliasToEntityNameDictionary.TryGetValue(otherEntityNameOrAlias, out otherEntityName))
				{
					otherEntityAlias = otherEntityNameOrAlias;
				}
				else
				{
					otherEntityName = otherEntityNameOrAlias;
				}

				// Every join is inner, and its condition carries only the pair's filters, with
				// IsOrCondition left at its default.
				joins.Add(new Join()
				{
					Type = JoinType.Inner,
					OtherEntityName = otherEntityName,
					OtherEntityAlias = otherEntityAlias,
					Condition = new Condition()
					{
						Filters = pair.Value.ToArray()
					}
				});
			}

			// With no extra join conditions, this is an empty array, and the distinct step below
			// is skipped.
			requestObject.Joins = joins.ToArray();
			// Holds zero or one Order, because more than one was rejected earlier.
			requestObject.Orders = orders.ToArray();

			// To properly apply a limit on the results count with respect to joins, we require the joins to
			// only result in 1 row for each main entity.  If the joins do not have this behavior, we directly
			// apply this behavior by enforcing one result per main entity id's.
			if (requestObject.Joins.HasData())
			{
				requestObject.ApplyDistinct = true;
			}

			// The lambda builds one TaskTargetDTO per TaskTarget entity. RetrieveAll, PageSize and
			// ShouldUnmaskProperties are passed so the base helper decides on further pages and
			// masking.
			this.RetrieveEntities<ManagementService.TaskTarget, WelsaDex.PowerShell.DTOs.BT.TaskTargetDTO>(
				requestObject,
				(entity) => { return new WelsaDex.PowerShell.DTOs.BT.TaskTargetDTO(entity); }, RetrieveAll, PageSize, ShouldUnmaskProperties);
		}
	}
}
