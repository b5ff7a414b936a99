/*
 * Serializable record of a file path, line and column; Path exposes the path.
 */
using System;

[Serializable]
internal sealed class ExecutablePathEntry : BaseRecord
{
    private readonly int line;
    private readonly int column;
    private readonly string filePath;
    public string Path => filePath;
}
