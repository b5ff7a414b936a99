/*
 * Descriptors for settings and tuning options. SettingDescriptor maps command settings through
 * SerializedName. OptionDescriptor describes one tuning field with its kind, location, bounds and
 * dependency. The small pair, key and label classes wrap names together with values or related
 * records.
 */
using System.Collections.Generic;
using App.Views;

public sealed partial class SettingDescriptor
{
    [SerializedName("Command")]
    public string Command { get; set; }

    [SerializedName("DefaultValue")]
    public string DefaultValue { get; set; }

    [SerializedName("IsCheat")]
    public bool IsCheat { get; set; }

    [SerializedName("IsClient")]
    public bool IsClient { get; set; }

    [SerializedName("IsServer")]
    public bool IsServer { get; set; }

    /// <summary>
    /// Holds one description string per key; the dictionary stays null until something assigns it.
    /// </summary>
    [SerializedName("Description")]
    public Dictionary<string, string> Description { get; set; }
}

internal sealed class OptionDescriptor
{
    public TuningParameter Field { get; init; }

    public ValueKind2 Kind { get; init; }

    public string Token { get; init; }

    public string DisplayName { get; init; }

    public string Variable { get; init; }

    public string Guid { get; init; }

    public string Offset { get; init; }

    public string Width { get; init; }

    public string Unit { get; init; }

    /// <summary>
    /// Both bounds are nullable, so either side can be left unset independently of the other.
    /// </summary>
    public long? MinimumValue { get; init; }

    public long? MaximumValue { get; init; }

    public PboVisibilityFlags Dependency { get; init; }

    public TuningParameter DependsOnField { get; init; }

    public int SampleCount { get; init; }

    /// <summary>
    /// Lookup tables giving the raw string for each device status and for each affinity mode.
    /// </summary>
    public IReadOnlyDictionary<DeviceStatus, string> OptionRawByState { get; init; }

    public IReadOnlyDictionary<AffinityMode, string> CoModeRawByMode { get; init; }
}

internal sealed class NameValuePair3
{
    public RetryPolicy3 Name { get; set; }

    public ComponentBase Value { get; set; }
}

internal sealed class NamedKey
{
    private readonly string _key;
    private readonly string _name;
    private readonly BenchmarkRun _benchmarkRun;
    private readonly HistoryItem _historyItem;

    public string Key => _key;

    public string Name => _name;
}

internal sealed class TextLabel
{
    private readonly string _text;
    private readonly string _key;

    public string Text => _text;
}
