/*
 * Base for per-thread on/off scopes. Each subclass supplies a ThreadLocal stack of flags.
 * Construction pushes the scope's flag, Dispose pops it, and IsEnabled reports the innermost flag
 * on the calling thread, or false when no scope is open. Scopes must be disposed in reverse order
 * of creation so each pop removes its own push.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WelsaDex.Diagnostics
{
    public abstract class FlaggedScope : IDisposable
    {
        protected abstract ThreadLocal<Stack<bool>> EnabledStack { get; }

        internal FlaggedScope(bool enabled)
        {
            //  prevent unmanaged code failure exceptions on thread stacks
            lock (EnabledStack)
            {
                // During process shutdown or domain unload the push is skipped. Dispose skips its
                // pop under the same test, so the two stay paired.
                if (Environment.HasShutdownStarted || AppDomain.CurrentDomain.IsFinalizingForUnload()) return;
                EnabledStack.Value.Push(enabled);
            }
        }

        protected static bool IsEnabled(ThreadLocal<Stack<bool>> enabledStack)
        {
            //  prevent unmanaged code failure exceptions on thread stacks
            lock (enabledStack)
            {
                if (Environment.HasShutdownStarted || AppDomain.CurrentDomain.IsFinalizingForUnload()) return false;
                // An empty stack means no scope is open on this thread, which reads as disabled.
                return enabledStack.Value.Any() && enabledStack.Value.Peek();
            }
        }

        public virtual void Dispose()
        {
            //  prevent unmanaged code failure exceptions on thread stacks
            lock (EnabledStack)
            {
                if (Environment.HasShutdownStarted || AppDomain.CurrentDomain.IsFinalizingForUnload()) return;
                EnabledStack.Value.Pop();
            }
        }
    }
}
