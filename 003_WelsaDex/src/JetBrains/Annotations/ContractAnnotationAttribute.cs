using System;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Describes how a method's output depends on its input, e.g. "obj:null => halt".
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        public ContractAnnotationAttribute(string contract)
        {
            Contract = contract;
        }

        public string Contract { get; }
    }
}
