/// <summary>
/// Contains a private record per adapter holding its name, device ID, memory as an unsigned 64-bit
/// number and driver version.
/// </summary>
public sealed class GpuQuery
{
    private sealed class GpuRecord
    {
        private readonly string name;
        private readonly string deviceId;
        private readonly ulong memory;
        private readonly string driverVersion;

        public string Name => name;
    }
}
