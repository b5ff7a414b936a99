/*
 * Holds shared static Task<bool> instances for true and false plus a completed non-generic Task.
 */
#nullable enable
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Runtime;

internal static class TaskCache
{
    public static readonly System.Threading.Tasks.Task<bool> TrueTask;
    public static readonly System.Threading.Tasks.Task<bool> FalseTask;
    internal static readonly System.Threading.Tasks.Task CompletedTask;
}
