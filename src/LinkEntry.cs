/*
 * Serializable record of a path plus a handle and an offset, all read-only.
 */
using System;
using System.IO;

[Serializable]
internal sealed class LinkEntry : BaseRecord
{
    private readonly int _handle;
    private readonly int _offset;
    public string Path { get; }
}
