/*
 * Read-only summary of an analysis run: start and finish times, duration with warmup and cooldown,
 * a validation error, source and CPU snapshot lists, counts of total, completed, failed and
 * skipped runs, retries and failure details. Only Sources is exposed, and it can be set once
 * through its init accessor.
 */
using System;
using System.Collections.Generic;
using App.Views;

internal sealed class AnalysisSession
{
    private readonly DateTimeOffset startedAt;

    private readonly DateTimeOffset finishedAt;

    private readonly TimeSpan duration;

    private readonly TimeSpan warmup;

    private readonly TimeSpan cooldown;

    private readonly ValidationError2 validationError;

    private readonly IReadOnlyList<ExclusionRecord> sources;

    private readonly IReadOnlyList<CpuSnapshot> cpuSnapshots;

    private readonly int totalRuns;

    private readonly int completedRuns;

    private readonly int failedRuns;

    private readonly int skippedRuns;

    private readonly int retryCount;

    private readonly FailureDetails failure;

    public IReadOnlyList<ExclusionRecord> Sources
    {
        get
        {
            return sources;
        }
        init
        {
            sources = value;
        }
    }
}
