/*
 * Lists services, processes and child-process filters, read under the names Services, Processes
 * and ChildProcesses.
 */
using System.Collections.Generic;

internal sealed class ProcessExclusionList
{
    /// <summary>
    /// Each list starts as null until it is assigned.
    /// </summary>
    [SerializedName("Services")]
    internal List<string> ServiceNames
    {
        get;
        set;
    }
    [SerializedName("Processes")]
    internal List<string> ProcessNames
    {
        get;
        set;
    }
    [SerializedName("ChildProcesses")]
    internal List<ProcessFilterSet> ChildProcessEntries
    {
        get;
        set;
    }
}
