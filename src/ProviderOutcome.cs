/// <summary>
/// Records how one external tool run ended: whether its process started, completed, timed out or
/// was cancelled, plus its exit code, captured output streams and reason text.
/// </summary>
internal sealed class ProviderOutcome
{
    public bool Success { get; init; }

    public int? ExitCode { get; init; }

    public string RawOutput { get; init; }

    public string Reason { get; init; }

    public bool? ProcessStarted { get; init; }

    public bool ProcessCompleted { get; init; }

    public bool TimedOut { get; init; }

    public bool Cancelled { get; init; }

    public string ProviderId { get; init; }

    public string StandardOutput { get; init; }

    public string StandardError { get; init; }
}
