namespace WelsaDex.Api.Objects {
    /// <summary>
    /// List of the possible access for a given:
    /// 1. Instance
    /// 2. User
    /// 3. Permission
    /// </summary>
    public enum AccessLevel {
        /// <summary>
        /// ReadWrite has value 0, so an unassigned AccessLevel reads as ReadWrite.
        /// </summary>
        ReadWrite,
        ReadOnly,
    }
}
