namespace WelsaDex.Diagnostics
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Provides an event handler that is used to record an unhandled exceptions, these exceptions should not really happen, but if they do at least some record is recorded.
    /// </summary>
    internal static class LastChanceExceptionEventHandler
    {
        /// <summary>
        /// Event handler initializer for CurrentDomain.Unhandled last chance event handler.
        /// </summary>
        internal static void Init()
        {

            RegisterUnhandledExceptionEventHandlerAndMakeItFirstInLineToExecute(OnUnhandledException);
        }

        private static void RegisterUnhandledExceptionEventHandlerAndMakeItFirstInLineToExecute(UnhandledExceptionEventHandler unhandledExceptionEventHandler)
        {
            // Same technique as ProcessExitEventHandler, applied to the private backing field of
            // AppDomain.UnhandledException.
            FieldInfo domainUnhandledException = typeof(AppDomain).GetField("_unhandledException", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

            if (domainUnhandledException == null
                || !domainUnhandledException.FieldType.IsSubclassOf(typeof(MulticastDelegate)))
            {
                // can not inspect, register like normal
                AppDomain.CurrentDomain.UnhandledException += unhandledExceptionEventHandler;
                return;
            }

            object unhandledException = domainUnhandledException.GetValue(AppDomain.CurrentDomain);
            if (unhandledException == null)
            {
                // handle is empty, just register
                AppDomain.CurrentDomain.UnhandledException += unhandledExceptionEventHandler;
                return;
            }

            MulticastDelegate existingHandlers = unhandledException as MulticastDelegate;
            if (existingHandlers == null)
            {
                // A field value that is not a MulticastDelegate leaves the handler unregistered.
                return;
            }

            Delegate[] toReRegister = existingHandlers.GetInvocationList();
            foreach (Delegate t in toReRegister)
            {
                AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)t;
            }

            // Example: existing handlers A, B give this handler, A, B, so the fatal entry is
            // written before the others run.
            Delegate[] newDelegates = new Delegate[toReRegister.Length + 1];
            newDelegates[0] = unhandledExceptionEventHandler;
            Array.Copy(toReRegister, 0, newDelegates, 1, toReRegister.Length);
            Delegate newDelegateList = Delegate.Combine(newDelegates);
            domainUnhandledException.SetValue(AppDomain.CurrentDomain, newDelegateList);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            try
            {
                // ExceptionObject need not be an Exception; in that case null is passed to the log
                // call.
                Exception exception = unhandledExceptionEventArgs.ExceptionObject as Exception;

                // inform Serilog 
                Log.ForContext("eventType", "LifeEvent_UnhandledException").Fatal("LastChanceException: {@ex}", exception);

                // best effort to flush logs
                Log.Dispose();
            }
            catch (Exception exception)
            {
                // Exceptions from logging are kept from leaving the handler.
                LogInit.LogToWindows(exception.ToString());
            }
        }
    }
}
