/*
 * Exposes seven static read-only strings and a settable factory for serialization settings.
 */
using System;

internal static class AppServices
{
    public static readonly string keyOne;
    public static readonly string keyTwo;
    public static readonly string keyThree;
    public static readonly string keyFour;
    public static readonly string keyFive;
    public static readonly string keySix;
    public static readonly string keySeven;

    /// <summary>
    /// Settable at any time; whoever reads it gets whatever delegate was last assigned, or null if
    /// none was.
    /// </summary>
    public static Func<SerializationSettings> Factory { get; set; }
}
