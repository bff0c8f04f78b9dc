/*
 * Times nested steps on each thread and reports each step's time net of its inner steps. Each
 * thread keeps one TracerThreadContext holding a stack of TracerContext entries. A new TracerWatch
 * pushes a context whose unset fields come from the current top, or from a registered parent
 * thread's top when the stack is empty. Disposing the watch pops that context, charges its net
 * time to every outer context's Consumed, and hands the context and time to the stats appender. A
 * watch whose context equals the top is skipped.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WelsaDex.Diagnostics;
using WelsaDex.Time;

namespace WelsaDex.Migration
{
	public class MigrationStepInfo
	{
		public TaskAction TaskAction { get; }
		public TaskItem? TaskItem { get; }
		public int ItemCount { get; set; }
		public long TotalItemSize { get; set; }
		public long ElapsedMilliseconds { get; set; }
		public DateTime StartTime { get; set; }

		public MigrationStepInfo(TaskAction taskAction, TaskItem? taskItem = null, int itemCount = 0)
		{
			TaskAction = taskAction;
			TaskItem = taskItem;
			ItemCount = itemCount;
		}
	}

	public class TracerContext
	{
		public TaskState? TaskState { get; set; }
		public TaskKind? TaskKind { get; set; }
		public TaskAction? TaskAction { get; set; }
		public TaskItem? TaskItem { get; set; }

		/// <summary>
		/// Milliseconds already reported by inner watches while this context was open. Equals
		/// ignores it.
		/// </summary>
		public long Consumed { get; set; }

		public TracerContext()
		{
		}

		public TracerContext(TracerContext existingContext)
		{
			Errors.AssertNotNull(existingContext);
			TaskState = existingContext.TaskState;
			TaskKind = existingContext.TaskKind;
			TaskAction = existingContext.TaskAction;
			TaskItem = existingContext.TaskItem;
		}

		public TracerContext(TaskState? taskState, TaskKind? taskKind, TaskAction? taskAction, TaskItem? taskItem)
		{
			TaskState = taskState;
			TaskKind = taskKind;
			TaskAction = taskAction;
			TaskItem = taskItem;
		}

		public override bool Equals(object obj)
		{
			var typedObj = obj as TracerContext;
			if (typedObj == null)
			{
				return false;
			}

			if (TaskState == typedObj.TaskState &&
				TaskKind == typedObj.TaskKind &&
				TaskAction == typedObj.TaskAction &&
				TaskItem == typedObj.TaskItem)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Only TaskState and TaskKind feed the hash, so equal contexts still hash alike. For
		/// example, no state and a kind hashing to 4 gives 10*(1+4) = 50.
		/// </summary>
		public override int GetHashCode()
		{
			int hashcode = 0;
			hashcode += 1*(TaskState.HasValue ? 1 + TaskState.GetHashCode() : 0);
			hashcode += 10*(TaskKind.HasValue ? 1 + TaskKind.GetHashCode() : 0);
			return hashcode;
		}
	}

	public class TracerThreadContext
	{
		private Stack<TracerContext> contextStack = new Stack<TracerContext>();

		public IStatsAppender StatsAppender { get; set; }

		public TracerThreadContext ParentContext { get; set; }

		/// <summary>
		/// RegisterParentContext sets this on the parent. When true, a child thread's consumed time
		/// stops here and is not charged to this context.
		/// </summary>
		public bool Async { get; set; }

		/// <summary>
		/// Null arguments inherit the matching field from the innermost open context. With an empty
		/// stack the parent chain is searched, and with no parent the arguments are used as given.
		/// </summary>
		private TracerContext CreateContextNoPush(TaskState? taskState, TaskKind? taskKind, TaskAction? taskAction, TaskItem? taskItem)
		{
			lock (contextStack)
			{
				if (0 < contextStack.Count)
				{
					var context = contextStack.Peek();
					return new TracerContext(
						taskState: (taskState ?? context?.TaskState),
						taskKind: (taskKind ?? context?.TaskKind),
						taskAction: (taskAction ?? context?.TaskAction),
						taskItem: taskItem ?? context?.TaskItem);
				}
			}

			if (ParentContext != null)
			{
				return ParentContext.CreateContextNoPush(taskState, taskKind, taskAction, taskItem);
			}

			return new TracerContext(taskState, taskKind, taskAction, taskItem);
		}

		/// <summary>
		/// Adds a finished watch's net time to every context still open, then climbs through
		/// parents until one is marked Async.
		/// </summary>
		private void Comsume(long consumed)
		{
			foreach (var context in contextStack)
			{
				context.Consumed += consumed;
			}

			if (ParentContext != null && !ParentContext.Async)
			{
				ParentContext.Comsume(consumed);
			}
		}

		public TracerContext CreateContext(TaskState? taskState, TaskKind? taskKind, TaskAction? taskAction, TaskItem? taskItem)
		{
			var context = CreateContextNoPush(taskState, taskKind, taskAction, taskItem);
			// When the merged context equals the current top, nothing is pushed, and null marks
			// the watch as skipped.
			if (IsLast(context))
			{
				return null;
			}

			lock (contextStack)
			{
				contextStack.Push(context);
			}

			return context;
		}

		public TracerContext Pop(long consumed)
		{
			TracerContext context;
			lock (contextStack)
			{
				// Comsume runs after the pop, so only the outer contexts are charged with this
				// time.
				context = contextStack.Pop();
				Comsume(consumed);
			}

			return context;
		}

		public bool IsLast(TracerContext tracerContext)
		{
			lock (contextStack)
			{
				if (contextStack.Count == 0)
				{
					return false;
				}

				return contextStack.Peek().Equals(tracerContext);
			}
		}
	}

	public class TracerWatch : AutoStopWatch
	{
		private TracerThreadContext threadContext;
		private TracerContext currentContext;
		private bool skipped;

		public TracerWatch(bool skipped = false)
			: this(null, null, null, null, skipped)
		{
		}

		public TracerWatch(TaskState taskState, bool skipped = false)
			: this(taskState, null, null, null, skipped)
		{
		}

		public TracerWatch(TaskKind taskKind, bool skipped = false)
			: this(null, taskKind, null, null, skipped)
		{
		}

		public TracerWatch(TaskAction taskAction, bool skipped = false)
			: this(null, null, taskAction, null, skipped)
		{
		}

		public TracerWatch(TaskItem taskItem, bool skipped = false)
			: this(null, null, null, taskItem, skipped)
		{
		}

		public TracerWatch(
			TaskState? taskState,
			TaskKind? taskKind,
			TaskAction? taskAction,
			TaskItem? taskItem,
			bool skipped = false)
			: base(null)
		{
			// Any failure, including a failed assertion, leaves the watch skipped rather than
			// throwing into the timed operation.
			try
			{
				threadContext = GetTracerContext();
				Errors.AssertNotNull(threadContext);

				this.skipped = skipped;
				if (this.skipped)
				{
					return;
				}

				currentContext = threadContext.CreateContext(taskState, taskKind, taskAction, taskItem);
				if (currentContext == null)
				{
					this.skipped = true;
				}
			}
			catch
			{
				// Don't let this blow up the operation
				this.skipped = true;
			}
		}

		/// <summary>
		/// Time already charged to inner steps is subtracted, and the result is clamped at zero.
		/// For example, 500 ms total minus 320 ms consumed gives 180 ms. A skipped watch has no
		/// currentContext, so nothing is subtracted.
		/// </summary>
		public override long ElapsedMilliseconds
			=> Math.Max(
				val1: base.ElapsedMilliseconds - (currentContext?.Consumed ?? 0),
				val2: 0);

		protected override void Dispose(bool disposing)
		{
			// This is captured before base.Dispose runs, so only the first call with disposing
			// true pops and reports.
			var wasAlreadyDisposed = disposing && !disposed;
			base.Dispose(disposing);
			if (!wasAlreadyDisposed || skipped) return;

			// This is the time net of inner watches. Pop charges the same value to outer contexts,
			// and it is also passed to the stats appender.
			var elapsed = ElapsedMilliseconds;
			threadContext.Pop(elapsed);
			var statsAppender = threadContext.StatsAppender;
			statsAppender?.Append(currentContext, elapsed);

		}

		public static TracerThreadContext GetTracerContext()
		{
			// There is one TracerThreadContext per thread, created on first use with an empty
			// stack and no appender.
			var localDataStoreSlot = Thread.GetNamedDataSlot("PerfTracer");
			if (!(Thread.GetData(localDataStoreSlot) is TracerThreadContext currentContext))
			{
				Thread.SetData(localDataStoreSlot, currentContext = new TracerThreadContext());
			}


			return currentContext;
		}

		public static void RegisterStatsAppender(IStatsAppender statsAppender)
		{
			var tracerThreadContext = GetTracerContext();
			tracerThreadContext.StatsAppender = statsAppender;
		}

		/// <summary>
		/// Links the calling thread to another thread's context. The appender is copied only if
		/// none is set, and Async is written onto the shared parent.
		/// </summary>
		public static void RegisterParentContext(TracerThreadContext threadContext, bool async = true)
		{
			var tracerThreadContext = GetTracerContext();

			if (tracerThreadContext.StatsAppender == null)
			{
				tracerThreadContext.StatsAppender = threadContext.StatsAppender;
			}

			threadContext.Async = async;
			tracerThreadContext.ParentContext = threadContext;
		}
	}
}
