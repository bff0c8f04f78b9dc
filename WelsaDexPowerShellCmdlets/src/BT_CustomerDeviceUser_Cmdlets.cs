/*
 * PowerShell cmdlets that update and delete customer-device-user associations and create
 * device-user module records by sending requests to a management service. The Set cmdlet copies
 * the incoming DTOs and overwrites only the fields the caller explicitly passed. It converts each
 * DTO to a service entity, sends the whole batch in one UpdateRequest, and writes each returned
 * entity back to the pipeline as a DTO. The Remove cmdlet asks for confirmation unless Force is
 * set, then sends one DeleteRequest with one target per ID. The Add cmdlet builds a single DTO
 * from the bound parameters, sends it in a CreateRequest and writes the one created entity. All
 * three do their work in InternalProcess and use the inherited Ticket and ExecuteRequest to reach
 * the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using WelsaDex.PowerShell.DTOs.BT;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
  // <summary><para type="description">Update existing MSPC objects.</para></summary>
  [Cmdlet(VerbsCommon.Set, "BT_CustomerDeviceUser")]
  [Description("Represents an association between a CustomerEndUser and a CustomerDevice in MSPC.\n            A CustomerEndUser can use multiple CustomerDevices\n            and a CustomerDevice can be used by multiple CustomerEndUsers.")]
  public class SetBTCustomerDeviceUser : BTBaseCmdLet
  {
    #region cmdlet parameters
    /// <summary>
    /// Records to update. They can be piped in directly or by property name, and they are required
    /// in both the Environment and Url parameter sets. Each record's current values are the
    /// baseline; the optional parameters below overwrite them field by field.
    /// </summary>
    [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
    [Parameter(ParameterSetName = "Url",         Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
    public CustomerDeviceUserDTO[] customerdeviceuser;

    #endregion

    #region optional parameters
    /// <summary>
    /// Every optional parameter here is applied to every record in the batch. Many are value types
    /// whose default (Guid.Empty, false, 0, DateTime.MinValue) looks the same as "not given", so
    /// InternalProcess tests MyInvocation.BoundParameters rather than the field value to decide
    /// whether to overwrite.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "ID.")]
    public Guid Id;

    [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
    public bool IsDeleted;

    [Parameter(Mandatory = false, HelpMessage = "Created.")]
    public DateTime Created;

    [Parameter(Mandatory = false, HelpMessage = "Updated.")]
    public DateTime Updated;

    [Parameter(Mandatory = false, HelpMessage = "Version.")]
    public int Version;

    [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
    public Guid SystemUserId;

    [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
    public Guid OrganizationId;

    /// <summary>
    /// Whenever it is bound, this value is copied onto every piped record, so all of them end up
    /// pointing at the same end user.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "ID of the user using this device.\n            Can be empty if this user data is common to all Users using this Device.")]
    public Guid EndUserId;

    [Parameter(Mandatory = false, HelpMessage = "ID of the device used by the user above.")]
    public Guid DeviceId;

    [Parameter(Mandatory = false, HelpMessage = "Is primary user.")]
    public bool IsPrimaryUser;

    [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.")]
    public bool IsOfficeReadyForWebApps;

    [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.")]
    public bool IsOfficeReadyForClients;

    [Parameter(Mandatory = false, HelpMessage = "Is office compatible.")]
    public bool IsOfficeCompatible;

    [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.")]
    public bool IsOfficeProPlusReady;

    /// <summary>
    /// Enum-typed parameters like these accept enum member names from the command line through
    /// PowerShell's normal enum conversion; a value that is not a member name fails at binding,
    /// before InternalProcess runs.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Office for web apps compatibility level.")]
    public ManagementProxy.ManagementService.Compatibility OfficeForWebAppsCompatibilityLevel;

    [Parameter(Mandatory = false, HelpMessage = "Office for clients compatibility level.")]
    public ManagementProxy.ManagementService.Compatibility OfficeForClientsCompatibilityLevel;

    [Parameter(Mandatory = false, HelpMessage = "Office compatibility level.")]
    public ManagementProxy.ManagementService.Compatibility OfficeCompatibilityLevel;

    [Parameter(Mandatory = false, HelpMessage = "Office pro plus compatibility level.")]
    public ManagementProxy.ManagementService.Compatibility OfficeProPlusCompatibilityLevel;

    /// <summary>
    /// String overrides are copied as given when bound, so an explicitly passed empty string
    /// replaces whatever the piped record held.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Office versions.")]
    public string OfficeVersions;

    [Parameter(Mandatory = false, HelpMessage = "Microsoft Internet Explorer version.")]
    public string InternetExplorerVersion;

    [Parameter(Mandatory = false, HelpMessage = "Microsoft Edge version.")]
    public string EdgeVersion;

    [Parameter(Mandatory = false, HelpMessage = "Google Chrome version.")]
    public string ChromeVersion;

    [Parameter(Mandatory = false, HelpMessage = "Mozilla Firefox version.")]
    public string FirefoxVersion;

    /// <summary>
    /// DateTime overrides are assigned exactly as bound; no time-zone or kind conversion happens in
    /// this cmdlet.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Last logon date.")]
    public DateTime LastLogonDate;

    [Parameter(Mandatory = false, HelpMessage = "Time zone.")]
    public string TimeZone;

    [Parameter(Mandatory = false, HelpMessage = "Status of the agent on this device for this user.")]
    public ManagementProxy.ManagementService.AgentStatus AgentStatus;

    [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current agent status.")]
    public string AgentStatusMessage;

    [Parameter(Mandatory = false, HelpMessage = "Agent version.")]
    public string AgentVersion;

    [Parameter(Mandatory = false, HelpMessage = "Last heartbeat date of the agent.")]
    public DateTime LastAgentHeartbeatDate;

    [Parameter(Mandatory = false, HelpMessage = "Date of the last inventory ran on this device for this user.")]
    public DateTime LastInventoryDate;

    [Parameter(Mandatory = false, HelpMessage = "Mode in which the agent runs.")]
    public ManagementProxy.ManagementService.AgentRunningMode RunningMode;

    /// <summary>
    /// The object passed here is assigned as-is to each record in the batch.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "The summary of software incompatibility items for office.")]
    public ManagementProxy.ManagementService.IncompatibleItems OfficeIncompatibilitySummary;

    [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
    public ManagementProxy.ManagementService.AccessLevel AccessLevel;
    #endregion

    #region cmdlet processing

    /// <summary>
    /// Merges the overrides into each piped record, sends one update for the whole batch and emits
    /// the service's returned versions, not the locally modified copies.
    /// </summary>
    protected override void InternalProcess()
    {
      // Replaces the array with the result of LinqUtils.CloneObject before any field is written.
      // The loop below mutates only what that call returns.
      this.customerdeviceuser = LinqUtils.CloneObject(this.customerdeviceuser);

      // One converted entity is collected per input record, so a single UpdateRequest carries the
      // whole batch in input order.
      var entities = new List<ManagementProxy.ManagementService.Entity>();
      foreach (var data in this.customerdeviceuser)
      {
        #region replace parameter 'Id'

        // A key is present in BoundParameters only when the caller named the parameter, even if
        // the value equals the default. So -Id ([Guid]::Empty) still overwrites, while leaving -Id
        // out keeps each record's own Id.
        if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
        {
          // With several piped records, binding -Id gives every one of them the same Id.
          data.Id = this.Id;
        }

        #endregion'Id'

        #region replace parameter 'isdeleted'

        // Example: a piped record with IsDeleted true keeps true when -IsDeleted is omitted, and
        // becomes false only when -IsDeleted:$false is passed explicitly.
        if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
        {
          data.IsDeleted = IsDeleted;
        }

        #endregion'isdeleted'

        #region replace parameter 'Created'

        if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
        {
          data.Created = Created;
        }

        #endregion'Created'

        #region replace parameter 'Updated'

        if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
        {
          data.Updated = Updated;
        }

        #endregion'Updated'

        #region replace parameter 'Version'

        // Only a bound Version replaces the record's own value; an omitted one leaves the piped
        // Version untouched rather than writing 0.
        if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
        {
          data.Version = Version;
        }

        #endregion'Version'

        #region replace parameter 'systemuserid'

        if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
        {
          data.SystemUserId = SystemUserId;
        }

        #endregion'systemuserid'

        #region replace parameter 'organizationid'

        if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
        {
          data.OrganizationId = OrganizationId;
        }

        #endregion'organizationid'

        #region replace parameter 'endUserId'

        // Passing the empty GUID explicitly still counts as bound and writes Guid.Empty onto every
        // record.
        if (this.MyInvocation.BoundParameters.ContainsKey("EndUserId"))
        {
          data.EndUserId = EndUserId;
        }

        #endregion'endUserId'

        #region replace parameter 'deviceId'

        if (this.MyInvocation.BoundParameters.ContainsKey("DeviceId"))
        {
          data.DeviceId = DeviceId;
        }

        #endregion'deviceId'

        #region replace parameter 'isPrimaryUser'

        // Example: piping two records, one primary and one not, with -IsPrimaryUser:$true sets
        // both to true; without the parameter they keep true and false respectively.
        if (this.MyInvocation.BoundParameters.ContainsKey("IsPrimaryUser"))
        {
          data.IsPrimaryUser = IsPrimaryUser;
        }

        #endregion'isPrimaryUser'

        #region replace parameter 'isOfficeReadyForWebApps'

        if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForWebApps"))
        {
          data.IsOfficeReadyForWebApps = IsOfficeReadyForWebApps;
        }

        #endregion'isOfficeReadyForWebApps'

        #region replace parameter 'isOfficeReadyForClients'

        if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForClients"))
        {
          data.IsOfficeReadyForClients = IsOfficeReadyForClients;
        }

        #endregion'isOfficeReadyForClients'

        #region replace parameter 'isOfficeCompatible'

        if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeCompatible"))
        {
          data.IsOfficeCompatible = IsOfficeCompatible;
        }

        #endregion'isOfficeCompatible'

        #region replace parameter 'isOfficeProPlusReady'

        if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeProPlusReady"))
        {
          data.IsOfficeProPlusReady = IsOfficeProPlusReady;
        }

        #endregion'isOfficeProPlusReady'

        #region replace parameter 'officeForWebAppsCompatibilityLevel'

        // When bound, the same compatibility level is applied to every record; unbound levels keep
        // each record's own value.
        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeForWebAppsCompatibilityLevel"))
        {
          data.OfficeForWebAppsCompatibilityLevel = OfficeForWebAppsCompatibilityLevel;
        }

        #endregion'officeForWebAppsCompatibilityLevel'

        #region replace parameter 'officeForClientsCompatibilityLevel'

        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeForClientsCompatibilityLevel"))
        {
          data.OfficeForClientsCompatibilityLevel = OfficeForClientsCompatibilityLevel;
        }

        #endregion'officeForClientsCompatibilityLevel'

        #region replace parameter 'officeCompatibilityLevel'

        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeCompatibilityLevel"))
        {
          data.OfficeCompatibilityLevel = OfficeCompatibilityLevel;
        }

        #endregion'officeCompatibilityLevel'

        #region replace parameter 'officeProPlusCompatibilityLevel'

        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeProPlusCompatibilityLevel"))
        {
          data.OfficeProPlusCompatibilityLevel = OfficeProPlusCompatibilityLevel;
        }

        #endregion'officeProPlusCompatibilityLevel'

        #region replace parameter 'officeVersions'

        // Example: -OfficeVersions '' clears the field on every record, while omitting the
        // parameter keeps each record's existing text.
        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeVersions"))
        {
          data.OfficeVersions = OfficeVersions;
        }

        #endregion'officeVersions'

        #region replace parameter 'internetExplorerVersion'

        if (this.MyInvocation.BoundParameters.ContainsKey("InternetExplorerVersion"))
        {
          data.InternetExplorerVersion = InternetExplorerVersion;
        }

        #endregion'internetExplorerVersion'

        #region replace parameter 'edgeVersion'

        if (this.MyInvocation.BoundParameters.ContainsKey("EdgeVersion"))
        {
          data.EdgeVersion = EdgeVersion;
        }

        #endregion'edgeVersion'

        #region replace parameter 'chromeVersion'

        if (this.MyInvocation.BoundParameters.ContainsKey("ChromeVersion"))
        {
          data.ChromeVersion = ChromeVersion;
        }

        #endregion'chromeVersion'

        #region replace parameter 'firefoxVersion'

        if (this.MyInvocation.BoundParameters.ContainsKey("FirefoxVersion"))
        {
          data.FirefoxVersion = FirefoxVersion;
        }

        #endregion'firefoxVersion'

        #region replace parameter 'lastLogonDate'

        // Dates follow the same rule: an explicitly bound DateTime.MinValue is written, an omitted
        // date is left as the record had it.
        if (this.MyInvocation.BoundParameters.ContainsKey("LastLogonDate"))
        {
          data.LastLogonDate = LastLogonDate;
        }

        #endregion'lastLogonDate'

        #region replace parameter 'timeZone'

        if (this.MyInvocation.BoundParameters.ContainsKey("TimeZone"))
        {
          data.TimeZone = TimeZone;
        }

        #endregion'timeZone'

        #region replace parameter 'agentStatus'

        // AgentStatus and the related agent fields below are overwritten independently, so setting
        // the status alone leaves the message and version as piped.
        if (this.MyInvocation.BoundParameters.ContainsKey("AgentStatus"))
        {
          data.AgentStatus = AgentStatus;
        }

        #endregion'agentStatus'

        #region replace parameter 'agentStatusMessage'

        if (this.MyInvocation.BoundParameters.ContainsKey("AgentStatusMessage"))
        {
          data.AgentStatusMessage = AgentStatusMessage;
        }

        #endregion'agentStatusMessage'

        #region replace parameter 'agentVersion'

        if (this.MyInvocation.BoundParameters.ContainsKey("AgentVersion"))
        {
          data.AgentVersion = AgentVersion;
        }

        #endregion'agentVersion'

        #region replace parameter 'lastAgentHeartbeatDate'

        if (this.MyInvocation.BoundParameters.ContainsKey("LastAgentHeartbeatDate"))
        {
          data.LastAgentHeartbeatDate = LastAgentHeartbeatDate;
        }

        #endregion'lastAgentHeartbeatDate'

        #region replace parameter 'lastInventoryDate'

        if (this.MyInvocation.BoundParameters.ContainsKey("LastInventoryDate"))
        {
          data.LastInventoryDate = LastInventoryDate;
        }

        #endregion'lastInventoryDate'

        #region replace parameter 'runningMode'

        if (this.MyInvocation.BoundParameters.ContainsKey("RunningMode"))
        {
          data.RunningMode = RunningMode;
        }

        #endregion'runningMode'

        #region replace parameter 'officeIncompatibilitySummary'

        if (this.MyInvocation.BoundParameters.ContainsKey("OfficeIncompatibilitySummary"))
        {
          data.OfficeIncompatibilitySummary = OfficeIncompatibilitySummary;
        }

        #endregion'officeIncompatibilitySummary'

        #region replace parameter 'AccessLevel'

        // Same check as the others; MyInvocation without "this." refers to the same inherited
        // member.
        if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
        {
          data.AccessLevel = this.AccessLevel;
        }

        #endregion'AccessLevel'

        // CreateInternalObject turns the DTO into the service entity. The explicit cast throws
        // InvalidCastException if it returns a different entity type, which stops the batch before
        // any request is sent.
        entities.Add((ManagementProxy.ManagementService.CustomerDeviceUser)data.CreateInternalObject());
      }

      // Build one request for the whole batch; the ticket comes from the inherited Ticket.
      var request = new ManagementProxy.ManagementService.UpdateRequest();
      request.Ticket = this.Ticket;
      request.Entities = entities.ToArray();

      // The result is cast to UpdateResponse, so any other response type throws here before
      // anything is written to the pipeline.
      var response = (ManagementProxy.ManagementService.UpdateResponse)this.ExecuteRequest(request);
      var responseObjects = new List<CustomerDeviceUserDTO>();
      // Each returned entity is cast back to CustomerDeviceUser and wrapped in a new DTO, so the
      // output reflects what the service returned rather than the input copies.
      foreach (var dataIn in response.Entities)
      {
        responseObjects.Add(new CustomerDeviceUserDTO((ManagementProxy.ManagementService.CustomerDeviceUser)dataIn));
      }
      // Passing true makes PowerShell enumerate the array, so each DTO goes down the pipeline as
      // its own object rather than as one array.
      this.WriteObject(responseObjects.ToArray(), true);
    }
    #endregion
  }

  // <summary><para type="description">Delete existing MSPC objects.</para></summary>
  [Cmdlet(VerbsCommon.Remove, "BT_CustomerDeviceUser")]
  [Description("Represents an association between a CustomerEndUser and a CustomerDevice in MSPC.\n            A CustomerEndUser can use multiple CustomerDevices\n            and a CustomerDevice can be used by multiple CustomerEndUsers.")]
  public class RemoveBTCustomerDeviceUser : BTBaseCmdLet
  {
    #region cmdlet parameter
    /// <summary>
    /// IDs of the associations to delete. Because they bind from the pipeline by property name,
    /// objects with an Id property can be piped in directly.
    /// </summary>
    [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
    [Parameter(ParameterSetName = "Url",         Mandatory = true, HelpMessage = "The id of the entity to remove.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
    public Guid[] Id;
    #endregion

    #region optional parameters
    /// <summary>
    /// When set, the confirmation prompt in InternalProcess is skipped.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "This parameter hides the confirmation prompts and force the cmdlet to continue its operation.")]
    public SwitchParameter Force = false;
    #endregion

    #region cmdlet processing

    /// <summary>
    /// Asks for confirmation unless Force is set, then deletes every given ID in one request and
    /// writes nothing to the pipeline.
    /// </summary>
    protected override void InternalProcess()
    {
      // SwitchParameter converts implicitly to bool, so this is true when -Force was omitted or
      // passed as -Force:$false.
      if (Force == false)
      {
        String message = "Are you sure you want to delete the CustomerDeviceUser object?";
        ChoiceDescription yes = new ChoiceDescription("&Yes", "This means the object(s) will be deleted");
        ChoiceDescription no = new ChoiceDescription("&No", "This means the object(s) won't be deleted");
        System.Collections.ObjectModel.Collection<ChoiceDescription> choices = new System.Collections.ObjectModel.Collection<ChoiceDescription>() { yes, no };

        // PromptForChoice returns the index of the chosen option. The default index 1 is No, so
        // pressing Enter cancels; only choosing Yes (index 0) goes on to delete. Example:
        // answering N returns 1, and the method exits without sending a request.
        if (Host.UI.PromptForChoice("Please Confirm", message, choices, 1) != 0)
        {
          return;
        }
      }

      // One target is built per ID, in the order given. A repeated ID produces a repeated target,
      // because nothing here removes duplicates.
      var targets = new List<ManagementProxy.ManagementService.EntityTarget>();
      foreach (Guid id in this.Id)
      {
        var target = new ManagementProxy.ManagementService.EntityTarget();
        target.Id = id;
        // The entity name is taken from the proxy class name, so it stays in line with the
        // CustomerDeviceUser type rather than a hand-written string.
        target.EntityName = typeof(ManagementProxy.ManagementService.CustomerDeviceUser).Name;
        targets.Add(target);
      }

      var request = new ManagementProxy.ManagementService.DeleteRequest();
      request.Ticket = this.Ticket;
      request.EntityTargets = targets.ToArray();
      // The response is discarded; success is not echoed back, and any failure surfaces only
      // through what ExecuteRequest does.
      this.ExecuteRequest(request);
    }
    #endregion
  }

  // <summary><para type="description">Create new MSPC objects.</para></summary>
  [Cmdlet(VerbsCommon.Add, "BT_CustomerDeviceUserModule")]
  [Description("Represents the module settings, status and results for a given user on a given device.")]
  public class AddBTCustomerDeviceUserModule : BTBaseCmdLet
  {
    #region optional parameters
    /// <summary>
    /// Initial values on these fields do not reach the DTO: InternalProcess copies only bound
    /// parameters, so an unbound field leaves the DTO's own default in place.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "ID.")]
    public Guid Id;

    [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
    public bool IsDeleted = false;

    [Parameter(Mandatory = false, HelpMessage = "Created.")]
    public DateTime Created = new DateTime();

    [Parameter(Mandatory = false, HelpMessage = "Updated.")]
    public DateTime Updated = new DateTime();

    [Parameter(Mandatory = false, HelpMessage = "Version.")]
    public int Version = 0;

    [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
    public Guid SystemUserId;

    [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
    public Guid OrganizationId;

    /// <summary>
    /// ModuleName and DeviceId are mandatory with no parameter set named, so they are required in
    /// every parameter set, and their BoundParameters checks below always succeed.
    /// </summary>
    [Parameter(Mandatory = true, HelpMessage = "Name of the module.")]
    public string ModuleName;

    [Parameter(Mandatory = false, HelpMessage = "Version of the module.")]
    public string ModuleVersion;

    [Parameter(Mandatory = false, HelpMessage = "ID of the user for which this module runs.")]
    public Guid EndUserId;

    [Parameter(Mandatory = true, HelpMessage = "ID of the device this module runs on.")]
    public Guid DeviceId;

    /// <summary>
    /// An unbound State is not copied, so the new record gets whatever State the DTO starts with.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Module state.")]
    public ManagementProxy.ManagementService.ModuleState State;

    [Parameter(Mandatory = false, HelpMessage = "Detailed information about the current module state.")]
    public string StatusMessage;

    [Parameter(Mandatory = false, HelpMessage = "Installation date of the module.")]
    public DateTime InstallationDate = new DateTime();

    [Parameter(Mandatory = false, HelpMessage = "Last date the module was updated.")]
    public DateTime LastUpdatedDate = new DateTime();

    [Parameter(Mandatory = false, HelpMessage = "Uninstallation date of the module.")]
    public DateTime UninstallationDate = new DateTime();

    /// <summary>
    /// The false initializer matters only if -LicenseConsumed is bound; otherwise the DTO's own
    /// value is sent.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Defines if a license has been consumed for this device.")]
    public bool LicenseConsumed = false;

    /// <summary>
    /// The settings object is assigned to the DTO as given when bound.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Settings specific to this module on this device for this user.")]
    public ManagementProxy.ManagementService.ModuleSettings DeviceSettings;

    [Parameter(Mandatory = false, HelpMessage = "The specific results of this module execution.")]
    public string Results;

    /// <summary>
    /// Nullable, so -ScheduledStartDate $null counts as bound and writes null onto the DTO, while
    /// omitting it leaves the DTO's own value.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Scheduled start date.")]
    public DateTime? ScheduledStartDate;

    /// <summary>
    /// DesiredState and the outcome fields below follow the same copy-only-when-bound rule as the
    /// rest.
    /// </summary>
    [Parameter(Mandatory = false, HelpMessage = "Desired module state.")]
    public ManagementProxy.ManagementService.ModuleDesiredState DesiredState;

    [Parameter(Mandatory = false, HelpMessage = "Latest outcome of the module.")]
    public ManagementProxy.ManagementService.ModuleOutcome LatestOutcome;

    [Parameter(Mandatory = false, HelpMessage = "Detailed information about the latest outcome.")]
    public string LatestOutcomeMessage;

    [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
    public ManagementProxy.ManagementService.AccessLevel AccessLevel;
    #endregion

    #region cmdlet processing

    /// <summary>
    /// Builds one new module record from the bound parameters, sends it in a single create request
    /// and writes the record the service returns.
    /// </summary>
    protected override void InternalProcess()
    {
      // The DTO starts from its own defaults, and each block below overwrites one field only if
      // the caller passed that parameter.
      var data = new CustomerDeviceUserModuleDTO();

      #region add parameter 'Id'

      // An Id is sent only if the caller supplied one; otherwise the DTO's default Id goes in the
      // request.
      if (MyInvocation.BoundParameters.ContainsKey("Id"))
      {
        data.Id = this.Id;
      }
      #endregion'Id'

      #region add parameter 'IsDeleted'

      if (MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
      {
        data.IsDeleted = this.IsDeleted;
      }
      #endregion'IsDeleted'

      #region add parameter 'Created'

      if (MyInvocation.BoundParameters.ContainsKey("Created"))
      {
        data.Created = this.Created;
      }
      #endregion'Created'

      #region add parameter 'Updated'

      if (MyInvocation.BoundParameters.ContainsKey("Updated"))
      {
        data.Updated = this.Updated;
      }
      #endregion'Updated'

      #region add parameter 'Version'

      if (MyInvocation.BoundParameters.ContainsKey("Version"))
      {
        data.Version = this.Version;
      }
      #endregion'Version'

      #region add parameter 'SystemUserId'

      if (MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
      {
        data.SystemUserId = this.SystemUserId;
      }
      #endregion'SystemUserId'

      #region add parameter 'OrganizationId'

      if (MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
      {
        data.OrganizationId = this.OrganizationId;
      }
      #endregion'OrganizationId'

      #region add parameter 'ModuleName'

      // ModuleName is mandatory, so this check always succeeds; it keeps the same pattern as the
      // optional fields.
      if (MyInvocation.BoundParameters.ContainsKey("ModuleName"))
      {
        data.ModuleName = this.ModuleName;
      }
      #endregion'ModuleName'

      #region add parameter 'ModuleVersion'

      if (MyInvocation.BoundParameters.ContainsKey("ModuleVersion"))
      {
        data.ModuleVersion = this.ModuleVersion;
      }
      #endregion'ModuleVersion'

      #region add parameter 'EndUserId'

      if (MyInvocation.BoundParameters.ContainsKey("EndUserId"))
      {
        data.EndUserId = this.EndUserId;
      }
      #endregion'EndUserId'

      #region add parameter 'DeviceId'

      // DeviceId is mandatory too, so it is always copied; an explicitly passed empty GUID would
      // be sent as is.
      if (MyInvocation.BoundParameters.ContainsKey("DeviceId"))
      {
        data.DeviceId = this.DeviceId;
      }
      #endregion'DeviceId'

      #region add parameter 'State'

      if (MyInvocation.BoundParameters.ContainsKey("State"))
      {
        data.State = this.State;
      }
      #endregion'State'

      #region add parameter 'StatusMessage'

      if (MyInvocation.BoundParameters.ContainsKey("StatusMessage"))
      {
        data.StatusMessage = this.StatusMessage;
      }
      #endregion'StatusMessage'

      #region add parameter 'InstallationDate'

      if (MyInvocation.BoundParameters.ContainsKey("InstallationDate"))
      {
        data.InstallationDate = this.InstallationDate;
      }
      #endregion'InstallationDate'

      #region add parameter 'LastUpdatedDate'

      if (MyInvocation.BoundParameters.ContainsKey("LastUpdatedDate"))
      {
        data.LastUpdatedDate = this.LastUpdatedDate;
      }
      #endregion'LastUpdatedDate'

      #region add parameter 'UninstallationDate'

      if (MyInvocation.BoundParameters.ContainsKey("UninstallationDate"))
      {
        data.UninstallationDate = this.UninstallationDate;
      }
      #endregion'UninstallationDate'

      #region add parameter 'LicenseConsumed'

      if (MyInvocation.BoundParameters.ContainsKey("LicenseConsumed"))
      {
        data.LicenseConsumed = this.LicenseConsumed;
      }
      #endregion'LicenseConsumed'

      #region add parameter 'DeviceSettings'

      if (MyInvocation.BoundParameters.ContainsKey("DeviceSettings"))
      {
        data.DeviceSettings = this.DeviceSettings;
      }
      #endregion'DeviceSettings'

      #region add parameter 'Results'

      if (MyInvocation.BoundParameters.ContainsKey("Results"))
      {
        data.Results = this.Results;
      }
      #endregion'Results'

      #region add parameter 'ScheduledStartDate'

      // Because the field is nullable, the bound value copied here may itself be null.
      if (MyInvocation.BoundParameters.ContainsKey("ScheduledStartDate"))
      {
        data.ScheduledStartDate = this.ScheduledStartDate;
      }
      #endregion'ScheduledStartDate'

      #region add parameter 'DesiredState'

      if (MyInvocation.BoundParameters.ContainsKey("DesiredState"))
      {
        data.DesiredState = this.DesiredState;
      }
      #endregion'DesiredState'

      #region add parameter 'LatestOutcome'

      if (MyInvocation.BoundParameters.ContainsKey("LatestOutcome"))
      {
        data.LatestOutcome = this.LatestOutcome;
      }
      #endregion'LatestOutcome'

      #region add parameter 'LatestOutcomeMessage'

      if (MyInvocation.BoundParameters.ContainsKey("LatestOutcomeMessage"))
      {
        data.LatestOutcomeMessage = this.LatestOutcomeMessage;
      }
      #endregion'LatestOutcomeMessage'

      #region add parameter 'AccessLevel'

      // AccessLevel follows the same copy-only-when-bound rule as every other field.
      if (MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
      {
        data.AccessLevel = this.AccessLevel;
      }

      #endregion'AccessLevel'

      // A create request carrying exactly one entity, authenticated with the inherited Ticket.
      var request = new ManagementProxy.ManagementService.CreateRequest();
      request.Ticket = this.Ticket;
      // CreateInternalObject's result is cast to CustomerDeviceUserModule, which throws
      // InvalidCastException before sending if the conversion yields another type.
      request.Entities = new ManagementProxy.ManagementService.Entity[] { (ManagementProxy.ManagementService.CustomerDeviceUserModule)data.CreateInternalObject() };
      // The cast throws if ExecuteRequest returns something other than a CreateResponse.
      var response = (ManagementProxy.ManagementService.CreateResponse)this.ExecuteRequest(request);
      // Single throws InvalidOperationException if the response holds zero or several entities.
      // The "as" cast yields null rather than throwing when the entity is another type.
      var dataOut = response.Entities.Single() as ManagementProxy.ManagementService.CustomerDeviceUserModule;
      // The created record comes back as a new DTO built from the service's entity, so it carries
      // whatever values the service filled in.
      this.WriteObject(new CustomerDeviceUserModuleDTO(dataOut), true);
    }
    #endregion
  }

}
