/// <summary>
/// Immutable retry limits: a starting delay, a cap on the delay, a maximum attempt count, and a
/// topology provider.
/// </summary>
internal sealed class RetryPolicy
{
    private readonly System.TimeSpan initialDelay;
    private readonly System.TimeSpan maxDelay;
    private readonly int maxAttempts;
    private readonly TopologyProvider topology;
}
