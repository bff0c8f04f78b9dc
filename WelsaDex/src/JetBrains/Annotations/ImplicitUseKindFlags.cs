using System;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Each kind is a separate bit so that kinds can be combined.
    /// InstantiatedNoFixedConstructorSignature (8) is the only kind left out of Default.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is Access | Assign | InstantiatedWithFixedConstructorSignature = 1 | 2 | 4 = 7.
        /// C# allows enum members to reference members declared later, so it can stay first.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Indicates implicit access to a member.
        /// </summary>
        Access = 1,

        /// <summary>
        /// Indicates that implicitly assigning a value to a member.
        /// </summary>      
        Assign = 2,

        /// <summary>
        /// Indicates that the marked type is instantiated implicitly.
        /// </summary>
        /// <remark>
        /// Implicit instantiation is applied when the type contains no explicit instance constructors.
        /// Given the following code:
        /// <code>
        /// public class ImplicitInstantiationDemo
        /// {
        /// }
        /// </code>
        /// It can be instantiated in inherited classes like this:
        /// <code>
        /// public class MyClass : ImplicitInstantiationDemo
        /// {
        /// }
        /// </code>
        /// </remark>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Indicates that the marked type is instantiated implicitly, even when the type contains explicit
        /// instance constructors.
        /// </summary>
        /// <remark>
        /// Whereas this usage kind member implies use of an otherwise private
        /// constructor or operator method for a compiler generated default constructor.
        /// Given the following code:
        /// <code>
        /// public class ImplicitInstantiationDemo
        /// {
        ///     private ImplicitInstantiationDemo(string s)
        ///     {
        ///     }
        /// }
        /// </code>
        /// It can be instantiated in inherited classes like this:
        /// <code>
        /// public class MyClass : ImplicitInstantiationDemo
        /// {
        ///     public MyClass(string s)
        ///         :base(s)
        ///     { }
        /// }
        /// </code>
        /// </remark>
        InstantiatedNoFixedConstructorSignature = 8
    }
}
