/*
 * Describes one tunable register field. It covers its keys, encoding kind, identifiers, offset and
 * width as text, unit, and optional numeric bounds. It also holds a dependency on another field
 * and raw option values per device state, all set through init-only properties.
 */
using App.Views;
using System.Collections.Generic;

internal sealed class RegisterFieldDescriptor
{
	private readonly string coreKey;

	private readonly string runtimeCoreKey;

	private readonly IntegerEncoding kind;

	private readonly string token;

	private readonly string displayName;

	private readonly string variable;

	private readonly string guid;

	/// <summary>
	/// Offset and width are held as strings, not numbers, so any parsing happens in the code that
	/// reads them.
	/// </summary>
	private readonly string offset;

	private readonly string width;

	private readonly string unit;

	private readonly long? minimumValue;

	private readonly long? maximumValue;

	private readonly PboVisibilityFlags dependency;

	private readonly TuningParameter dependsOnField;

	private readonly IReadOnlyDictionary<DeviceStatus, string> optionRawByState;

	private readonly int sampleCount;

	public string CoreKey { get; init; }

	public string RuntimeCoreKey { get; init; }

	public IntegerEncoding Kind { get; init; }

	public string Token { get; init; }

	public string DisplayName { get; init; }

	public string Variable { get; init; }

	public string Guid { get; init; }

	public string Offset { get; init; }

	public string Width { get; init; }

	public string Unit { get; init; }

	/// <summary>
	/// Nullable, so either bound can be left unset.
	/// </summary>
	public long? MinimumValue { get; init; }

	public long? MaximumValue { get; init; }

	public PboVisibilityFlags Dependency { get; init; }

	public TuningParameter DependsOnField { get; init; }

	/// <summary>
	/// Keyed by DeviceStatus, with one raw option string per state.
	/// </summary>
	public IReadOnlyDictionary<DeviceStatus, string> OptionRawByState { get; init; }

	public int SampleCount { get; init; }
}
