/*
 * Exposes one shared logger, obtained once from Log.GetCustomLogger under the name
 * "ProcessingLogger" when the class is first used.
 */
using Serilog;

namespace WelsaDex.Diagnostics
{
    using SeriLogger = Serilog.ILogger;

    public static class ProcessingLogger
    {
        // processingLogger: Use for adding processing properties:
        private static WelsaDexLogger processingLogger = Diagnostics.Log.GetCustomLogger("ProcessingLogger");

        public static WelsaDexLogger Log
        {
            get { return processingLogger; }
        }
    }
}
