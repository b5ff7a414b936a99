/// <summary>
/// Static state made of a cached name, a public machine id, and a nullable support flag that starts
/// as null.
/// </summary>
internal sealed class SystemInfoProvider
{
    private static string cachedName;
    public static string MachineId;
    private static bool? isSupported;
}
