/*
 * Per-thread scope flag built on FlaggedScope. SuppressExceptionIntercept is true only while the
 * innermost open scope on the current thread was created with true, and only this assembly can
 * open one.
 */
using System.Collections.Generic;
using System.Threading;

namespace WelsaDex.Diagnostics
{
    public sealed class SuppressExceptionInterceptScope : FlaggedScope
    {
        internal static readonly ThreadLocal<Stack<bool>> SuppressExceptionInterceptEnabledStack = new ThreadLocal<Stack<bool>>(() => new Stack<bool>());
        protected override ThreadLocal<Stack<bool>> EnabledStack
        {
            get { return SuppressExceptionInterceptEnabledStack; }
        }

        internal static bool SuppressExceptionIntercept
        {
            get { return FlaggedScope.IsEnabled(SuppressExceptionInterceptEnabledStack); }
        }

        internal SuppressExceptionInterceptScope(bool enabled) : base(enabled) { }
    }
}
