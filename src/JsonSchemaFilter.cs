/*
 * Holds a read-only JsonStreamReader and a read-only DownloadQueue.
 */
using Microsoft.Win32;
using System.Configuration.Assemblies;

internal sealed class JsonSchemaFilter
{
    private readonly JsonStreamReader reader;
    private readonly DownloadQueue queue;
}
