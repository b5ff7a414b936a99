/*
 * Defines a comparison result record and a view model that exposes topology and smoke-test state
 * to bindings. ComparisonResult is a positional record whose last five members have defaults, so
 * callers may leave them out. TopologyViewModel derives every Can* flag from IsBusy. It reports
 * HasResult from whether a smoke state is held.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Record equality compares each member with its default comparer, so two results with equal
/// contents but different list or dictionary instances are not equal.
/// </summary>
internal sealed record ComparisonResult(
    int Candidate,
    IReadOnlyList<int> CoreIndices,
    IReadOnlyList<int> LeftCoreIndices,
    IReadOnlyList<int> RightCoreIndices,
    string Classification,
    int Depth,
    IReadOnlyList<int> ParentCoreIndices,
    string Relationship,
    IReadOnlyDictionary<int, int> PassValuesByCore,
    IReadOnlyDictionary<int, int> FailValuesByCore,
    IReadOnlyDictionary<int, int> PerformancePreferredValuesByCore,
    IReadOnlyDictionary<int, int> ValidatedValuesByCore,
    IReadOnlyDictionary<string, int> PassVector,
    IReadOnlyDictionary<string, int> FailVector,
    IReadOnlyDictionary<string, int> ValidatedVector,
    string PassVectorFingerprint = "",
    string FailVectorFingerprint = "",
    string ValidatedVectorFingerprint = "",
    bool PerformanceImproved = false,
    string Confidence = "");

internal sealed class TopologyViewModel : ObservableModel
{
    private readonly TopologyExplorer _explorer = new();
    private CancellationTokenSource _cancellation;
    private Task _runningTask;
    private SmokeTestState _smokeState;
    private bool _isBusy;
    private string _resultText = "";
    private string _topologyStatusText = "";
    private ProbeSnapshot _probeSnapshot;
    private string _smokeStatusText;
    private readonly Func<SmokeTestState> _smokeStateFactory;

    public string TopologyAvailabilityText
    {
        get => _topologyStatusText;
    }

    public bool IsBusy
    {
        get => _isBusy;
        private set => SetField(ref _isBusy, value);
    }

    /// <summary>
    /// CanCheckTopology, CanRunSmoke and CanRunAllCore are each the negation of IsBusy, while
    /// CanCancel is IsBusy itself, so either the run actions or cancel are enabled, never both.
    /// </summary>
    public bool CanCheckTopology => !IsBusy;

    public bool CanRunSmoke => !IsBusy;

    public bool CanRunAllCore => !IsBusy;

    public bool CanCancel => IsBusy;

    public bool HasResult => _smokeState != null;

    public string SmokeAvailabilityText => _smokeStatusText;

    public string ResultText
    {
        get => _resultText;
        private set => SetField(ref _resultText, value);
    }

    /// <summary>
    /// Mirrors the smoke-test flag and text, so the StresserX action is available exactly when the
    /// smoke test is.
    /// </summary>
    public bool CanRunStresserX => CanRunSmoke;

    public string StresserXAvailabilityText => SmokeAvailabilityText;
}
