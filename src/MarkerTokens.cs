/// <summary>
/// Declares twenty-seven internal static read-only fields of type object, Sentinel01 through
/// Sentinel27, visible to all code in the assembly. Because their static type is object, comparing
/// one with == tests reference identity rather than value. Being readonly, each can be assigned
/// only during the static initialization of this class, so afterwards every caller sees the same
/// reference for a given field.
/// </summary>
internal static class MarkerTokens
{
    internal static readonly object Sentinel01;

    internal static readonly object Sentinel02;

    internal static readonly object Sentinel03;

    internal static readonly object Sentinel04;

    internal static readonly object Sentinel05;

    internal static readonly object Sentinel06;

    internal static readonly object Sentinel07;

    internal static readonly object Sentinel08;

    internal static readonly object Sentinel09;

    internal static readonly object Sentinel10;

    internal static readonly object Sentinel11;

    internal static readonly object Sentinel12;

    internal static readonly object Sentinel13;

    internal static readonly object Sentinel14;

    internal static readonly object Sentinel15;

    internal static readonly object Sentinel16;

    internal static readonly object Sentinel17;

    internal static readonly object Sentinel18;

    internal static readonly object Sentinel19;

    internal static readonly object Sentinel20;

    internal static readonly object Sentinel21;

    internal static readonly object Sentinel22;

    internal static readonly object Sentinel23;

    internal static readonly object Sentinel24;

    internal static readonly object Sentinel25;

    internal static readonly object Sentinel26;

    internal static readonly object Sentinel27;
}
