/*
 * Converts a CustomerDevice proxy entity, with optional extended properties, to a settable DTO and
 * back. The entity constructor hands the extended properties to the ExtensibleEntityDTO base,
 * checks the device, copies fifty-six properties in declaration order and then calls AfterCreate.
 * CreateInternalObject builds a new CustomerDevice from the same fifty-six properties and returns
 * the result of AfterCreateInternalObject. Every value is assigned directly, with no unit
 * conversion, parsing or validation. A property added to only one list is silently lost on a round
 * trip, so both lists must be kept in step with the declarations.
 */
using System;
using ManagementProxy.ManagementService;
using WelsaDex.PowerShellCore;

namespace WelsaDex.PowerShell.DTOs.BT {
    public class CustomerDeviceDTO : ExtensibleEntityDTO {
        /// <summary>
        /// Overrides the base Id and holds Guid.Empty on a DTO built with the parameterless
        /// constructor.
        /// </summary>
        public override Guid Id { get; set; } = Guid.Empty;

        public bool IsDeleted { get; set; }

        public DateTime Created { get; set; }

        public DateTime Updated { get; set; }

        public int Version { get; set; }

        public Guid SystemUserId { get; set; }

        /// <summary>
        /// Also returned to the base type through GenericOrganizationId.
        /// </summary>
        public Guid OrganizationId { get; set; }

        public DesiredDeviceState DesiredState { get; set; }

        public CustomerDeviceType DeviceType { get; set; }

        /// <summary>
        /// The property has the same name as its type; inside the class the bare name refers to the
        /// property.
        /// </summary>
        public VirtualPlatformType VirtualPlatformType { get; set; }

        public string DeviceName { get; set; }

        public Guid PrimaryEndUserId { get; set; }

        /// <summary>
        /// Assigned as it is in both directions; nothing here builds or checks the settings.
        /// </summary>
        public AgentGlobalSettings AgentDeviceSettings { get; set; }

        /// <summary>
        /// Kept as one string and never split or parsed here.
        /// </summary>
        public string Ports { get; set; }

        public string Location { get; set; }

        /// <summary>
        /// A plain string; nothing here checks its format, so any text, null or empty, is copied
        /// unchanged.
        /// </summary>
        public string IpAddress { get; set; }

        public string OSName { get; set; }

        public string OSVersion { get; set; }

        public string ProcessorName { get; set; }

        /// <summary>
        /// MaxCPUClockSpeed, RAMSizeTotal and the network figures are doubles, while disk sizes are
        /// longs; each is assigned with its own type and no rounding.
        /// </summary>
        public double MaxCPUClockSpeed { get; set; }

        public int AddressWidth { get; set; }

