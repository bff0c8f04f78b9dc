using System;
using System.Diagnostics.CodeAnalysis;

namespace JetBrains.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default equals Itself (1). WithMembers is Itself | Members = 1 | 2 = 3.
        /// </summary>
        Default = Itself,

        Itself = 1,

        /// <summary>
        /// Indicates that the item marked with <see cref="UsedImplicitlyAttribute"/> is the members used.
        /// </summary>
        Members = 2,

        /// <summary>
        /// Indicates that every member of the marked item is used.
        /// </summary>
        WithMembers = Itself | Members
    }
}
