/*
 * Holds two lists of process names, parent processes and processes, each stored under its own
 * name. Both start as empty lists rather than null.
 */
using System.Collections.Generic;

internal sealed class ProcessFilterSet
{
    private List<string> _ParentProcesses = new();
    private List<string> _Processes = new();

    [SerializedName("ParentProcesses")]
    internal List<string> ParentProcesses { get => this._ParentProcesses; set => this._ParentProcesses = value; }

    [SerializedName("Processes")]
    internal List<string> Processes { get => this._Processes; set => this._Processes = value; }
}
