// Stand-in for the PIManagerX library (audio endpoints and CPUID): a device API is not rebuilt;
// these are the types the program names, for a machine without endpoints.
using System;

namespace PIManagerX
{
    public class CpuIdExecutor
    {
    }
}

namespace PIManagerX.Audio
{
    public class AudioEndpointManager : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class AudioEndpointChangedEventArgs : EventArgs
    {
    }

    public class AudioEndpointInfo
    {
    }

    public class AudioFormatInfo
    {
    }

    public enum AudioDataFlow
    {
        Render,
        Capture,
        All,
    }

    [Flags]
    public enum AudioEndpointState
    {
        Active = 1,
        Disabled = 2,
        NotPresent = 4,
        Unplugged = 8,
    }

    [Flags]
    public enum AudioDefaultRole
    {
        None = 0,
        Console = 1,
        Multimedia = 2,
        Communications = 4,
    }
}
