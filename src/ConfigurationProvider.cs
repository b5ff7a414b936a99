/*
 * Provides configuration through IHardwareProvider from a package source and a registry accessor,
 * with a primary and a fallback path; a lock object sits beside the one mutable field, the active
 * name. The file also lists the possible outcomes of a validation run, from candidate through
 * validated, failed or aborted states.
 */
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using Path = System.IO.Path;

public sealed class ConfigurationProvider : IHardwareProvider
{
    private readonly IPackageSource packageSource;

    private readonly IRegistryAccessor registryAccessor;

    private readonly string primaryPath;

    private readonly string fallbackPath;

    private readonly object syncRoot;

    private string activeName;
}

internal enum ValidationOutcome
{
    Candidate,
    ScreenPassed,
    CoreValidated,
    VectorValidated,
    Failed,
    Inconclusive,
    CombinedValidated,
    TransitionValidated,
    ProbationValidated,
    ProvisionallyValidated,
    ExternalInterference,
    ThermalAbort,
    InfrastructureFailure,
    Cancelled,
    PostValidationFailure,
    ProbationInterrupted,
    NeedsRevalidation,
    GroupInteractionFailure,
    StableButNoBenefit,
    ClockStretchDetected,
    PerformanceRegression,
}
