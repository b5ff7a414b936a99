/*
 * Plain records: a named package with an id and raw bytes, and a toggle tying an enable flag to a
 * package name and config key.
 */
using System;

#pragma warning disable DYN01

internal sealed class DriverPackage
{
    public string Name { get; set; } = string.Empty;
    public string Guid { get; set; } = string.Empty;
    public byte[] Data { get; set; } = Array.Empty<byte>();
}

internal sealed class PackageToggle
{
    public string Name { get; set; } = string.Empty;
    public bool Enable { get; set; }
    public string PackageName { get; set; } = string.Empty;
    public string ConfigKey { get; set; } = string.Empty;
}
