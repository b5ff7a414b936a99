/*
 * Sealed ReadingSourceItem subclass adding no members of its own.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

internal sealed class PackageDiscovery : ReadingSourceItem
{
}
