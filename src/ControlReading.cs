/*
 * Holds an AmdPboControl, a support flag and a message in readonly fields, plus an init-only
 * integer value.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

#pragma warning disable CA1001, CA1031, CA1816

internal sealed class ControlReading
{
	private readonly AmdPboControl _control;
	private readonly bool _isSupported;
	private readonly string _message;

	public int Value { get; init; }
}
