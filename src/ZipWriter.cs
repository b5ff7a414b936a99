/*
 * Disposable wrapper whose Dispose releases its ZipArchive.
 */
using System;
using System.IO.Compression;

public sealed partial class ZipWriter : System.IDisposable
{
    private System.IO.Compression.ZipArchive archive;

    public void Dispose()
    {
        // Null-conditional, so Dispose does nothing when no archive was assigned.
        this.archive?.Dispose();
    }
}
