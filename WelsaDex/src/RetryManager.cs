using System;

namespace WelsaDex
{
	/// <summary>
	/// Provides access to a retry engine based on <see cref="Action"/> or <see cref="Func{TResult}"/>. The underlying mechanism is the same as <see cref="BaseRetryManager"/>: is using <see cref="ExecutionContext"/>
	/// and <see cref="ExceptionContext"/>.
	/// </summary>
	/// <remarks>
	/// Use this class if you don't return a result from your code, but want to have the advantage of retries when running code.
	/// </remarks>
	public class RetryManager : BaseRetryManager
	{
		/// <summary>
		/// Gets the action associated with this <see cref="RetryManager"/> instance.
		/// </summary>
		public Action<ExecutionContext> Action { get; set; }

		/// <summary>
		/// Initializes a new instance the <see cref="RetryManager"/> class using <see cref="RetryStrategies.DefaultRetryStrategy"/> without action.
		/// </summary>
		public RetryManager()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance the <see cref="RetryManager"/> class using <see cref="RetryStrategies.DefaultRetryStrategy"/>
		/// </summary>
		/// <param name="action">The <see cref="Action"/> that this <see cref="RetryManager"/> instance is associated with.</param>
		public RetryManager(Action<ExecutionContext> action)
			: this(action, RetryStrategies.DefaultRetryStrategy)
		{
		}

		/// <summary>
		/// Initializes a new instance the <see cref="RetryManager"/> class
		/// </summary>
		/// <param name="action">The <see cref="Action"/> that this <see cref="RetryManager"/> instance is associated with.</param>
		/// <param name="retryStrategy">The <see cref="RetryStrategy"/> to use.</param>
		public RetryManager(Action<ExecutionContext> action, RetryStrategy retryStrategy)
		{
			// Only the strategy is required; the action may be null, as the parameterless
			// constructor passes, so Action must be set before Execute.
			Errors.AssertNotNull(retryStrategy);

			Action = action;
			RetryStrategy = retryStrategy;
		}

		/// <summary>
		/// Executes the action stored in <see cref="Action"/> synchronously using the current <see cref="RetryStrategy"/> and exception handler.
		/// </summary>
		public void Execute()
		{
			// The action is wrapped as a function returning a placeholder true so the
			// result-returning base Execute can drive it.
			Func<ExecutionContext, bool> func = (ctx) =>
			{
				// If Action is still null, this throws NullReferenceException at the point of
				// invocation.
				Action.Invoke(ctx);
				return true;
			};
			// The current RetryStrategy, AbortHandler and ExceptionHandler are read at call time,
			// so changes made before Execute take effect; note this overload takes the abort
			// handler before the exception handler.
			Execute(func, RetryStrategy, AbortHandler, ExceptionHandler);
		}

		/// <summary>
		/// Executes an action synchronously using a static approach with the specified retry strategy and exception handler.
		/// </summary>
		/// <param name="action">The action to be executed. This parameter can't be <c>null</c>.</param>
		/// <param name="retryStrategy">An optional retry strategy.</param>
		/// <param name="exceptionHandler">An optional exception handler.</param>
		/// <param name="abortHandler">An optional abort handler.</param>
		public static void ExecuteWithRetries(Action<ExecutionContext> action, RetryStrategy retryStrategy = null, Func<ExceptionContext, bool> exceptionHandler = null, Action<ExceptionContext> abortHandler = null)
		{
			Errors.AssertNotNull(action, "action");
			// Null strategy and handlers are forwarded as they are, in the order exception handler
			// then abort handler.
			ExecuteWithRetries((context) => { action(context); return true; }, retryStrategy, exceptionHandler, abortHandler);
		}
	}
}
