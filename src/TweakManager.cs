/*
 * Holds the list of tweak view models that the UI binds to, plus a shared lock.
 */
using System.Collections.ObjectModel;
using System.Threading;

internal sealed class TweakManager : ObservableModel
{
	public ObservableCollection<TweakViewModel2> tweakItems = [];
	public ObservableCollection<TweakViewModel2> Tweaks { get => tweakItems; set => tweakItems = value; }
	/// <summary>
	/// Static, so every instance shares this one slot. The counts of 1 and 1 let only one holder in
	/// at a time.
	/// </summary>
	private static readonly SemaphoreSlim LoadSemaphore = new(1, 1);
}
