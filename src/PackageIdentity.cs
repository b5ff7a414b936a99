/// <summary>
/// Read-only package description: a Name, a GUID held as a string, and whether the package is
/// enabled.
/// </summary>
internal sealed class PackageIdentity
{
    public string Name { get; }
    public string Guid { get; }
    public bool IsEnabled { get; }
}
