/*
 * Holds the settings and rule objects for curve tuning and core stress runs, plus a failure reason
 * and a bindable policy tile. CurveOptimizerPlan, CoreStressPolicy and ControlFailure have only
 * init accessors, so their values are fixed once an object initializer has run. PolicyViewModel is
 * the one mutable type here. Its enabled flag and reason can be set only inside this assembly,
 * while its display fields are public.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.CurveOptimizer;
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Profiles;

internal sealed class CurveOptimizerPlan
{
    public string AlgorithmVersion { get; init; }
    public int Version { get; init; }
    public AmdAutoCoPreset Mode { get; init; }
    public AmdOptimizationObjective Objective { get; init; }
    public AmdAutoCoStartStrategy StartStrategy { get; init; }
    /// <summary>
    /// Typed as a read-only dictionary, but the object stored at init is kept as given.
    /// </summary>
    public IReadOnlyDictionary<string, int> PreviousValidatedVector { get; init; }
    /// <summary>
    /// The backend bounds are nullable, so a plan can have no backend limit while MinimumCo and
    /// MaximumCo still hold plain values.
    /// </summary>
    public int? BackendMinimumCo { get; init; }
    public int? BackendMaximumCo { get; init; }
    public int BackendStep { get; init; }
    public int MinimumCo { get; init; }
    public int MaximumCo { get; init; }
    public int InitialCo { get; init; }
    public int InitialStep { get; init; }
    public int RefinementStep { get; init; }
    public int SafetyMargin { get; init; }
    public int ConfirmationRounds { get; init; }
    public int CandidateSeconds { get; init; }
    public int FinalPerCoreSeconds { get; init; }
    public int CombinedSeconds { get; init; }
    public int CombinedRounds { get; init; }
    public bool IncludeMixed { get; init; }
    public bool IncludeHeavy { get; init; }
    /// <summary>
    /// Null means the plan has no temperature limit.
    /// </summary>
    public int? MaximumTemperatureCelsius { get; init; }
    public bool ConservativeRepeat { get; init; }
}

internal sealed class CoreStressPolicy
{
    public string PolicyId { get; init; }
    public ActivationMode Activation { get; init; }
    public int MaximumCommandCount { get; init; }
    public int MaximumAttemptsPerCore { get; init; }
    public bool StopOnFirstFailure { get; init; }
    public bool RequiresOwnershipLease { get; init; }
    public bool AllowsAllCoreOpcode { get; init; }
    public string ReviewedEvidenceId { get; init; }
    public int MinimumMargin { get; init; }
    public int MaximumMargin { get; init; }
    public TimeSpan MaximumDuration { get; init; }
    public string Purpose { get; init; }
    public int MaximumSessionAttempts { get; init; }
    /// <summary>
    /// This is a read-only view. Nothing in this class fills it in, so it is null unless an
    /// initializer sets it.
    /// </summary>
    public IReadOnlyList<int> AllowedCores { get; init; }
}

internal sealed class ControlFailure
{
    public string Reason { get; init; }
}

public sealed class PolicyViewModel : ObservableModel
{
    public string Label { get; set; }
    public string Tooltip { get; set; }

    /// <summary>
    /// Code outside this assembly can read these two but cannot change them. Like the other
    /// properties here, setting them raises no change notice from this class.
    /// </summary>
    public bool IsPolicyEnabled { get; internal set; }
    public string PolicyReason { get; internal set; }
    public BitmapSource Background { get; set; }
    public string BackgroundMain { get; set; }
    public string Stroke { get; set; }
    public RelayCommand NavigateTo { get; set; }
}
