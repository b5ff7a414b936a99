#nullable disable
internal sealed class PolicyReader : PolicyNameProvider
{
  public readonly bool IsEnabled;
}
