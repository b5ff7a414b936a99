// Stand-in for the PIManagerX library (audio endpoints and CPUID): the audio endpoints are handed on
// to NAudio's Windows Core Audio API, the default endpoint to Windows' policy-config COM interface;
// CPUID is a type the program only names. Off Windows, the endpoint manager can't be created.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;

[assembly: SupportedOSPlatform("windows")]

namespace PIManagerX
{
    public class CpuIdExecutor
    {
    }
}

namespace PIManagerX.Audio
{
    /// <summary>
    /// The machine's audio endpoints: each one's name, state, default roles, volume, mute and system
    /// effects (its property store's Disable_SysFx), and their changes; a change the endpoint
    /// notifications report raises EndpointChanged on Windows' audio thread.
    /// </summary>
    public class AudioEndpointManager : IDisposable
    {
        private readonly MMDeviceEnumerator enumerator = new MMDeviceEnumerator();

        private readonly MMDeviceNotificationClient notifications;

        public AudioEndpointManager()
        {
            notifications = enumerator.CreateNotificationClient(false);
            notifications.DeviceAdded += Changed;
            notifications.DeviceRemoved += Changed;
            notifications.DeviceStateChanged += Changed;
            notifications.DefaultDeviceChanged += Changed;
            notifications.PropertyValueChanged += Changed;
        }

        public event EventHandler<AudioEndpointChangedEventArgs> EndpointChanged;

        private void Changed(object sender, DeviceNotificationEventArgs e) => EndpointChanged?.Invoke(this, new AudioEndpointChangedEventArgs());

        public IReadOnlyList<AudioEndpointInfo> GetEndpoints(AudioDataFlow flow) => enumerator.EnumerateAudioEndPoints((DataFlow)flow, DeviceState.All).Select(device => new AudioEndpointInfo
        {
            Id = device.ID,
            FriendlyName = device.FriendlyName,
            Flow = (AudioDataFlow)device.DataFlow,
            State = (AudioEndpointState)device.State,
            DefaultRoles = Enum.GetValues<Role>().Where(role => enumerator.TryGetDefaultAudioEndpoint(device.DataFlow, role, out MMDevice found) && found.ID == device.ID).Aggregate(AudioDefaultRole.None, (roles, role) => roles | Flag(role)),
            VolumeScalar = device.State == DeviceState.Active ? device.AudioEndpointVolume.MasterVolumeLevelScalar : 0,
            Muted = device.State == DeviceState.Active && device.AudioEndpointVolume.Mute,
            SystemEffectsEnabled = !(device.Properties.Contains(PropertyKeys.PKEY_AudioEndpoint_Disable_SysFx) && device.Properties[PropertyKeys.PKEY_AudioEndpoint_Disable_SysFx].Value is uint disabled && disabled != 0),
        }).ToList();

        public void SetDefaultEndpoint(string id, AudioDefaultRole roles)
        {
            IPolicyConfig policy = (IPolicyConfig)new PolicyConfigClient();
            foreach (Role role in Enum.GetValues<Role>().Where(role => roles.HasFlag(Flag(role))))
                policy.SetDefaultEndpoint(id, role);
        }

        public void SetVolume(string id, float volumeScalar) => enumerator.GetDevice(id).AudioEndpointVolume.MasterVolumeLevelScalar = volumeScalar;

        public void SetMute(string id, bool muted) => enumerator.GetDevice(id).AudioEndpointVolume.Mute = muted;

        /// <summary>
        /// Writes the endpoint's Disable_SysFx (0 with the effects on, 1 off); its property store opens
        /// for writing to an administrator only.
        /// </summary>
        public void SetSystemEffects(string id, bool enabled)
        {
            MMDevice device = enumerator.GetDevice(id);
            device.GetPropertyInformation(StorageAccessMode.ReadWrite);
            device.Properties.SetValue(PropertyKeys.PKEY_AudioEndpoint_Disable_SysFx, new PropVariant { vt = (short)VarEnum.VT_UI4, ulVal = enabled ? 0u : 1u });
            device.Properties.Commit();
        }

        private static AudioDefaultRole Flag(Role role) => (AudioDefaultRole)(1 << (int)role);

        public void Dispose()
        {
            notifications.Dispose();
            enumerator.Dispose();
        }

        [ComImport, Guid("870af99c-171d-4f9e-af0d-e63df40c2bc9")]
        private class PolicyConfigClient
        {
        }

        /// <summary>
        /// Windows' policy-config interface: the methods before SetDefaultEndpoint only hold their
        /// places in its table and are never called.
        /// </summary>
        [ComImport, Guid("f8679f50-850a-41cf-9c72-430f290290c8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IPolicyConfig
        {
            void GetMixFormat();

            void GetDeviceFormat();

            void ResetDeviceFormat();

            void SetDeviceFormat();

            void GetProcessingPeriod();

            void SetProcessingPeriod();

            void GetShareMode();

            void SetShareMode();

            void GetPropertyValue();

            void SetPropertyValue();

            void SetDefaultEndpoint([MarshalAs(UnmanagedType.LPWStr)] string deviceId, Role role);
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
