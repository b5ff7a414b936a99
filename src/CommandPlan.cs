/*
 * Bundles a request command with a hardware verification baseline. The other plan details sit in
 * readonly fields that can change only during construction.
 */
using System.Collections.Generic;

internal sealed class CommandPlan
{
	private readonly IReadOnlyDictionary<string, int> _controlValues;
	private readonly int? _expectedVersion;
	private readonly IReadOnlyList<string> _warnings;
	private readonly bool _requiresRestart;
	private readonly string _summary;

	public RequestOptions2 Command { get; init; }

	public HardwareVerificationReport Baseline { get; init; }
}
