/*
 * Applies explicitly supplied parameter values to customer device DTOs and sends them back as one
 * update request. The incoming DTOs are cloned, and on each clone every entity parameter the
 * caller actually bound overwrites the matching property before the clone is turned into a service
 * CustomerDevice. Extended properties are synced from the modified clones before the update runs.
 * Each entity in the response is then paired by Id with its extended properties to build the DTOs
 * written to the pipeline. A response entity with no extended-property entry aborts all output
 * with an exception.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.ComponentModel;
using WelsaDex.PowerShell.DTOs.BT;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.Powershell.Cmdlets
{
    /// <summary>
    /// Represents a set BT MSPC device (computer, tablet, smartphone...).
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "BT_CustomerDevice")]
    [Description("Represents an MSPC device (computer, tablet, smartphone...).")]
    public class SetBTCustomerDevice : BTBaseCmdLet
    {
        #region Parameters
        /// <summary>
        /// The devices to update, taken whole from the pipeline or by property name; this is the
        /// only mandatory parameter, and every entity parameter below is applied to all devices in
        /// it at once.
        /// </summary>
        [Parameter(ParameterSetName = "Environment", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Parameter(ParameterSetName = "Url", Mandatory = true, HelpMessage = "The entities to update.", ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CustomerDeviceDTO[] customerdevice;

        #region Entity parameters

        /// <summary>
        /// Every entity parameter from here on is optional and only holds a value. InternalProcess
        /// copies a value onto a device only when its name is among the bound parameters. So the
        /// default a field holds when omitted (Guid.Empty, false, 0, DateTime.MinValue or null) is
        /// never written.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "ID.")]
        public System.Guid Id;

        [Parameter(Mandatory = false, HelpMessage = "Is deleted.")]
        public bool IsDeleted;

        [Parameter(Mandatory = false, HelpMessage = "Created.")]
        public DateTime Created;

        [Parameter(Mandatory = false, HelpMessage = "Updated.")]
        public DateTime Updated;

        /// <summary>
        /// Example: -Version 3 sets 3 on every clone in the batch, while omitting it keeps each
        /// clone's own version.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Version.")]
        public int Version;

        [Parameter(Mandatory = false, HelpMessage = "System user ID.")]
        public System.Guid SystemUserId;

        [Parameter(Mandatory = false, HelpMessage = "Organization ID.")]
        public System.Guid OrganizationId;

        [Parameter(Mandatory = false, HelpMessage = "Desired state of the device.")]
        public DesiredDeviceState DesiredState;

        [Parameter(Mandatory = false, HelpMessage = "Type of device (computer, tablet, phone...).")]
        public CustomerDeviceType DeviceType;

        [Parameter(Mandatory = false, HelpMessage = "Type of the virtual platform.")]
        public VirtualPlatformType VirtualPlatformType;

        [Parameter(Mandatory = false, HelpMessage = "Name of the device.")]
        public string DeviceName;

        [Parameter(Mandatory = false, HelpMessage = "ID of the primary CustomerEndUser for this CustomerDevice.")]
        public System.Guid PrimaryEndUserId;

        [Parameter(Mandatory = false, HelpMessage = "Global settings for the agent that will run on the device.")]
        public AgentGlobalSettings AgentDeviceSettings;

        [Parameter(Mandatory = false, HelpMessage = "Comma-separated list of ports.")]
        public string Ports;

        [Parameter(Mandatory = false, HelpMessage = "Location.")]
        public string Location;

        [Parameter(Mandatory = false, HelpMessage = "IP address.")]
        public string IpAddress;

        [Parameter(Mandatory = false, HelpMessage = "Name of the operating system.")]
        public string OSName;

        [Parameter(Mandatory = false, HelpMessage = "Version of the operating system.")]
        public string OSVersion;

        [Parameter(Mandatory = false, HelpMessage = "Name of the processor.")]
        public string ProcessorName;

        [Parameter(Mandatory = false, HelpMessage = "Max CPU clock speed.")]
        public double MaxCPUClockSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Address width of the device.")]
        public int AddressWidth;

        [Parameter(Mandatory = false, HelpMessage = "Number of cores.")]
        public int NumberOfCores;

        [Parameter(Mandatory = false, HelpMessage = "Manufacturer of the device.")]
        public string Manufacturer;

        [Parameter(Mandatory = false, HelpMessage = "The device model.")]
        public string Model;

        [Parameter(Mandatory = false, HelpMessage = "Total disk space.")]
        public long DiskSpaceTotal;

        [Parameter(Mandatory = false, HelpMessage = "Free disk space.")]
        public long DiskSpaceFree;

        [Parameter(Mandatory = false, HelpMessage = "Total RAM size.")]
        public double RAMSizeTotal;

        [Parameter(Mandatory = false, HelpMessage = "Hardware hash.")]
        public string HardwareHash;

        [Parameter(Mandatory = false, HelpMessage = "Id of this Device in external endpoint, e.g. Active Directory.")]
        public string ExternalId;

        [Parameter(Mandatory = false, HelpMessage = "Domain join status of this device.")]
        public DomainJoinStatus DomainJoinStatus;

        [Parameter(Mandatory = false, HelpMessage = "Download speed.")]
        public double DownloadSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Upload speed.")]
        public double UploadSpeed;

        [Parameter(Mandatory = false, HelpMessage = "Network latency.")]
        public double NetworkLatency;

        [Parameter(Mandatory = false, HelpMessage = "Primary device language.")]
        public string PrimaryDeviceLanguage;

        [Parameter(Mandatory = false, HelpMessage = "Dot net versions.")]
        public string DotNetVersions;

        [Parameter(Mandatory = false, HelpMessage = "Device serial number.")]
        public string SerialNumber;

        [Parameter(Mandatory = false, HelpMessage = "Primary MAC address.")]
        public string PrimaryMACAddress;

        [Parameter(Mandatory = false, HelpMessage = "Status of the agent on this device for this user.")]
        public AgentStatus AgentStatus;

        [Parameter(Mandatory = false, HelpMessage = "Agent version.")]
        public string AgentVersion;

        [Parameter(Mandatory = false, HelpMessage = "Is office ready for web apps.")]
        public bool IsOfficeReadyForWebApps;

        [Parameter(Mandatory = false, HelpMessage = "Is office ready for clients.")]
        public bool IsOfficeReadyForClients;

        [Parameter(Mandatory = false, HelpMessage = "Is office compatible.")]
        public bool IsOfficeCompatible;

        [Parameter(Mandatory = false, HelpMessage = "Is office pro plus ready.")]
        public bool IsOfficeProPlusReady;

        [Parameter(Mandatory = false, HelpMessage = "Office for web apps compatibility level.")]
        public Compatibility OfficeForWebAppsCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office for clients compatibility level.")]
        public Compatibility OfficeForClientsCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office compatibility level.")]
        public Compatibility OfficeCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Office pro plus compatibility level.")]
        public Compatibility OfficeProPlusCompatibilityLevel;

        [Parameter(Mandatory = false, HelpMessage = "Friendly name.")]
        public string FriendlyName;

        [Parameter(Mandatory = false, HelpMessage = "DNS name.")]
        public string DnsName;

        [Parameter(Mandatory = false, HelpMessage = "Device Id of the Host.")]
        public System.Guid HostId;

        [Parameter(Mandatory = false, HelpMessage = "Is archived.")]
        public bool IsArchived;

        [Parameter(Mandatory = false, HelpMessage = "Id of the .")]
        public System.Guid ResourceId;

        [Parameter(Mandatory = false, HelpMessage = "Date of the last logon, if the device is a VM.")]
        public DateTime LastLogonTime;

        [Parameter(Mandatory = false, HelpMessage = "Name of the last logged on user, if the device is a VM.")]
        public string LastLoggedOnUserName;

        [Parameter(Mandatory = false, HelpMessage = "The summary of machine incompatibility items for office.")]
        public IncompatibleItems OfficeIncompatibilitySummary;

        [Parameter(Mandatory = false, HelpMessage = "The access level of this entity.  This is read-write if the entity can be used during an update,\n            and is read-only if the entity is not valid to use for an update.")]
        public AccessLevel AccessLevel;
        #endregion

        #endregion

        #region Functions
        /// <summary>
        /// Override of the base cmdlet's processing hook. It builds one UpdateRequest covering
        /// every device in customerdevice rather than one request per device.
        /// </summary>
        protected override void InternalProcess()
        {
            // Do not update the source objects - work on a clone copy instead.
            customerdevice = LinqUtils.CloneObject<CustomerDeviceDTO[]>(customerdevice);

            // Holds the converted service entities in the same order as customerdevice.
            List<ManagementProxy.ManagementService.CustomerDevice> entitiesToUpdate = new List<ManagementProxy.ManagementService.CustomerDevice>();

            foreach (CustomerDeviceDTO device in customerdevice)
            {
                #region Update entities fields
                // MyInvocation.BoundParameters derives from Dictionary<string, object>, so the
                // cast succeeds. Testing the key rather than the field is what tells -Id omitted
                // apart from -Id given as Guid.Empty. The value is set through the EntityDTO view
                // of the device, and when several devices arrive together, each clone receives the
                // same Id.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Id"))
                {
                    ((EntityDTO)device).Id = Id;
                }


                // Example: -IsDeleted:$false is bound and writes false to each clone, while
                // leaving the parameter out keeps each device's current flag; the field alone
                // would read false in both cases.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsDeleted"))
                {
                    device.IsDeleted = IsDeleted;
                }


                // DateTime parameters default to DateTime.MinValue, so only this key check keeps
                // an omitted -Created from overwriting a real timestamp.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Created"))
                {
                    device.Created = Created;
                }


                // Updated is copied independently of Created; nothing here compares the two or
                // stamps the current time.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Updated"))
                {
                    device.Updated = Updated;
                }


                // Any int is taken as given, with no range check or increment here.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Version"))
                {
                    device.Version = Version;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("SystemUserId"))
                {
                    device.SystemUserId = SystemUserId;
                }


                // As with the other Guid parameters, a bound Guid.Empty passes the key check and
                // is written as is.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OrganizationId"))
                {
                    device.OrganizationId = OrganizationId;
                }


                // PowerShell converts enum arguments from their names or numeric values during
                // binding, so DesiredState already holds a typed value by the time it is copied.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DesiredState"))
                {
                    device.DesiredState = DesiredState;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DeviceType"))
                {
                    device.DeviceType = DeviceType;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("VirtualPlatformType"))
                {
                    device.VirtualPlatformType = VirtualPlatformType;
                }


                // A bound empty string still passes the key check and replaces the device's
                // current name.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DeviceName"))
                {
                    device.DeviceName = DeviceName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("PrimaryEndUserId"))
                {
                    device.PrimaryEndUserId = PrimaryEndUserId;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("AgentDeviceSettings"))
                {
                    device.AgentDeviceSettings = AgentDeviceSettings;
                }


                // Stored as the single string supplied; no splitting or validation of the list
                // happens here.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Ports"))
                {
                    device.Ports = Ports;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Location"))
                {
                    device.Location = Location;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IpAddress"))
                {
                    device.IpAddress = IpAddress;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OSName"))
                {
                    device.OSName = OSName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OSVersion"))
                {
                    device.OSVersion = OSVersion;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("ProcessorName"))
                {
                    device.ProcessorName = ProcessorName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("MaxCPUClockSpeed"))
                {
                    device.MaxCPUClockSpeed = MaxCPUClockSpeed;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("AddressWidth"))
                {
                    device.AddressWidth = AddressWidth;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("NumberOfCores"))
                {
                    device.NumberOfCores = NumberOfCores;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Manufacturer"))
                {
                    device.Manufacturer = Manufacturer;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("Model"))
                {
                    device.Model = Model;
                }


                // DiskSpaceTotal and DiskSpaceFree are copied separately, with no check that free
                // space stays within the total.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DiskSpaceTotal"))
                {
                    device.DiskSpaceTotal = DiskSpaceTotal;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DiskSpaceFree"))
                {
                    device.DiskSpaceFree = DiskSpaceFree;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("RAMSizeTotal"))
                {
                    device.RAMSizeTotal = RAMSizeTotal;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("HardwareHash"))
                {
                    device.HardwareHash = HardwareHash;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("ExternalId"))
                {
                    device.ExternalId = ExternalId;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DomainJoinStatus"))
                {
                    device.DomainJoinStatus = DomainJoinStatus;
                }


                // The three network measures are independent doubles, and each is copied only when
                // its own name is bound.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DownloadSpeed"))
                {
                    device.DownloadSpeed = DownloadSpeed;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("UploadSpeed"))
                {
                    device.UploadSpeed = UploadSpeed;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("NetworkLatency"))
                {
                    device.NetworkLatency = NetworkLatency;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("PrimaryDeviceLanguage"))
                {
                    device.PrimaryDeviceLanguage = PrimaryDeviceLanguage;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DotNetVersions"))
                {
                    device.DotNetVersions = DotNetVersions;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("SerialNumber"))
                {
                    device.SerialNumber = SerialNumber;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("PrimaryMACAddress"))
                {
                    device.PrimaryMACAddress = PrimaryMACAddress;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("AgentStatus"))
                {
                    device.AgentStatus = AgentStatus;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("AgentVersion"))
                {
                    device.AgentVersion = AgentVersion;
                }


                // The four Office readiness flags and the four compatibility levels after them are
                // independent of each other. Setting a flag does not change its matching level,
                // and setting a level does not change its flag.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsOfficeReadyForWebApps"))
                {
                    device.IsOfficeReadyForWebApps = IsOfficeReadyForWebApps;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsOfficeReadyForClients"))
                {
                    device.IsOfficeReadyForClients = IsOfficeReadyForClients;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsOfficeCompatible"))
                {
                    device.IsOfficeCompatible = IsOfficeCompatible;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsOfficeProPlusReady"))
                {
                    device.IsOfficeProPlusReady = IsOfficeProPlusReady;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OfficeForWebAppsCompatibilityLevel"))
                {
                    device.OfficeForWebAppsCompatibilityLevel = OfficeForWebAppsCompatibilityLevel;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OfficeForClientsCompatibilityLevel"))
                {
                    device.OfficeForClientsCompatibilityLevel = OfficeForClientsCompatibilityLevel;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OfficeCompatibilityLevel"))
                {
                    device.OfficeCompatibilityLevel = OfficeCompatibilityLevel;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OfficeProPlusCompatibilityLevel"))
                {
                    device.OfficeProPlusCompatibilityLevel = OfficeProPlusCompatibilityLevel;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("FriendlyName"))
                {
                    device.FriendlyName = FriendlyName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("DnsName"))
                {
                    device.DnsName = DnsName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("HostId"))
                {
                    device.HostId = HostId;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("IsArchived"))
                {
                    device.IsArchived = IsArchived;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("ResourceId"))
                {
                    device.ResourceId = ResourceId;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("LastLogonTime"))
                {
                    device.LastLogonTime = LastLogonTime;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("LastLoggedOnUserName"))
                {
                    device.LastLoggedOnUserName = LastLoggedOnUserName;
                }


                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("OfficeIncompatibilitySummary"))
                {
                    device.OfficeIncompatibilitySummary = OfficeIncompatibilitySummary;
                }


                // AccessLevel is copied like the rest, and this method does not consult it before
                // adding the device to the update.
                if (((System.Collections.Generic.Dictionary<string, object>)(MyInvocation.BoundParameters)).ContainsKey("AccessLevel"))
                {
                    device.AccessLevel = AccessLevel;
                }
                #endregion

                // Conversion runs after all overrides so that the service entity reflects them.
                // The result of CreateInternalObject is cast to CustomerDevice, which throws
                // InvalidCastException if it is of another type.
                entitiesToUpdate.Add((CustomerDevice)((EntityDTO)device).CreateInternalObject());
            }

            // A single request carries every converted device, so the service receives the whole
            // batch in one call.
            var request = new ManagementProxy.ManagementService.UpdateRequest { Ticket = Ticket };

            request.Entities = entitiesToUpdate.ToArray();


            // Check for extended properties
            var updatedExtendedProperties = SyncExtendedProperties<ManagementProxy.ManagementService.CustomerDevice>(customerdevice);

            // Extended properties are synced just above, before this call and from the modified
            // clones, so an exception there stops the method before any update is sent. The
            // response is cast to UpdateResponse, which throws if ExecuteRequest returns another
            // kind.
            var response = (ManagementProxy.ManagementService.UpdateResponse)ExecuteRequest(request);

            var addedAndUpdatedCustomerDevices = new List<CustomerDeviceDTO>();
            // The foreach casts each returned entity to CustomerDevice; output is built from what
            // the service returned, not from the clones.
            foreach (ManagementProxy.ManagementService.CustomerDevice createdCustomerDevice in response.Entities)
            {
                ManagementProxy.ManagementService.ExtendedProperty[] addedOrUpdatedExtendedProperties;
                // Lookup is by the returned entity's Id. A single miss throws and discards the
                // DTOs already gathered, so nothing is written even though the update request has
                // already run.
                if (!updatedExtendedProperties.TryGetValue(createdCustomerDevice.Id, out addedOrUpdatedExtendedProperties))
                {
                    throw new Exception(string.Format("Cannot find {0} in the Extended Properties dictionary. Please contact WelsaDex support.", createdCustomerDevice.Id));
                }
                // Each output DTO combines the service's entity with the extended properties found
                // for its Id.
                addedAndUpdatedCustomerDevices.Add(new CustomerDeviceDTO(createdCustomerDevice, addedOrUpdatedExtendedProperties));
            }
            // Passing true enumerates the array, so each device reaches the pipeline as a separate
            // object rather than as one array.
            WriteObject(addedAndUpdatedCustomerDevices.ToArray(), true);
        }
        #endregion
    }
}
