#nullable disable
internal sealed class PolicyReader : PolicyNameProvider
{
  public readonly bool IsEnabled;

  /// <summary>
  /// The folder of the local Group Policy object that holds a section's Registry.pol.
  /// </summary>
  internal override string GetPolicyName(GroupPolicySection section) => section switch
  {
    GroupPolicySection.Machine => "Machine",
    GroupPolicySection.User => "User",
    _ => string.Empty,
  };
}
