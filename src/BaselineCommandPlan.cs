/*
 * Ties a command plan to a probe snapshot, sections, a reading and a Guid, with a mutable attempt
 * counter; Command and Baseline are get-only properties.
 */
#nullable enable

internal sealed class BaselineCommandPlan {
    private int attempt;
    private readonly System.Guid id;
    private readonly ProbeSnapshot probe;
    private readonly SectionedList sections;
    private readonly CommandPlan plan;
    private readonly ReadingRecord reading;

    public RequestOptions2 Command { get; }
    public HardwareVerificationReport Baseline { get; }
}
