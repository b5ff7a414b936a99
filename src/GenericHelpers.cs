/*
 * Declares an internal static helper class with no members.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

internal static class GenericHelpers
{
}
