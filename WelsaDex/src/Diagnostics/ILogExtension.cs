using Serilog;
using Serilog.Events;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// Represents an interface responsible for providing a mechanism for extending <see cref="Log"/>.   
    /// </summary>
    /// <remarks>
    /// This can be useful when external factor need to be appended to the log events, the implementation for instance, should connect the event log
    /// to an external log management  such as Elastic Search.
    /// </remarks>
    /// <seealso cref="Log"/>
    /// <seealso cref="LoggerConfigurationExtension"/>
    /// <seealso cref="MessageTemplateExtension"/>
    public interface ILogExtension
    {
        /// <summary>
        /// Add extension post configuration
        /// </summary>
        void InitializeLoggerConfigurationExtensions(LoggerConfiguration loggerConfiguration);

        /// <summary>
        /// Additionnal configuration for NodeId
        /// </summary>
        void AddShippingToConfiguration(LoggerConfiguration loggerConfiguration, string elasticIndexNamePrefix, LogEventLevel restrictedToMinimumLevel);

        /// <summary>
        /// Intrumentation that need to be added every X-iterations
        /// </summary>
        void AppendStatistics(WelsaDexLogger logger);

        /// <summary>
        /// Post configuration for the logger to enable WelsaDexEventLogger events inside serilog
        /// </summary>
        void AddSelfLogToConfiguration(LoggerConfiguration loggerConfiguration);

        /// <summary>
        /// Additionnal configuration for UserId
        /// </summary>
        string ConfigureWebEnrichment(LoggerConfiguration loggerConfiguration);
    }
}
