using System;

namespace JetBrains.Annotations
{
    /// <summary>
    /// Defines how a collection should be accessed.
    /// </summary>
    /// <remarks>
    /// This class is meant to be used with the <see cref="AccessAttribute"/> attribute.
    /// </remarks>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Indicates to the resharper that there is no precondition set on the type of collection access.
        /// </summary>
        None,

        /// <summary>
        /// Indicates to the resharper that a collection is checked for certain properties such as null
        /// or is enumerated.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Indicates to the resharper that data in the collection is updated in-place.
        /// </summary>
        ModifyExistingContent = 2,

        /// <summary>
        /// Indicates to the resharper that the collection is added or removed from.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4,

        /// <summary>
        /// Indicates to the resharper that the value of the collection is set, but the contents are not
        /// altered.
        /// </summary>
        DummyValue = 4
    }
}
