namespace JetBrains.Annotations
{
    /// <summary>
    /// A value indicating whether a method parameter is asserted.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Explicit values 0 to 3 keep each condition's number fixed if members are reordered.
        /// </summary>
        IS_TRUE = 0,

        IS_FALSE = 1,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to null value
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to non-null value
        /// </summary>
        IS_NOT_NULL = 3
    }
}
