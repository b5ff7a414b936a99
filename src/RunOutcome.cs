/*
 * Reports how one run ended: exit code, stage, captured output and error, log path, attempt, error
 * kind, GPU diagnostics and success flag. Details is nullable and may be left unset.
 */
using System.Diagnostics.CodeAnalysis;

#nullable enable

internal sealed class RunOutcome {
    private readonly GpuDiagnostics gpuDiagnostics;
    private readonly EngineErrorKind errorKind;
    private readonly int exitCode;
    private readonly string stage, output, error, logPath;
    private readonly int attempt;
    private readonly string message;
    private readonly bool succeeded;

    public string Message { get; init; }
    public string? Details { get; init; }
}
