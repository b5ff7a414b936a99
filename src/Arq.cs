/*
 * Declares a contract for a status source that can report readiness, return its status and
 * refresh, plus static shared state for a DISM session and its package list.
 */
using System.Collections.Generic;

internal interface IStatusSource
{
	bool IsReady();

	object GetStatus();

	void Refresh();
}

internal sealed class DismState
{
	private static bool _initialized;

	private static Microsoft.Dism.DismSession _session;

	public static List<PackageItem> Packages;

	private static object _sync;

	public static bool IsBusy;

	public static bool IsCancelled;
}
