/*
 * Compares a requested value with the value read back for an AMD PBO control. It keeps the status,
 * the deviation, the source and a detail string.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboReadbackReport
{
    private readonly AmdPboControl _control;
    private readonly ComparisonStatus _status;
    private readonly uint? _requestedValue;
    private readonly uint? _readbackValue;
    private readonly double? _deviation;
    private readonly string _source;

    public string Detail { get; init; }
}
