/*
 * Exposes one public, writable static switch, IsEnabled, which starts false.
 */
#nullable disable
internal sealed partial class BuildFlags
{
  public static bool IsEnabled;
}
