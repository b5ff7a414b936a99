/*
 * A pipe message whose Type is always Event, carrying one ChannelInfo.
 */
using System;
using App.Views;

public sealed class AppEventEntry : EventBase
{
	public override PipeOpcode Type => PipeOpcode.Event;

	public ChannelInfo Event { get; internal set; }
}
