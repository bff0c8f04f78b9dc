// Stands in for the System.Web.Services attributes and enums (.NET Framework System.Web.Services.dll) that the generated
// SOAP proxies carry; .NET 10 lacks them. SoapBindingUse comes from the package System.Web.Services.Description.
using System;
using System.Web.Services.Description;

namespace System.Web.Services
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public sealed class WebServiceBindingAttribute : Attribute
    {
        public string Name { get; set; }
        public string Namespace { get; set; }
    }
}

namespace System.Web.Services.Protocols
{
    public enum SoapParameterStyle { Wrapped }

    /// <summary>Only the document/literal/wrapped form is implemented (the one the proxies use).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SoapDocumentMethodAttribute : Attribute
    {
        public SoapDocumentMethodAttribute(string action) { Action = action; }
        public string Action { get; set; }
        public string RequestNamespace { get; set; }
        public string ResponseNamespace { get; set; }
        public SoapBindingUse Use { get; set; }
        public SoapParameterStyle ParameterStyle { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class SoapHeaderAttribute : Attribute
    {
        public SoapHeaderAttribute(string memberName) { MemberName = memberName; }
        public string MemberName { get; set; }
    }
}
