using WelsaDex.Diagnostics;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace WelsaDex
{
    /// <summary>
    /// This class is used to start a stop watch and automatically log out elasped time when disposed.
    /// </summary>
    public class AutoStopWatch : IDisposable
    {
        /// <summary>
        /// Stopwatch, used for getting the running time.
        /// </summary>
        private Stopwatch stopWatch;

        /// <summary>
        /// Whether the object is disposed.
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// Trace string for logging.
        /// </summary>
        private string trace;

        /// <summary>
        /// The log level for trace.
        /// </summary>
        private EventLogLevel eventLogLevel;

        /// <summary>
        /// An action to be invoked when the AutoStopWatch is disposed.
        /// </summary>
        private Action<long> elapsedMillisecondsAction;

        /// <summary>
        /// The key is log parameter's name, the value is the parameter' value.
        /// </summary>
        private readonly Dictionary<string, string> context;


        /// <summary>
        /// Initializes a new instance of the AutoStopWatch class.
        /// </summary>
        public AutoStopWatch(
            string trace,
            EventLogLevel eventLogLevel = EventLogLevel.Verbose,
            Dictionary<string, string> context = null,
            [CallerMemberName] string callerMemberName = null,
            [CallerFilePath] string callerFilePath = null,
            [CallerLineNumber] int callerLineNumber = 0)
        {
            this.trace = trace;
            this.eventLogLevel = eventLogLevel;
            // A context passed in is used as is, not copied. The caller keys below and the elapsed
            // time written at dispose go into the caller's dictionary and overwrite entries with
            // the same names.
            this.context = context ?? new Dictionary<string, string>();
            this.context["CallerMemberName"] = callerMemberName;
            this.context["CallerFilePath"] = callerFilePath;
            this.context["CallerLineNumber"] = callerLineNumber.ToString();

            // A null or empty trace suppresses both the start and the end log lines, but the
            // callback still runs.
            if (!String.IsNullOrEmpty(this.trace))
            {
                // Log out the start of the trace.
                Log.WithContext(this.context).Write(Log.ConvertLevel(this.eventLogLevel), "Start - {trace}", this.trace);
            }
            // create a new Stopwatch and start it.
            this.stopWatch = new Stopwatch();
            // The clock starts after the start log is written, so the time spent logging is not
            // counted.
            this.stopWatch.Start();
        }

        /// <summary>
        /// Initializes a new instance of the AutoStopWatch class.
        /// </summary>
        public AutoStopWatch(
            string trace,
            Action<long> elapsedMillisecondsAction,
            EventLogLevel eventLogLevel = EventLogLevel.Verbose,
            Dictionary<string, string> context = null,
            [CallerMemberName] string callerMemberName = null,
            [CallerFilePath] string callerFilePath = null,
            [CallerLineNumber] int callerLineNumber = 0) : this(trace, eventLogLevel, context, callerMemberName, callerFilePath, callerLineNumber)
        {
            // The chained constructor runs first, so the clock is already running when the
            // callback is stored.
            this.elapsedMillisecondsAction = elapsedMillisecondsAction;
        }
        /// <summary>
        /// Gets the elapsed time.
        /// </summary>
        public virtual long ElapsedMilliseconds
        {
            get
            {
                // when calculate the elasped time it will sometimes go back by 1 millseconds and make it negative value. In this case report 0 instead.
                return Math.Max(this.stopWatch.ElapsedMilliseconds, 0);
            }
        }

        /// <summary>
        /// The AutoStopWatch destructor.
        /// </summary>
        ~AutoStopWatch()
        {
            // The finalizer passes false, which only marks the watch disposed. A watch that is
            // never disposed logs no end line and never calls the callback.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The method to release resources used by this object, after release resources, log out end of elasped time of using resources.
        /// </summary> 
        /// <param name="disposing">True if code is invoking, not from finalization, which will suppress finalization later on.</param> 
        protected virtual void Dispose(bool disposing)
        {
            // Later calls return here, so the callback and the end log run at most once.
            if (this.disposed == true)
            {
                return;
            }

            if (disposing)
            {
                // stophwatch and invoke the action if it is not null.
                this.stopWatch.Stop();
                // The watch is already stopped, so the callback and the end log see the same
                // number of milliseconds.
                if (!Utils.IsNull(this.elapsedMillisecondsAction))
                {
                    this.elapsedMillisecondsAction(this.ElapsedMilliseconds);
                }

                if (!String.IsNullOrEmpty(this.trace))
                {
                    // Log out the end of the trace with the elapsed time.
                    this.context["ElapsedMillisecondsNumber"] = this.ElapsedMilliseconds.ToString();
                    // The elapsed time is both stored in the context and passed as a message
                    // argument, so it appears twice in the entry.
                    Log.WithContext(this.context).Write(Log.ConvertLevel(this.eventLogLevel), "End - {trace} - {ElapsedMilliseconds} ms.", trace, this.ElapsedMilliseconds); ;
                }
            }
            this.disposed = true;
        }
    }
}
