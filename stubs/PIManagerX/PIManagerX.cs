// Stand-in for the PIManagerX library (audio endpoints and CPUID): a device API is not rebuilt;
// these are the types the program names, for a machine without endpoints.
using System;
using System.Collections.Generic;

namespace PIManagerX
{
    public class CpuIdExecutor
    {
    }
}

namespace PIManagerX.Audio
{
    /// <summary>
    /// The machine's audio endpoints: this machine has none, so the list is empty and a change to
    /// an endpoint finds no endpoint; no change is ever reported.
    /// </summary>
    public class AudioEndpointManager : IDisposable
    {
        public event EventHandler<AudioEndpointChangedEventArgs> EndpointChanged
        {
            add { }
            remove { }
        }

        public IReadOnlyList<AudioEndpointInfo> GetEndpoints(AudioDataFlow flow) => new AudioEndpointInfo[0];

        public void SetDefaultEndpoint(string id, AudioDefaultRole roles) => throw NoEndpoint(id);

        public void SetVolume(string id, float volumeScalar) => throw NoEndpoint(id);

        public void SetMute(string id, bool muted) => throw NoEndpoint(id);

        public void SetSystemEffects(string id, bool enabled) => throw NoEndpoint(id);

        private static ArgumentException NoEndpoint(string id) => new ArgumentException("There is no audio endpoint " + id + ".");

        public void Dispose()
        {
        }
    }

    public class AudioEndpointChangedEventArgs : EventArgs
    {
    }

    public class AudioEndpointInfo
    {
        public string Id { get; set; }

        public string FriendlyName { get; set; }

        public AudioDataFlow Flow { get; set; }

        public AudioEndpointState State { get; set; }

        public AudioDefaultRole DefaultRoles { get; set; }

        public float VolumeScalar { get; set; }

        public bool Muted { get; set; }

        public bool SystemEffectsEnabled { get; set; }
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
