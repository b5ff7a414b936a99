/*
 * Read-only box for one value; debuggers show Data but hide the field behind it.
 */
using System.Diagnostics;

internal sealed class ValueBox2<T>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T data;

    public T Data => data;
}
