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
    public enum SystemUserRoles
    {
        None = 1,
        OrganizationMember = 2,
        OrganizationManager = 4,
        OrganizationAdmin = 8,
        Inactive = 16,
        All = 32,
    }
}
