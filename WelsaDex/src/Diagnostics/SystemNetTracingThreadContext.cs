/*
 * Keeps network-tracing settings per thread in a named thread data slot. Getters only read the
 * slot: a thread that never set anything reports tracing off and level Debug. Setters create the
 * context on first use. Setting LogLevel alone therefore leaves tracing off until
 * IsNetTracingEnabled is also set to true.
 */
using System;
using System.Threading;

/*
 *      Gets or sets weather or not System.Net tracing should be enabled.
 *      These should be present through all Threads.
 */
namespace WelsaDex.Diagnostics
{
    public class SystemNetTracingThreadContext
    {
        private bool isNetTracingEnabled;
        private EventLogLevel logLevel;

        public static bool IsNetTracingEnabled
        {
            get
            {
                SystemNetTracingThreadContext context = GetNetTracingThreadContext(skipCreate: true);

                // set thread tracing to false if null
                return context != null && context.isNetTracingEnabled;
            }

            set
            {
                SystemNetTracingThreadContext context = GetNetTracingThreadContext(skipCreate: false);
                Errors.AssertNotNull(context, $"{nameof(context)} must not be null.");
                context.isNetTracingEnabled = value;
            }
        }

        public static EventLogLevel LogLevel
        {
            get
            {
                SystemNetTracingThreadContext context = GetNetTracingThreadContext(skipCreate: true);

                // default the thread log level to Debug if context is null
                return context != null ? context.logLevel : EventLogLevel.Debug;
            }

            set
            {
                SystemNetTracingThreadContext context = GetNetTracingThreadContext(skipCreate: false);
                Errors.AssertNotNull(context, $"{nameof(context)} must not be null.");
                context.logLevel = value;
            }
        }

        private static SystemNetTracingThreadContext GetNetTracingThreadContext(bool skipCreate)
        {
            // GetNamedDataSlot returns the same slot for the same name each time, while the data
            // stored in it is separate for each thread.
            LocalDataStoreSlot slot = Thread.GetNamedDataSlot("NetTracing");
            var context = Thread.GetData(slot) as SystemNetTracingThreadContext;
            // Getters pass skipCreate true, so reading never allocates a context. Setters pass
            // false, which guarantees a context exists for their null assertion.
            if (!skipCreate && context == null)
            {
                Thread.SetData(slot, context = new SystemNetTracingThreadContext());
            }

            return context;
        }
    }
}
