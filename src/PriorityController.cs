using System;
using System.Diagnostics;

internal sealed partial class PriorityController
{
    private readonly object syncRoot;
    private readonly Func<ProcessPriorityClass> getPriority;
    private readonly Action<ProcessPriorityClass> setPriority;
    private ProcessPriorityClass originalPriority;
    private int refCount;

    private sealed partial class PriorityScope : IDisposable
    {
        private LogSink log;
        private PriorityController owner;

        /// <summary>
        /// Leaving the last scope puts the process back on the priority it had before the first.
        /// </summary>
        public void Dispose()
        {
            if (owner == null)
            {
                return;
            }
            if (--owner.refCount == 0)
            {
                owner.setPriority(owner.originalPriority);
            }
            owner = null;
        }
    }
}
