/*
 * Describes one executable; only ExecutablePath is public and init-only and defaults to empty,
 * while the other details are private readonly fields.
 */
using System.Text.Json.Serialization;

internal sealed class ExecutableInfo
{
    private readonly string name = "";
    private readonly string version = "";
    private readonly string hash = "";
    private readonly ExecutableSource source;
    private readonly BuildManifest manifest;

    public string ExecutablePath { get; init; } = "";
}
