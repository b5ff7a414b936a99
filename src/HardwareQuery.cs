/// <summary>
/// Keeps a private nested record of a video adapter's name, memory size, device id and driver
/// version.
/// </summary>
public sealed class HardwareQuery
{
    private sealed class VideoAdapterInfo
    {
        private readonly string _deviceId;
        private readonly string _driverVersion;

        public string Name { get; }

        public ulong Ram { get; }
    }
}
