/*
 * Holds one stability-test outcome: its classification, an optional status and reason, a
 * performance summary, a synthetic flag, the workload stage and the indices of the cores that
 * failed. Every public property is init-only, so its values are fixed when the object is built
 * with an initializer.
 */
using System.Collections.Generic;

using App.Views;



internal sealed class ControlResult {
    private readonly StabilityTestResult classification;

    private readonly StabilityStatusKind? status;

    private readonly string? reason;

    private readonly BenchmarkSummary2 performance;

    private readonly bool synthetic;

    private readonly string? workloadStage;

    private readonly IReadOnlyList<int> failureCoreIndices;

    public StabilityTestResult Classification {
        get;

        init;
    }

    public StabilityStatusKind? Status {
        get;

        init;
    }

    public string? Reason {
        get;

        init;
    }

    public BenchmarkSummary2 Performance {
        get;

        init;
    }

    public bool Synthetic {
        get;

        init;
    }

    public string? WorkloadStage {
        get;

        init;
    }

    public IReadOnlyList<int> FailureCoreIndices {
        get;

        init;
    }
}
