/*
 * A policy value provider that records whether it applies machine-wide.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Animation;

internal sealed class GroupPolicySetting : PolicyValueProvider
{
    public readonly bool IsMachinePolicy;

    /// <summary>
    /// The Registry.pol file of the local Group Policy object for a section; the root section
    /// follows whether this is a machine policy.
    /// </summary>
    internal override string GetPolicyValue(GroupPolicySection section)
    {
        string folder = section == GroupPolicySection.Machine || (section == GroupPolicySection.Root && IsMachinePolicy) ? "Machine" : "User";
        return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), "GroupPolicy", folder, "Registry.pol");
    }
}
