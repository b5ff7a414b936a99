/*
 * Keeps an assembly, a base name and a function that supplies ushort versions, plus a nested state
 * holding an int attempt, a name and a path.
 */
using System;
using System.Reflection;

internal sealed partial class AssemblyResolver : IWorker
{
    private readonly Assembly assembly;
    private readonly string baseName;
    private readonly Func<ushort> versionProvider;

    private sealed class ResolverState
    {
        private int attempt;
        private string name;
        private string path;
    }
}
