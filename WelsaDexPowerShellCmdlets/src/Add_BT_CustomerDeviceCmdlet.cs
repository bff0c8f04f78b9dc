/*
 * Creates one customer device through the management service from a PowerShell command line.
 * PowerShell fills whichever of the optional public fields the caller names. InternalProcess
 * copies only those supplied values onto a CustomerDeviceDTO and converts the DTO into a service
 * CustomerDevice entity. It then sends the entity in a CreateRequest, carrying the inherited
 * Ticket, through ExecuteRequest. The single entity in the response is wrapped in a new
 * CustomerDeviceDTO and written to the pipeline, so the fields are the only state shared between
 * parameter binding and the request.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using ManagementService = ManagementProxy.ManagementService;

//name and namespace of the Cmdlet. Note that in the cmdlet class name: Verb[ActivityAction] + Noun[<System area>_<Noun>]
namespace WelsaDex.Powershell.Cmdlets
{
    //Verb Name and Noun Name define the CMD that will be used in the PowerShell console to execute this cmdlet
    //[CmdLet([Verb Name], [Noun Name], ...)]  
    [Cmdlet(VerbsCommon.Add, "BT_CustomerDevice")]
    //Description of the Cmdlet that will be visible when (get-help [CmdLet command]) is executed in the PowerShell console.
    [Description("Represents an MSPC device (computer, tablet, smartphone...).")]
    //Class is required to derive from BTBaseCmdlet
    //  BTBaseCmdlet provides basic functionality of Cmdlets 
    public class AddBTCustomerDevice : BTBaseCmdLet
    {
        //User input is defined with Parameter attribute. 
        //if a user input is required then the attribute will be: [Parameter(Mandatory=True, ...)]
        [Parameter(Mandatory = false, HelpMessage = "ID.", DontShow = false)]
        public Guid Id;

        /// <summary>
        /// A plain Boolean parameter, not a SwitchParameter, so PowerShell requires an explicit
        /// value such as -IsDeleted $true; naming the parameter with $false still counts as
        /// supplied and sends false.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Is deleted.", DontShow = false)]
        public Boolean IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.", DontShow = false)]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.", DontShow = false)]
        public DateTime Updated;

        /// <summary>
        /// When omitted this field stays 0, but that 0 is never sent, because InternalProcess
        /// copies it only when Version appears among the bound parameters.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.", DontShow = false)]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.", DontShow = false)]
        public Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.", DontShow = false)]
        public Guid OrganizationId;

        /// <summary>
        /// PowerShell converts a name typed by the caller into this enum. An unknown name fails
        /// parameter binding, so InternalProcess never runs with an invalid value.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Desired state of the device.", DontShow = false)]
        public ManagementService.DesiredDeviceState DesiredState;

        [Parameter(Mandatory = false, HelpMessage = "Type of device (computer, tablet, phone...).", DontShow = false)]
        public ManagementService.CustomerDeviceType DeviceType;

        [Parameter(Mandatory = false, HelpMessage = "Type of the virtual platform.", DontShow = false)]
        public ManagementService.VirtualPlatformType VirtualPlatformType;

        [Parameter(Mandatory = false, HelpMessage = "Name of the device.", DontShow = false)]
        public string DeviceName;

        [Parameter(Mandatory = false, HelpMessage = "ID of the primary CustomerEndUser for this CustomerDevice.", DontShow = false)]
        public Guid PrimaryEndUserId;

        /// <summary>
        /// Takes an AgentGlobalSettings object built by the caller, or anything PowerShell can
        /// convert to that type, and hands it to the DTO unchanged.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Global settings for the agent that will run on the device.", DontShow = false)]
        public ManagementService.AgentGlobalSettings AgentDeviceSettings;

        /// <summary>
        /// The list stays one string; this cmdlet does not split or check the comma-separated
        /// entries before handing them to the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Comma-separated list of ports.", DontShow = false)]
        public string Ports;

        [Parameter(Mandatory = false, HelpMessage = "Location.", DontShow = false)]
        public string Location;

        [Parameter(Mandatory = false, HelpMessage = "IP address.", DontShow = false)]
        public string IpAddress;

        [Parameter(Mandatory = false, HelpMessage = "Name of the operating system.", DontShow = false)]
        public string OSName;

        [Parameter(Mandatory = false, HelpMessage = "Version of the operating system.", DontShow = false)]
        public string OSVersion;

        [Parameter(Mandatory = false, HelpMessage = "Name of the processor.", DontShow = false)]
        public string ProcessorName;

        /// <summary>
        /// No unit is applied or converted here; the number typed is the number handed to the DTO.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Max CPU clock speed.", DontShow = false)]
        public double MaxCPUClockSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Address width of the device.", DontShow = false)]
        public int AddressWidth;

        [Parameter(Mandatory = false, HelpMessage = "Number of cores.", DontShow = false)]
        public int NumberOfCores;

        [Parameter(Mandatory = false, HelpMessage = "Manufacturer of the device.", DontShow = false)]
        public string Manufacturer;

        [Parameter(Mandatory = false, HelpMessage = "The device model.", DontShow = false)]
        public string Model;

        /// <summary>
        /// Int64 allows totals beyond the 2 GB limit of an int; the value is not compared with
        /// DiskSpaceFree here.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Total disk space.", DontShow = false)]
        public Int64 DiskSpaceTotal;

        [Parameter(Mandatory = false, HelpMessage = "Free disk space.", DontShow = false)]
        public Int64 DiskSpaceFree;

        [Parameter(Mandatory = false, HelpMessage = "Total RAM size.", DontShow = false)]
        public double RAMSizeTotal;

        [Parameter(Mandatory = false, HelpMessage = "Hardware hash.", DontShow = false)]
        public string HardwareHash;

        [Parameter(Mandatory = false, HelpMessage = "Id of this Device in external endpoint, e.g. Active Directory.", DontShow = false)]
        public string ExternalId;

        [Parameter(Mandatory = false, HelpMessage = "Domain join status of this device.", DontShow = false)]
        public ManagementService.DomainJoinStatus DomainJoinStatus;

        [Parameter(Mandatory = false, HelpMessage = "Download speed.", DontShow = false)]
        public double DownloadSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Upload speed.", DontShow = false)]
        public double UploadSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Network latency.", DontShow = false)]
        public double NetworkLatency;

        [Parameter(Mandatory = false, HelpMessage = "Primary device language.", DontShow = false)]
        public string PrimaryDeviceLanguage;

        [Parameter(Mandatory = false, HelpMessage = "Dot net versions.", DontShow = false)]
        public string DotNetVersions;

        [Parameter(Mandatory = false, HelpMessage = "Device serial number.", DontShow = false)]
        public string SerialNumber;

        [Parameter(Mandatory = false, HelpMessage = "Primary MAC address.", DontShow = false)]
        public string PrimaryMACAddress;

        [Parameter(Mandatory = false, HelpMessage = "Status of the agent on this device for this user.", DontShow = false)]
        public ManagementService.AgentStatus AgentStatus;

        [Parameter(Mandatory = false, HelpMessage = "Agent version.", DontShow = false)]
        public string AgentVersion;

        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.", DontShow = false)]
        public bool IsOfficeReadyForWebApps;

        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.", DontShow = false)]
        public bool IsOfficeReadyForClients;

        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.", DontShow = false)]
        public bool IsOfficeCompatible;

        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.", DontShow = false)]
        public bool IsOfficeProPlusReady;

        [Parameter(Mandatory = false, HelpMessage = "Office for web apps compatibility level.", DontShow = false)]
        public ManagementService.Compatibility OfficeForWebAppsCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office for clients compatibility level.", DontShow = false)]
        public ManagementService.Compatibility OfficeForClientsCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office compatibility level.", DontShow = false)]
        public ManagementService.Compatibility OfficeCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office pro plus compatibility level.", DontShow = false)]
        public ManagementService.Compatibility OfficeProPlusCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Friendly name.", DontShow = false)]
        public string FriendlyName;

        [Parameter(Mandatory = false, HelpMessage = "DNS name.", DontShow = false)]
        public string DnsName;

        [Parameter(Mandatory = false, HelpMessage = "Device Id of the Host.", DontShow = false)]
        public Guid HostId;

        [Parameter(Mandatory = false, HelpMessage = "Is archived.", DontShow = false)]
        public bool IsArchived;

        [Parameter(Mandatory = false, HelpMessage = "Id of the .", DontShow = false)]
        public Guid ResourceId;

        [Parameter(Mandatory = false, HelpMessage = "Date of the last logon, if the device is a VM.", DontShow = false)]
        public DateTime LastLogonTime;

        [Parameter(Mandatory = false, HelpMessage = "Name of the last logged on user, if the device is a VM.", DontShow = false)]
        public string LastLoggedOnUserName;

        [Parameter(Mandatory = false, HelpMessage = "The summary of machine incompatibility items for office.", DontShow = false)]
        public ManagementService.IncompatibleItems OfficeIncompatibilitySummary;

        /// <summary>
        /// The escaped newline and leading spaces in this help text appear as a line break and
        /// indentation when get-help shows the parameter.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.", DontShow = false)]
        public ManagementService.AccessLevel AccessLevel;

        /// <summary>
        /// Builds the entity from the supplied parameters, sends one create request, and emits the
        /// created device as it comes back from the service, not as it was typed.
        /// </summary>
        protected override void InternalProcess()
        {
            // Any DTO property whose parameter is not supplied keeps whatever default the DTO
            // gives it, and that default is what the conversion below works from.
            var input = new WelsaDex.PowerShell.DTOs.BT.CustomerDeviceDTO();
            // The value-type fields (Guid, bool, int, double, DateTime, enums) cannot show on
            // their own whether the caller gave them, so each copy is gated on BoundParameters.
            // For example, -Version 0 copies 0, while omitting -Version copies nothing. Each key
            // string has to match its field name; renaming a field without changing its string
            // means the value is never copied.
            if (this.MyInvocation.BoundParameters.ContainsKey("Id"))
            {
                input.Id = Id;     
            }

            // Passing -IsDeleted $false still copies false, because the check is on presence of
            // the key, not on the value.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsDeleted"))
            {
                input.IsDeleted = IsDeleted;     
            }

            // An omitted DateTime field holds DateTime.MinValue; the check keeps that default out
            // of the DTO.
            if (this.MyInvocation.BoundParameters.ContainsKey("Created"))
            {
                input.Created = Created;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Updated"))
            {
                input.Updated = Updated;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Version"))
            {
                input.Version = Version;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SystemUserId"))
            {
                input.SystemUserId = SystemUserId;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OrganizationId"))
            {
                input.OrganizationId = OrganizationId;     
            }

            // An omitted enum field holds its zero value; gating on BoundParameters keeps that
            // from being sent as if the caller chose it.
            if (this.MyInvocation.BoundParameters.ContainsKey("DesiredState"))
            {
                input.DesiredState = DesiredState;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceType"))
            {
                input.DeviceType = DeviceType;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("VirtualPlatformType"))
            {
                input.VirtualPlatformType = VirtualPlatformType;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DeviceName"))
            {
                input.DeviceName = DeviceName;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryEndUserId"))
            {
                input.PrimaryEndUserId = PrimaryEndUserId;     
            }

            // Copies the caller's settings object to the DTO as is; it is only set when the
            // parameter was named, even if the value given was $null.
            if (this.MyInvocation.BoundParameters.ContainsKey("AgentDeviceSettings"))
            {
                input.AgentDeviceSettings = AgentDeviceSettings;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Ports"))
            {
                input.Ports = Ports;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Location"))
            {
                input.Location = Location;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IpAddress"))
            {
                input.IpAddress = IpAddress;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OSName"))
            {
                input.OSName = OSName;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OSVersion"))
            {
                input.OSVersion = OSVersion;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ProcessorName"))
            {
                input.ProcessorName = ProcessorName;     
            }

            // The double fields follow the same pattern: an explicit 0 is copied, an omitted value
            // is not.
            if (this.MyInvocation.BoundParameters.ContainsKey("MaxCPUClockSpeed"))
            {
                input.MaxCPUClockSpeed = MaxCPUClockSpeed;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AddressWidth"))
            {
                input.AddressWidth = AddressWidth;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("NumberOfCores"))
            {
                input.NumberOfCores = NumberOfCores;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Manufacturer"))
            {
                input.Manufacturer = Manufacturer;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("Model"))
            {
                input.Model = Model;     
            }

            // DiskSpaceTotal and DiskSpaceFree are copied independently, so supplying only one
            // leaves the other at the DTO's default.
            if (this.MyInvocation.BoundParameters.ContainsKey("DiskSpaceTotal"))
            {
                input.DiskSpaceTotal = DiskSpaceTotal;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DiskSpaceFree"))
            {
                input.DiskSpaceFree = DiskSpaceFree;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("RAMSizeTotal"))
            {
                input.RAMSizeTotal = RAMSizeTotal;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("HardwareHash"))
            {
                input.HardwareHash = HardwareHash;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ExternalId"))
            {
                input.ExternalId = ExternalId;     
            }

            // DomainJoinStatus shares its name with its enum type; the key string here refers to
            // the parameter, which is what BoundParameters stores.
            if (this.MyInvocation.BoundParameters.ContainsKey("DomainJoinStatus"))
            {
                input.DomainJoinStatus = DomainJoinStatus;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DownloadSpeed"))
            {
                input.DownloadSpeed = DownloadSpeed;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("UploadSpeed"))
            {
                input.UploadSpeed = UploadSpeed;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("NetworkLatency"))
            {
                input.NetworkLatency = NetworkLatency;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryDeviceLanguage"))
            {
                input.PrimaryDeviceLanguage = PrimaryDeviceLanguage;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DotNetVersions"))
            {
                input.DotNetVersions = DotNetVersions;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("SerialNumber"))
            {
                input.SerialNumber = SerialNumber;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("PrimaryMACAddress"))
            {
                input.PrimaryMACAddress = PrimaryMACAddress;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AgentStatus"))
            {
                input.AgentStatus = AgentStatus;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("AgentVersion"))
            {
                input.AgentVersion = AgentVersion;     
            }

            // The four Office readiness flags are each gated on their own key, so any mix of them
            // can be set in one call.
            if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForWebApps"))
            {
                input.IsOfficeReadyForWebApps = IsOfficeReadyForWebApps;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeReadyForClients"))
            {
                input.IsOfficeReadyForClients = IsOfficeReadyForClients;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeCompatible"))
            {
                input.IsOfficeCompatible = IsOfficeCompatible;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsOfficeProPlusReady"))
            {
                input.IsOfficeProPlusReady = IsOfficeProPlusReady;     
            }

            // Each compatibility level is copied separately from the matching readiness flag
            // above; nothing here keeps the two consistent.
            if (this.MyInvocation.BoundParameters.ContainsKey("OfficeForWebAppsCompatibilityLevel"))
            {
                input.OfficeForWebAppsCompatibilityLevel = OfficeForWebAppsCompatibilityLevel;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfficeForClientsCompatibilityLevel"))
            {
                input.OfficeForClientsCompatibilityLevel = OfficeForClientsCompatibilityLevel;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfficeCompatibilityLevel"))
            {
                input.OfficeCompatibilityLevel = OfficeCompatibilityLevel;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfficeProPlusCompatibilityLevel"))
            {
                input.OfficeProPlusCompatibilityLevel = OfficeProPlusCompatibilityLevel;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("FriendlyName"))
            {
                input.FriendlyName = FriendlyName;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("DnsName"))
            {
                input.DnsName = DnsName;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("HostId"))
            {
                input.HostId = HostId;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("IsArchived"))
            {
                input.IsArchived = IsArchived;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("ResourceId"))
            {
                input.ResourceId = ResourceId;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LastLogonTime"))
            {
                input.LastLogonTime = LastLogonTime;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("LastLoggedOnUserName"))
            {
                input.LastLoggedOnUserName = LastLoggedOnUserName;     
            }

            if (this.MyInvocation.BoundParameters.ContainsKey("OfficeIncompatibilitySummary"))
            {
                input.OfficeIncompatibilitySummary = OfficeIncompatibilitySummary;     
            }

            // Last copied parameter; after this the DTO holds exactly the values the caller
            // supplied plus its own defaults.
            if (this.MyInvocation.BoundParameters.ContainsKey("AccessLevel"))
            {
                input.AccessLevel = AccessLevel;     
            }


            // A create request sends entities to the service; this cmdlet always sends exactly
            // one.
            var request = new ManagementService.CreateRequest();
            // Ticket comes from the base class and goes with the request; it is not a parameter of
            // this cmdlet.
            request.Ticket = Ticket;
            // The explicit cast throws InvalidCastException if CreateInternalObject returns
            // something other than a CustomerDevice, so a conversion mismatch stops the cmdlet
            // before any request is sent.
            request.Entities = new ManagementService.Entity[] { 
                (ManagementService.CustomerDevice)input.CreateInternalObject(), 
            };

            // The cast to CreateResponse throws if ExecuteRequest returns another response type.
            // Single() throws if Entities holds zero or more than one item, which enforces the
            // one-in, one-out shape of this request. The final as yields null instead of throwing
            // when the entity is not a CustomerDevice.
            var customerDevice = ((ManagementService.CreateResponse)ExecuteRequest(request, null)).Entities.Single() as ManagementService.CustomerDevice;
            
            // Passing true lets WriteObject enumerate a collection; a single DTO that is not
            // enumerable goes to the pipeline as one object.
            WriteObject(new WelsaDex.PowerShell.DTOs.BT.CustomerDeviceDTO(customerDevice, null), true);
        }
    }
}
