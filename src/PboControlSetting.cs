/*
 * Pairs an AmdPboControl with an integer; Value is settable only at initialization.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboControlSetting
{
	private readonly AmdPboControl control;

	private readonly int settingValue;

	public int Value { get; init; }
}
