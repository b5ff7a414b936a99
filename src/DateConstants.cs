/*
 * Exposes a single static read-only DateTimeOffset named Epoch.
 */
using System;

internal static class DateConstants
{
    public static readonly System.DateTimeOffset Epoch;
}
