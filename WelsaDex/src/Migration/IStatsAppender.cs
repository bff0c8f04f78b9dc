namespace WelsaDex.Migration
{
    /// <summary>
    /// Represents an interface responsible for appending statistics to a task logger instance.
    /// </summary>
    public interface IStatsAppender
    {
        /// <summary>
        /// Appends task statistics to the log context.
        /// </summary>
        /// <param name="context">Tracer context.</param>
        /// <param name="elapsedMillisecond">Total elapsed time since start of the task.</param>
        void Append(TracerContext context, long elapsedMillisecond);
    }
}
