namespace WelsaDex.Configuration
{
    /// <summary>
    /// Contains a list of values in which the configuration should be read. The highest number wins.
    /// </summary>
    public enum ResolutionLevel
    {
        Environment = 0,
        Settings    = 1,
        Configuration    = 2,
        /// <summary>
        /// Values ascend by precedence, so Default at 3 ranks above all others.
        /// </summary>
        Default = 3,
    }
}
