/*
 * Part of a partial static class; declares three read-only Boolean arrays shared by the assembly.
 */
using System.Collections.Concurrent;
using System.Runtime;

internal static partial class BoolTables
{
    internal static readonly bool[] table1;
    internal static readonly bool[] table2;
    internal static readonly bool[] table3;
}
