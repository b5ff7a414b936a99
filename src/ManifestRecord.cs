/*
 * Immutable record holding an unsigned id, an index, a name, a CpuPowerLimitKind, a description, a
 * path and a read-only list of alias strings.
 */
using System.Management.Automation;

internal sealed class ManifestRecord
{
    private readonly uint id;
    private readonly int index;
    private readonly string name;
    private readonly CpuPowerLimitKind kind;
    private readonly string description;
    private readonly string path;
    private readonly System.Collections.Generic.IReadOnlyList<string> aliases;
}
