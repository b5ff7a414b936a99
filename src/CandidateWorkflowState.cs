/// <summary>
/// Fourteen workflow states, covering baseline, candidate apply and validation, final validation,
/// completion, and stops such as Cancelled or Aborted.
/// </summary>
internal enum CandidateWorkflowState
{
    NotStarted,
    Baseline,
    ApplyingCandidate,
    ValidatingCandidate,
    CoreQualified,
    ApplyingFinalVector,
    FinalValidation,
    Completed,
    Cancelled,
    Blocked,
    Aborted,
    ResumeRequired,
    Preflight,
    Resuming
}
