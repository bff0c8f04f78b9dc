/*
 * Times one migration step and writes start and end performance log entries for each task action
 * and task item pair. The constructor starts the clock and, when logging is on, writes start
 * entries. Disposing stops the clock, stamps the current context with its duration and start time,
 * and appends it to the shared context list. It then writes end entries that total every context
 * with the same pair. The list passed in is used directly, not copied, so this class adds to and
 * clears the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace WelsaDex.Migration
{
    public class MigrationStepStopWatch : IDisposable
    {
        private Stopwatch stopWatch;
        protected bool disposed = false;
        private MigrationStepInfo currentContext;
        /// <summary>
        /// Shared history of finished contexts; the totals, the earliest start and the log entries
        /// are all computed from this list.
        /// </summary>
        private List<MigrationStepInfo> allContext;
        // connector type to use for performance logging
        private readonly string connectorType;
        private readonly bool sendToLogger;
        private readonly string advancedOptions;
        private IDictionary<string, string> TaskItemAliases;

        public MigrationStepStopWatch(string connectorType, string advancedOptions, bool sendToLogger, List<MigrationStepInfo> allContext = null, MigrationStepInfo currentContext = null, IDictionary<string, string> TaskItemAlias = null)
        {
            this.connectorType = connectorType;
            this.advancedOptions = advancedOptions;
            this.sendToLogger = sendToLogger;
            this.currentContext = currentContext;
            this.allContext = allContext ?? new List<MigrationStepInfo>();
            stopWatch = new Stopwatch();
            stopWatch.Start();
            if (TaskItemAlias != null)
            {
                // Copied, so later changes to the caller's dictionary do not affect the aliases
                // used in log entries.
                this.TaskItemAliases = new Dictionary<string, string>(TaskItemAlias);
            }
            if (!this.sendToLogger)
            {
                return;
            }
            // With a current context, only its pair gets a start entry; otherwise every distinct
            // pair already in the list gets one.
            if (this.currentContext != null)
            {
                this.SendToLogger(this.currentContext.TaskAction, this.currentContext.TaskItem, false);
                return;
            }
            foreach (var taskAction in this.allContext.Select(x => x.TaskAction).Distinct())
            {
                foreach (var taskItem in this.allContext.Where(x => x.TaskAction == taskAction).Select(x => x.TaskItem).Distinct())
                {
                    this.SendToLogger(taskAction, taskItem, false);
                }
            }
        }

        ~MigrationStepStopWatch()
        {
            // The finalizer path only marks the instance disposed; logging happens only through an
            // explicit Dispose, such as at the end of a using block.
            this.Dispose(false);
        }

        public virtual long ElapsedMilliseconds => Math.Max(this.stopWatch.ElapsedMilliseconds, 0);

        /// <summary>
        /// Get the total time that has been spent performing this step in all contexts.
        /// This is the count of all previous contexts + the ellapsed time of the current step (if any)
        /// </summary>
        public long TotalElapsedMilliseconds(TaskAction taskAction, TaskItem? taskItem)
        {
            // Only entries already in the list are summed; the current context joins the list only
            // at disposal, so it is not counted before then.
            return this.allContext.Where(x => x.TaskAction == taskAction && x.TaskItem == taskItem).Sum(x => x.ElapsedMilliseconds);
        }

        public long TotalItemSize(TaskAction taskAction, TaskItem? taskItem)
        {
            return this.allContext.Where(x => x.TaskAction == taskAction && x.TaskItem == taskItem).Sum(x => x.TotalItemSize);
        }

        public int TotalItemCount(TaskAction taskAction, TaskItem? taskItem)
        {
            return this.allContext.Where(x => x.TaskAction == taskAction && x.TaskItem == taskItem).Sum(x => x.ItemCount);
        }

        public DateTime StartTime(TaskAction taskAction, TaskItem? taskItem)
        {
            // Min on DateTime throws when no entry matches, so this needs at least one context for
            // the pair.
            return this.allContext.Where(x => x.TaskAction == taskAction && x.TaskItem == taskItem).Min(x => x.StartTime);
        }

        public void SetCurrentContextItemCount(int itemCount)
        {
            // Needs a current context; without one, this assignment throws.
            this.currentContext.ItemCount = itemCount;
        }

        public void SetCurrentContextTotalItemSize(long totalItemSize)
        {
            this.currentContext.TotalItemSize = totalItemSize;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing, so end entries are written at most once.
            if (this.disposed) return;

            if (!disposing)
            {
                this.disposed = true;
                return;
            }
            this.ExecutePerformanceLogging();
            this.disposed = true;
        }

        // only executed on exit of using block.
        private void ExecutePerformanceLogging()
        {
            this.stopWatch.Stop();
            if (this.currentContext != null)
            {
                this.currentContext.ElapsedMilliseconds = this.ElapsedMilliseconds;
                // The start is worked back from the moment of disposal: 1500 ms elapsed and
                // disposal at 12:00:01.500 give a start of 12:00:00.000.
                this.currentContext.StartTime = DateTime.UtcNow.AddMilliseconds(this.currentContext.ElapsedMilliseconds * -1);
                this.allContext?.Add(this.currentContext);
            }

            foreach (var taskAction in this.allContext.Select(x => x.TaskAction).Distinct())
            {
                foreach (var taskItem in this.allContext.Where(x => x.TaskAction == taskAction).Select(x => x.TaskItem).Distinct())
                {
                    this.SendToLogger(taskAction, taskItem);
                }
            }

            if (this.sendToLogger)
            {
                // Emptying the shared list after logging stops a later stopwatch on the same list
                // from counting these contexts again. When logging is off, the list keeps growing
                // so that the caller can read the totals.
                this.allContext?.Clear();
            }
        }

        // Note: Flanks should be called per task action. Eg: Start Process Item; Start Process Message
        private void SendToLogger(TaskAction taskAction, TaskItem? taskItem, bool isEnd = true)
        {
            if (!this.sendToLogger)
            {
                return;
            }
            // build log text
            var logText = $"Migration Step Performance Log - {this.connectorType ?? string.Empty} - {taskAction} - {taskItem ?? (object)"None"}";
            // build log context
            var context = new Dictionary<string, string>();
            // Zero counts and sizes are left out of the context rather than logged as 0.
            var itemCount = this.TotalItemCount(taskAction, taskItem);
            if (itemCount > 0)
            {
                context.Add("Item count", itemCount.ToString());
            }
            var itemSize = this.TotalItemSize(taskAction, taskItem);
            if (itemSize > 0)
            {
                context.Add("Item size", itemSize.ToString());
            }
            // Applicable to item-level items
            if (!string.IsNullOrWhiteSpace(this.advancedOptions))
            {
                context.Add("Advanced options", this.advancedOptions);
            }
            // Aliases are keyed by the task item's text form, not by its enum value.
            if (taskItem.HasValue && TaskItemAliases != null && TaskItemAliases.ContainsKey(taskItem.ToString()))
            {
                context.Add("Task item alias", this.TaskItemAliases[taskItem.ToString()]);
            }
            context.Add("Connector type", this.connectorType);
            context.Add("Task action", taskAction.ToString());
            context.Add("Task item", taskItem.ToString());
            // measure the elapsed time of task action + task item
            if (isEnd)
            {
                var elapsedTime = this.TotalElapsedMilliseconds(taskAction, taskItem);
                var startTime = this.StartTime(taskAction, taskItem);
                // The end is the earliest start plus the summed durations. For example, runs of
                // 1000 ms and 500 ms with the earliest starting at 12:00:00 give an end of
                // 12:00:01.5, even when the runs were separated by gaps.
                var endTime = startTime.AddMilliseconds(elapsedTime);
                // This format has no milliseconds, so start and end are logged to the whole
                // second.
                context.Add("Start time UTC", this.StartTime(taskAction, taskItem).ToString("yyyyMMddHHmmss"));
                context.Add("End time UTC", endTime.ToString("yyyyMMddHHmmss"));
                context.Add("Duration ms", elapsedTime.ToString());
                Diagnostics.Log.WithContext(context, false).Write(Diagnostics.Log.ConvertLevel(Diagnostics.EventLogLevel.Information), "End - {logText} - {elapsedMilliseconds} ms.", logText, elapsedTime);
                return;
            }
            Diagnostics.Log.WithContext(context, false).Write(Diagnostics.Log.ConvertLevel(Diagnostics.EventLogLevel.Information), "Start - {logText}.", logText);
        }
    }
}
