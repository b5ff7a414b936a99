/// <summary>
/// Contract taking four strings to register, one to unregister, and one to resolve to a
/// VersionTriplet.
/// </summary>
internal interface IPlatformService
{
    void Register(string p0, string p1, string p2, string p3);
    void Unregister(string p0);
    VersionTriplet Resolve(string p0);
}
