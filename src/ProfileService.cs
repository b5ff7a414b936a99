/*
 * Static holder for the active profile's name, path and activity duration, which only this class
 * can set, plus events for profile changes and refreshes.
 */
using System;

internal sealed class ProfileService
{
    public static string ActiveProfileName { get; private set; }

    public static string ActiveProfilePath { get; private set; }

    public static TimeSpan ActivityDuration { get; private set; }

    /// <summary>
    /// The events are static, so they keep a reference to each subscriber until that subscriber
    /// unsubscribes.
    /// </summary>
    public static event ProfileChangedHandler ProfileChanged;

    public static event RefreshHandler Refreshed;

    public delegate void ProfileChangedHandler(OperationResult2 result);

    public delegate void RefreshHandler();
}
