/*
 * Defines two init-only data holders. One is an execution-speed report with optional failure text,
 * a source and two nullable flags. The other is a monitor profile with many readonly fields, of
 * which only state, Guid and width are exposed.
 */
using System.Collections.Generic;

internal sealed class ExecutionSpeedReport
{
    public string? Failure { get; init; }
	/// <summary>
	/// Defaults to an empty string, so it stays non-null unless null is set explicitly.
	/// </summary>
	public string Source { get; init; } = "";
    /// <summary>
    /// Null leaves this flag unknown, which is kept apart from an explicit false; the same holds
    /// for the throttled flag.
    /// </summary>
    public bool? ExecutionSpeedControlled { get; init; }
    public bool? ExecutionSpeedThrottled { get; init; }
}

internal sealed class MonitorProfile
{
	/// <summary>
	/// Readonly fields can be assigned only during construction and have no public accessor here.
	/// </summary>
	private readonly TuningParameter _parameter;
	private readonly string _name;
	private readonly string _displayName;
	private readonly long? _value;
	private readonly string _valueText;
	private readonly SettingsSourceKind _sourceKind;
	private readonly MatchMode _matchMode;
	private readonly string _matchPattern;
	private readonly bool _isEnabled;
	private readonly IReadOnlyList<string> _arguments;
	private readonly string _processName;
	private readonly AffinityMode _affinity;
	private readonly SignState _signState;
	private readonly string _publisher;
	private readonly string _path;
	private readonly string _description;
	private readonly string _category;

	public DeviceStatus State { get; init; }

	public string Guid { get; init; }

	public string Width { get; init; }
}
