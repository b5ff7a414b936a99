/*
 * A policy value provider that records whether it applies machine-wide.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Animation;

internal sealed class GroupPolicySetting : PolicyValueProvider
{
    public readonly bool IsMachinePolicy;
}
