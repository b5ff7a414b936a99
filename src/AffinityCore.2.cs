/*
 * Describes one selectable CPU thread slot; its index, numbers and labels are fixed once created,
 * while IsSelected and IsChosen follow the user's picks.
 */
using System;
using System.Runtime.CompilerServices;

public sealed class AffinityCore : NotifyingModel
{
	public int Index { get; }

	public int Core { get; }

	public int Thread { get; }

	public bool IsECore { get; }

	public bool ShowCoreType { get; }

	public string DisplayName { get; }

	public string DisplayLabelDetailed { get; }

	public bool IsSelected { get; set; }

	public bool IsChosen { get; set; }
}
