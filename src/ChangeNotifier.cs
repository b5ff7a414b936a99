/*
 * Static holder of one EventHandler delegate that is shared across the process.
 */
using System;

internal static class ChangeNotifier
{
    private static EventHandler changed;
}
