using System;
using System.Threading;

namespace Tests.Support
{
    /// <summary>
    /// Drops an object for its finalizer. It is made on a thread of its own, so no stale slot on the
    /// test's stack keeps it alive (Mono scans stacks conservatively).
    /// </summary>
    internal static class Dropped
    {
        /// <summary>Makes the object, drops it and collects; true once its finalizer has run.</summary>
        internal static bool Finalized(Func<object> make)
        {
            WeakReference dropped = null;
            var thread = new Thread(() => dropped = new WeakReference(make()));
            thread.Start();
            thread.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return !dropped.IsAlive;
        }
    }
}
