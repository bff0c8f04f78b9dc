using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ManagementProxy.ManagementService
{
    /// <remarks/>
    [Serializable]
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [XmlType(Namespace = "http://welsadex.com/jalvazo/1")]
    [Flags]
    public enum UserRoles
    {
        None = 1,
        User = 2,
        Administrator = 4,
        Developer = 8,
        Partner = 16,
        PortalUser = 32,
        PortalManager = 64,
        ManagedPartner = 128,
        ServiceProvider = 256,
        ActivationUser = 512,
        RestrictedAdmin = 1024,
        PstEnterpriseUser = 2048,
        NetTermsApprover = 4096,
        MustMaskProperties = 8192,
        Everyone = 16384,
    }
}
