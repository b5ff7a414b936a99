/// <summary>
/// Fixed once object initialization ends. It pairs a ProcessorErrorRecord with the physical core,
/// the CCD and the core within that CCD that it targets, a stage name, and whether the event
/// correlated to that core. Each index and the flag may be left null.
/// </summary>
internal sealed class CoreTargetInfo {
    public ProcessorErrorRecord Event {
        get;
        init;
    }

    public int? TargetPhysicalCoreIndex {
        get;
        init;
    }

    public int? TargetCcdIndex {
        get;
        init;
    }

    public int? TargetCoreIndexWithinCcd {
        get;
        init;
    }

    public string Stage {
        get;
        init;
    }

    public bool? CorrelatedToTargetCore {
        get;
        init;
    }
}
