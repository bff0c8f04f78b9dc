namespace WelsaDex.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// Provides an event handler that is used to inform log that a process is terminating. It is hard to evaluate if the process terminated successfully.
    /// </summary>
    /// <seealso href="https://stackoverflow.com/a/4494414/2325747">stackoverflow</seealso>
    /// <seealso href="https://stackoverflow.com/questions/4494052/what-happens-to-processexit-handler-if-subscriber-throws">stackoverflow</seealso>
    internal static class ProcessExitEventHandler
    {
        internal static void Init()
        {
            // Called only from GlobalInitialization, which runs at most once, so the handler is
            // not added twice through this path.
            RegisterProcessExitEventHandlerAndMakeItFirstInLineToExecute(OnProcessExit);
        }

        /// <summary>
        /// Registers the event handler so that it runs before the already registered process exit handlers.
        /// </summary>
        /// <param name="eventHandler"></param>
        private static void RegisterProcessExitEventHandlerAndMakeItFirstInLineToExecute(EventHandler eventHandler)
        {
            // Reads the private backing field of AppDomain.ProcessExit by name. If the field is
            // absent or not a delegate type, plain subscription is used, which puts this handler
            // last.
            FieldInfo domainProcessExit = typeof(AppDomain).GetField("_processExit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            if (domainProcessExit == null || !domainProcessExit.FieldType.IsSubclassOf(typeof(MulticastDelegate)))
            {
                // can not inspect, register like normal
                AppDomain.CurrentDomain.ProcessExit += eventHandler;
                return;
            }

            object processExitEvents = domainProcessExit.GetValue(AppDomain.CurrentDomain);
            if (processExitEvents == null)
            {
                // handle is empty, just register
                AppDomain.CurrentDomain.ProcessExit += eventHandler;
                return;
            }

            // If the field holds something other than a MulticastDelegate, the handler is not
            // registered at all.
            MulticastDelegate existingHandlers = processExitEvents as MulticastDelegate;
            if (existingHandlers == null)
            {
                return;
            }

            // The existing handlers are removed through the public event. The field is then
            // overwritten with the new list. Example: existing A, B gives this handler, A, B.
            Delegate[] toReRegister = existingHandlers.GetInvocationList();
            foreach (Delegate t in toReRegister)
            {
                AppDomain.CurrentDomain.ProcessExit -= (EventHandler)t;
            }

            Delegate[] newDelegates = new Delegate[toReRegister.Length + 1];
            newDelegates[0] = eventHandler;
            Array.Copy(toReRegister, 0, newDelegates, 1, toReRegister.Length);
            Delegate newDelegateList = Delegate.Combine(newDelegates);
            domainProcessExit.SetValue(AppDomain.CurrentDomain, newDelegateList);
        }

        /// <summary>
        /// Exceptions from logging or disposing go to the Windows event log, so none leaves the
        /// exit handler.
        /// </summary>
        private static void OnProcessExit(object sender, EventArgs e)
        {
            try
            {
                // inform Serilog 
                Log.ForContext("eventType", "LifeEvent_ProcessExit")
                    .Information("Process {processName} ({ProcessId}) exited on {MachineName}", Process.GetCurrentProcess().ProcessName, Process.GetCurrentProcess().Id, Environment.MachineName);

                // best effort to flush logs
                Log.Dispose();
            }
            catch (Exception exception)
            {
                LogInit.LogToWindows(exception.ToString());
            }
        }
    }
}
