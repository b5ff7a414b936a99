#nullable disable
internal sealed class BuildFlags
{
  public static bool IsEnabled;
}
