/// <summary>
/// Static class exposing one readonly FpsSample field named Default.
/// </summary>
internal static class Defaults
{
    internal static readonly FpsSample Default;
}
