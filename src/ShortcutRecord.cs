/*
 * Serializable record of a read-only path, an error code and a line number.
 */
using System;
using System.IO;

[Serializable]
internal sealed class ShortcutRecord : BaseRecord
{
    public string Path { get; }
    private readonly int _errorCode;
    private readonly int _lineNumber;
}
