/*
 * Carries two readonly flags, enabled and visible, with no behaviour.
 */
#nullable disable
internal sealed class FlagHolder
{
  public readonly bool IsEnabled;
  public readonly bool IsVisible;
}
