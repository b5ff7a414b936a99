/*
 * Declares an internal static class with no members.
 */
using System.Runtime.CompilerServices;

internal static class ProductFilters
{
}
