/*
 * Groups readonly mask, name and alias arrays with an enabled flag.
 */
#nullable enable
internal sealed class CompatibilityData
{
  public readonly bool IsEnabled;
  public readonly ulong[] Masks;
  public readonly string[] Names;
  public readonly string[] Aliases;
}
