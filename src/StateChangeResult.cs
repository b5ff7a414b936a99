/// <summary>
/// Immutable result pairing a state kind with a text reason.
/// </summary>
internal sealed class StateChangeResult
{
	public StateKind State { get; init; }

	public string Reason { get; init; }
}
