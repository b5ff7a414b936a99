/*
 * Records one tuning outcome: the control, the core index, optional command and response status
 * codes, a comparison result and a message. Only Status is exposed, and it can be set only in an
 * initializer.
 */
using App.Views;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;
using LibreHardwareMonitor.PawnIo;

internal sealed class PboTunerStatus
{
    private readonly AmdPboControl _control;
    private readonly int _coreIndex;
    /// <summary>
    /// Nullable, so an outcome can exist with no command status or no response.
    /// </summary>
    private readonly RyzenSmuCommandStatus? _commandStatus;
    private readonly RyzenSmuResponseStatus? _responseStatus;
    private readonly ComparisonStatus _comparison;
    private readonly string _message;

    public PboTunerState Status
    {
        get; init;
    }
}
