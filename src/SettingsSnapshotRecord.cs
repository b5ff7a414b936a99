/// <summary>
/// Init-only pairing of a hash string with a TuningPolicy snapshot.
/// </summary>
internal sealed class SettingsSnapshotRecord
{
    public string Hash { get; init; }
    public TuningPolicy Snapshot { get; init; }
}
