namespace WelsaDex.Sql
{
    /// <summary>
    /// Represents a value indicating the priority of a SQL cursor in the event it causes a deadlock.
    /// </summary>
    public enum SqlDeadlockPriority
    {
        /// <summary>
        /// Low is 0, so an unset priority defaults to Low.
        /// </summary>
        Low = 0,
        High = 1
    }
}
