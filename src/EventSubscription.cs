/*
 * Describes an event-log subscription: the channel, providers, event IDs and levels to match,
 * extra QueryFilter conditions, and the severity and priority assigned.
 */
using IxvoZa.Modules.AppFeatures.Modules.EventX.Core;

internal sealed class EventSubscription
{
	public string Channel { get; set; }

	public string[] Providers { get; set; }

	public int[] EventIds { get; set; }

	public byte[] Levels { get; set; }

	public EventXSeverity Severity { get; set; }

	public int Priority { get; set; }

	public QueryFilter[] Conditions { get; set; }
}
