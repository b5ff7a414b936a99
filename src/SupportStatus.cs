/*
 * Reports a support verdict, namely a SupportStatusKind, a reason, a ModelVersionBase and an
 * ErrorEnvelope set at creation, with executable, model-version and GPU diagnostic data held
 * privately.
 */
using App.Views;

internal sealed class SupportStatus
{
    private readonly ExecutableInfo executable;
    private readonly ModelVersionInfo modelVersionInfo;
    private readonly GpuDiagnostics diagnostics;

    public SupportStatusKind Status { get; init; }
    public string Reason { get; init; }
    public ModelVersionBase Version { get; init; }
    public ErrorEnvelope Error { get; init; }
    public bool IsSupported { get; }
}
