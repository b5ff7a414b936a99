/*
 * Carries a path plus a line number and position for serializer errors.
 */
using System;

[Serializable]
internal sealed class PathReference : SerializerException
{
    private readonly int _lineNumber;
    private readonly int _linePosition;

    public string Path
    {
        get;
    }
}
