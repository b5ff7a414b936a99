/*
 * Names three tweaking levels and gives them the fixed values 0, 1 and 2.
 */
namespace IxvoZa.Domain.Tweaks;

internal enum TweakingMode
{
    Safe = 0,
    Advanced = 1,
    Expert = 2
}
