/*
 * Records one firmware setting change, with its token, variable, GUID, offset and width. It keeps
 * the raw and state values from before and after the change. Every property is init-only, so an
 * entry cannot be changed once it is built.
 */
using App.Views;

internal sealed class BinaryPatchEntry
{
    public TuningParameter Field { get; init; }

    public string CoreKey { get; init; }

    public ValueKind2 Kind { get; init; }

    public string Token { get; init; }

    public string Variable { get; init; }

    public string Guid { get; init; }

    public string Offset { get; init; }

    public string Width { get; init; }

    public string OldRaw { get; init; }

    public string NewRaw { get; init; }

    public DeviceStatus OldState { get; init; }

    public DeviceStatus NewState { get; init; }

    /// <summary>
    /// These stay null when the new value is not of that kind.
    /// </summary>
    public int? NewSignedMargin { get; init; }

    public long? NewNumericValue { get; init; }

    public string NewOptionCode { get; init; }

    public string Preview { get; init; }
}
