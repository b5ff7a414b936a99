/// <summary>
/// What a core's readback proved, and where the proof came from.
/// </summary>
internal sealed class FieldEvidence
{
    public bool Valid { get; init; }

    public FieldEvidenceSource Source { get; init; }
}
