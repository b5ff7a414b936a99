/*
 * Assorted data holders and helpers: a disposable wrapper that closes a native handle at most
 * once, plain records of config, profile, clock limit, level and sample values, and a transform
 * step that flattens nested collection items. HandleReleaser and ItemSequence carry the only
 * logic; the other classes only declare fields.
 */
using System;
using System.Collections.Generic;
using PIManagerX.Audio;

internal sealed partial class HandleReleaser : IDisposable
{
    /// <summary>
    /// Zero means there is no handle, and Dispose then skips the native call.
    /// </summary>
    private readonly IntPtr handle;
    private bool disposed;

    /// <summary>
    /// SetLastError lets a caller read the Win32 error code after CloseHandle through
    /// Marshal.GetLastWin32Error.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);

    /// <summary>
    /// Idempotent: the first call marks the object disposed before closing, so a later call returns
    /// at once and the handle is never closed twice, even if the native close fails.
    /// </summary>
    public void Dispose()
    {
        if (disposed)
        {
            return;
        }
        disposed = true;
        if (handle != IntPtr.Zero)
        {
            CloseHandle(handle);
        }
    }
}

internal sealed class ConfigSnapshot
{
    private bool isEnabled;
    private string name;
    private string value;
    private string source;
}

internal sealed class ControlCatalog
{
    internal static readonly IReadOnlyCollection<string> Names;

    private readonly Func<ProfileDescriptor> descriptorFactory;
}

internal sealed class ProfileKey
{
    private readonly string id;
    private readonly string displayName;
    private readonly bool isDefault;

    private static readonly ProfileKey Empty;
}

internal sealed class ItemSequence : TransformStepBase
{
    internal string Label;

    /// <summary>
    /// Flattens one level lazily: each element of items is enumerated in turn and its children are
    /// yielded in order, so items [A(a1,a2), B(b1)] yields a1, a2, b1. Nothing runs until the
    /// result is enumerated, an empty items sequence yields nothing, and a null items sequence
    /// throws only when enumeration starts.
    /// </summary>
    public override IEnumerable<CollectionItem> Transform(CollectionItem item, IEnumerable<CollectionItem> items, ItemSource source)
    {
        foreach (CollectionItem current in items)
        {
            foreach (CollectionItem child in current)
            {
                yield return child;
            }
        }
    }
}

internal sealed class ScanOptions
{
    private readonly string name;
    private readonly IReadOnlyList<ListEntry> entries;
    private readonly IReadOnlyDictionary<string, int> values;
    private readonly string statusText;
    private readonly double? baseline;
}

public sealed partial class DeviceSession2 : JsonStreamReader
{
    private readonly LogFileWriter logWriter;
    private ComponentBase primaryComponent;
    private ComponentBase secondaryComponent;
    private string sessionName;
}

internal sealed class AudioFormatHolder
{
    private AudioFormatInfo format;
}

internal sealed class ClockLimits
{
    /// <summary>
    /// Eleven nullable limits plus nullable flags, so each value can be left unset separately from
    /// being zero.
    /// </summary>
    private readonly float? limit1;
    private readonly float? limit2;
    private readonly float? limit3;
    private readonly float? limit4;
    private readonly float? limit5;
    private readonly float? limit6;
    private readonly float? limit7;
    private readonly float? limit8;
    private readonly float? limit9;
    private readonly float? limit10;
    private readonly float? limit11;
    private readonly uint? flags;
}

internal sealed class LevelTable
{
    private readonly IReadOnlyList<int> levels;
    private readonly IReadOnlyList<int> thresholds;
    private readonly double scale;
    private readonly double bias;
}

internal sealed class ProfileSample
{
    private readonly long id;
    private readonly DateTime timestamp;
    /// <summary>
    /// Twelve nullable readings, so a sample can hold any subset of readings, with isValid and mask
    /// stored beside them.
    /// </summary>
    private readonly float? reading1;
    private readonly float? reading2;
    private readonly float? reading3;
    private readonly float? reading4;
    private readonly float? reading5;
    private readonly float? reading6;
    private readonly float? reading7;
    private readonly float? reading8;
    private readonly float? reading9;
    private readonly float? reading10;
    private readonly float? reading11;
    private readonly float? reading12;
    private readonly bool isValid;
    private readonly ulong mask;
    private readonly string label;
    private readonly IReadOnlyList<int> values;
}

internal sealed class TagStore
{
    private string currentTag;
    /// <summary>
    /// The set holds each tag at most once, while the dictionary keeps one value per string key.
    /// </summary>
    private readonly HashSet<string> tags;
    private readonly Dictionary<string, string> values;
}
