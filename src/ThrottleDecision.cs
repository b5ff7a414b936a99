/// <summary>
/// Captures one CPU throttle decision: current and target state, temperature, load, optional power,
/// percent bounds, boost mode and thermal level; only the reason is exposed.
/// </summary>
internal sealed class ThrottleDecision {
    private readonly int currentState, targetState;
    private readonly double temperature, load;
    private readonly double? power;
    private readonly int minimumPercent, maximumPercent, boostMode;
    private readonly ThermalLevel thermalLevel;
    private readonly string reason;
    public string Reason { get; init; }
}
