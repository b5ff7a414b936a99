/*
 * Serializable, immutable record of a path with line number and position.
 */
using System;

[Serializable]
public sealed class FileLocation : LocationBase
{
    private readonly int lineNumber;
    private readonly int linePosition;

    public string Path { get; }
}
