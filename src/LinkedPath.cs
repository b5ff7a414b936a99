/*
 * Serializable AssetBundle subtype that holds one read-only path string.
 */
using System;
using System.IO;
using System.Text.Json.Serialization;

[Serializable]
internal sealed class LinkedPath : AssetBundle
{
    private readonly string path;

    public string Path => path;
}
