/*
 * Describes one tuning setting row. Its texts, limits and state flags are held in readonly fields,
 * alongside init-only display properties and a few derived getters.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboSettingRow
{
	private readonly AmdPboControl control;

	private readonly string key;

	private readonly string label;

	private readonly string description;

	private readonly string currentText;

	private readonly string pendingText;

	private readonly string defaultText;

	private readonly string minimumText;

	private readonly string maximumText;

	private readonly string stepText;

	private readonly double? numericValue;

	private readonly string unit;

	private readonly string rawValue;

	private readonly string encodedValue;

	private readonly int? sampleCount;

	private readonly string sourceText;

	private readonly string statusText;

	private readonly string toolTipText;

	private readonly string errorText;

	private readonly bool isSupported;

	private readonly bool isReadOnly;

	private readonly bool isDirty;

	private readonly bool isApplied;

	private readonly bool isVisible;

	private readonly bool requiresReboot;

	public string Name { get; init; }

	public string Status { get; init; }

	public string ToolTip { get; init; }

	public bool IsEnabled { get; init; }

	public AmdPboControl Control => this.control;

	/// <summary>
	/// Writable only when the row is supported and not read-only; supported but read-only gives
	/// false, and unsupported gives false either way.
	/// </summary>
	public bool CanWrite => this.isSupported && !this.isReadOnly;

	/// <summary>
	/// The pending text wins when it is not null: a pending "5" over a current "0" shows "5", and
	/// with no pending text it falls back to the current text.
	/// </summary>
	public string Value => this.pendingText ?? this.currentText;

	/// <summary>
	/// Always the current text, ignoring any pending change.
	/// </summary>
	public string BiosValue => this.currentText;
}
