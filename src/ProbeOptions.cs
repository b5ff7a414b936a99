/*
 * Options for a probe that cannot change after construction: an enabled flag, a name and a path.
 */
using PIManagerX.Audio;
using System.Runtime.CompilerServices;

internal sealed class ProbeOptions
{
    private readonly bool enabled;

    private readonly string name;

    private readonly string path;
}