        public int NumberOfCores { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Copied separately from DiskSpaceFree; nothing here checks that free space is no larger
        /// than the total.
        /// </summary>
        public long DiskSpaceTotal { get; set; }

        public long DiskSpaceFree { get; set; }

        public double RAMSizeTotal { get; set; }

        /// <summary>
        /// HardwareHash and ExternalId are opaque strings here; neither is compared or computed.
        /// </summary>
        public string HardwareHash { get; set; }

        public string ExternalId { get; set; }

        public DomainJoinStatus DomainJoinStatus { get; set; }

        /// <summary>
        /// Copied with no conversion between units, so the values mean whatever the source entity
        /// means.
        /// </summary>
        public double DownloadSpeed { get; set; }

        public double UploadSpeed { get; set; }

        public double NetworkLatency { get; set; }

        public string PrimaryDeviceLanguage { get; set; }

        /// <summary>
        /// DotNetVersions is one string and is never split into separate versions.
        /// </summary>
        public string DotNetVersions { get; set; }

        public string SerialNumber { get; set; }

        public string PrimaryMACAddress { get; set; }

        public AgentStatus AgentStatus { get; set; }

        public string AgentVersion { get; set; }

        /// <summary>
        /// The four readiness flags are independent of the four Compatibility levels below; nothing
        /// here keeps a flag and its level consistent.
        /// </summary>
        public bool IsOfficeReadyForWebApps { get; set; }

        public bool IsOfficeReadyForClients { get; set; }

        public bool IsOfficeCompatible { get; set; }

        public bool IsOfficeProPlusReady { get; set; }

        /// <summary>
        /// Each Compatibility value is copied as it is, in the same order as the flags above.
        /// </summary>
        public Compatibility OfficeForWebAppsCompatibilityLevel { get; set; }

        public Compatibility OfficeForClientsCompatibilityLevel { get; set; }

        public Compatibility OfficeCompatibilityLevel { get; set; }

        public Compatibility OfficeProPlusCompatibilityLevel { get; set; }

        public string FriendlyName { get; set; }

        public string DnsName { get; set; }

        /// <summary>
        /// HostId and ResourceId are plain Guids; Guid.Empty passes through unchanged.
        /// </summary>
        public Guid HostId { get; set; }

        public bool IsArchived { get; set; }

        public Guid ResourceId { get; set; }

        /// <summary>
        /// Holds DateTime.MinValue when the DTO comes from the parameterless constructor.
        /// </summary>
        public DateTime LastLogonTime { get; set; }

        public string LastLoggedOnUserName { get; set; }

        /// <summary>
        /// Assigned as it is both ways; its contents are not read here.
        /// </summary>
        public IncompatibleItems OfficeIncompatibilitySummary { get; set; }

        public AccessLevel AccessLevel { get; set; }

        /// <summary>
        /// Gives the base type the device's OrganizationId.
        /// </summary>
        protected override Guid GenericOrganizationId => this.OrganizationId;

        public CustomerDeviceDTO() {}

        /// <summary>
        /// Passes null for the extended properties to the two-argument constructor.
        /// </summary>
        public CustomerDeviceDTO(CustomerDevice customerDevice) : this(customerDevice, null) {}

        /// <summary>
        /// The base constructor receives the extended properties before this body checks the
        /// device.
        /// </summary>
        public CustomerDeviceDTO(CustomerDevice customerDevice, ExtendedProperty[] extendedProperties) : base(extendedProperties) {
            // The device is checked before any of its properties is read.
            Errors.AssertNotNull(customerDevice);

            this.Id = customerDevice.Id;
            this.IsDeleted = customerDevice.IsDeleted;
            this.Created = customerDevice.Created;
            this.Updated = customerDevice.Updated;
            this.Version = customerDevice.Version;
            this.SystemUserId = customerDevice.SystemUserId;
            this.OrganizationId = customerDevice.OrganizationId;
            this.DesiredState = customerDevice.DesiredState;
            this.DeviceType = customerDevice.DeviceType;
            this.VirtualPlatformType = customerDevice.VirtualPlatformType;
            this.DeviceName = customerDevice.DeviceName;
            this.PrimaryEndUserId = customerDevice.PrimaryEndUserId;
            this.AgentDeviceSettings = customerDevice.AgentDeviceSettings;
            this.Ports = customerDevice.Ports;
            this.Location = customerDevice.Location;
            this.IpAddress = customerDevice.IpAddress;
            this.OSName = customerDevice.OSName;
            this.OSVersion = customerDevice.OSVersion;
            this.ProcessorName = customerDevice.ProcessorName;
            this.MaxCPUClockSpeed = customerDevice.MaxCPUClockSpeed;
            this.AddressWidth = customerDevice.AddressWidth;
            this.NumberOfCores = customerDevice.NumberOfCores;
            this.Manufacturer = customerDevice.Manufacturer;
            this.Model = customerDevice.Model;
            this.DiskSpaceTotal = customerDevice.DiskSpaceTotal;
            this.DiskSpaceFree = customerDevice.DiskSpaceFree;
            this.RAMSizeTotal = customerDevice.RAMSizeTotal;
            this.HardwareHash = customerDevice.HardwareHash;
            this.ExternalId = customerDevice.ExternalId;
            this.DomainJoinStatus = customerDevice.DomainJoinStatus;
            this.DownloadSpeed = customerDevice.DownloadSpeed;
            this.UploadSpeed = customerDevice.UploadSpeed;
            this.NetworkLatency = customerDevice.NetworkLatency;
            this.PrimaryDeviceLanguage = customerDevice.PrimaryDeviceLanguage;
            this.DotNetVersions = customerDevice.DotNetVersions;
            this.SerialNumber = customerDevice.SerialNumber;
            this.PrimaryMACAddress = customerDevice.PrimaryMACAddress;
            this.AgentStatus = customerDevice.AgentStatus;
            this.AgentVersion = customerDevice.AgentVersion;
            this.IsOfficeReadyForWebApps = customerDevice.IsOfficeReadyForWebApps;
            this.IsOfficeReadyForClients = customerDevice.IsOfficeReadyForClients;
            this.IsOfficeCompatible = customerDevice.IsOfficeCompatible;
            this.IsOfficeProPlusReady = customerDevice.IsOfficeProPlusReady;
            this.OfficeForWebAppsCompatibilityLevel = customerDevice.OfficeForWebAppsCompatibilityLevel;
            this.OfficeForClientsCompatibilityLevel = customerDevice.OfficeForClientsCompatibilityLevel;
            this.OfficeCompatibilityLevel = customerDevice.OfficeCompatibilityLevel;
            this.OfficeProPlusCompatibilityLevel = customerDevice.OfficeProPlusCompatibilityLevel;
            this.FriendlyName = customerDevice.FriendlyName;
            this.DnsName = customerDevice.DnsName;
            this.HostId = customerDevice.HostId;
            this.IsArchived = customerDevice.IsArchived;
            this.ResourceId = customerDevice.ResourceId;
            this.LastLogonTime = customerDevice.LastLogonTime;
            this.LastLoggedOnUserName = customerDevice.LastLoggedOnUserName;
            this.OfficeIncompatibilitySummary = customerDevice.OfficeIncompatibilitySummary;
            this.AccessLevel = customerDevice.AccessLevel;
            // Called only after all fifty-six properties are copied.
            AfterCreate(customerDevice);
        }

        /// <summary>
        /// Extended properties held by the base type are not copied into the new entity here.
        /// </summary>
        public override object CreateInternalObject() {
            var customerDevice = new CustomerDevice();
            customerDevice.Id = this.Id;
            customerDevice.IsDeleted = this.IsDeleted;
            customerDevice.Created = this.Created;
            customerDevice.Updated = this.Updated;
            customerDevice.Version = this.Version;
            customerDevice.SystemUserId = this.SystemUserId;
            customerDevice.OrganizationId = this.OrganizationId;
            customerDevice.DesiredState = this.DesiredState;
            customerDevice.DeviceType = this.DeviceType;
            customerDevice.VirtualPlatformType = this.VirtualPlatformType;
            customerDevice.DeviceName = this.DeviceName;
            customerDevice.PrimaryEndUserId = this.PrimaryEndUserId;
            customerDevice.AgentDeviceSettings = this.AgentDeviceSettings;
            customerDevice.Ports = this.Ports;
            customerDevice.Location = this.Location;
            customerDevice.IpAddress = this.IpAddress;
            customerDevice.OSName = this.OSName;
            customerDevice.OSVersion = this.OSVersion;
            customerDevice.ProcessorName = this.ProcessorName;
            customerDevice.MaxCPUClockSpeed = this.MaxCPUClockSpeed;
            customerDevice.AddressWidth = this.AddressWidth;
            customerDevice.NumberOfCores = this.NumberOfCores;
            customerDevice.Manufacturer = this.Manufacturer;
            customerDevice.Model = this.Model;
            customerDevice.DiskSpaceTotal = this.DiskSpaceTotal;
            customerDevice.DiskSpaceFree = this.DiskSpaceFree;
            customerDevice.RAMSizeTotal = this.RAMSizeTotal;
            customerDevice.HardwareHash = this.HardwareHash;
            customerDevice.ExternalId = this.ExternalId;
            customerDevice.DomainJoinStatus = this.DomainJoinStatus;
            customerDevice.DownloadSpeed = this.DownloadSpeed;
            customerDevice.UploadSpeed = this.UploadSpeed;
            customerDevice.NetworkLatency = this.NetworkLatency;
            customerDevice.PrimaryDeviceLanguage = this.PrimaryDeviceLanguage;
            customerDevice.DotNetVersions = this.DotNetVersions;
            customerDevice.SerialNumber = this.SerialNumber;
            customerDevice.PrimaryMACAddress = this.PrimaryMACAddress;
            customerDevice.AgentStatus = this.AgentStatus;
            customerDevice.AgentVersion = this.AgentVersion;
            customerDevice.IsOfficeReadyForWebApps = this.IsOfficeReadyForWebApps;
            customerDevice.IsOfficeReadyForClients = this.IsOfficeReadyForClients;
            customerDevice.IsOfficeCompatible = this.IsOfficeCompatible;
            customerDevice.IsOfficeProPlusReady = this.IsOfficeProPlusReady;
            customerDevice.OfficeForWebAppsCompatibilityLevel = this.OfficeForWebAppsCompatibilityLevel;
            customerDevice.OfficeForClientsCompatibilityLevel = this.OfficeForClientsCompatibilityLevel;
            customerDevice.OfficeCompatibilityLevel = this.OfficeCompatibilityLevel;
            customerDevice.OfficeProPlusCompatibilityLevel = this.OfficeProPlusCompatibilityLevel;
            customerDevice.FriendlyName = this.FriendlyName;
            customerDevice.DnsName = this.DnsName;
            customerDevice.HostId = this.HostId;
            customerDevice.IsArchived = this.IsArchived;
            customerDevice.ResourceId = this.ResourceId;
            customerDevice.LastLogonTime = this.LastLogonTime;
            customerDevice.LastLoggedOnUserName = this.LastLoggedOnUserName;
            customerDevice.OfficeIncompatibilitySummary = this.OfficeIncompatibilitySummary;
            customerDevice.AccessLevel = this.AccessLevel;

            // The caller receives the return value of AfterCreateInternalObject, typed as object.
            return AfterCreateInternalObject(customerDevice);
        }
    }
}
