/*
 * Tracks one integer setting during a tuning search: a fixed index, minimum, maximum and default,
 * current lower and upper bounds, the last stable and last failed values, a convergence flag and a
 * PboSearchPhase state, with RecommendedValue as the result. Enabled, applied, dirty and busy
 * flags plus status and error text sit alongside.
 */
using System.Collections.Generic;

internal sealed class SettingRecommendation
{
    private bool isEnabled;
    private bool isApplied;
    private int? currentValue;
    private bool isSupported;
    private bool isDirty;
    private bool isBusy;
    private string statusText;
    private int? previousValue;
    private ValidationOutcome validation;
    /// <summary>
    /// These readonly values can only be set at construction, so the index and limits never change
    /// during a search.
    /// </summary>
    private readonly int settingIndex;
    private readonly int? minimumValue;
    private readonly int? maximumValue;
    private readonly int? defaultValue;
    private int? lowerBound;
    private int? upperBound;
    private int? lastStableValue;
    private int? lastFailedValue;
    private bool hasConverged;
    private string errorMessage;
    private readonly List<IndexItem> items;

    public PboSearchPhase State { get; set; }

    public int? RecommendedValue { get; set; }

    public IReadOnlyDictionary<string, string> Metadata { get; init; } = new Dictionary<string, string>();
}
