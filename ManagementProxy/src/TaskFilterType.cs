using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlType(Namespace = "http://welsadex.com/jalvazo/1")]
    public enum TaskFilterType
    {
        Default,
        EndpointType,
        UsersInEndpoint,
        ResourceType,
        GroupsInEndpoint,
        StringsFromVariable,
        CustomerDeviceType,
        VirtualMachineType,
    }
}
