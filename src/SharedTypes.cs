/*
 * Collects small shared types. There are plain records for devices, per-process settings and
 * update data, a node that enumerates its backing list, an equality comparer over wrapped text,
 * two attributes, and a locator that forwards hardware queries. The comparer's Equals and
 * GetHashCode both use the one stored StringComparison, so values that compare equal under it also
 * hash alike. The locator answers hardware calls only through its current item and returns false
 * or zero when that item is null or is not a hardware source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Views;

internal sealed class DeviceEntry
{
    public ScanTarget Source { get; init; }
    public string Name { get; init; }
    public string Manufacturer { get; init; }
    public string InstanceId { get; init; }
    public string ServiceName { get; init; }
}

internal sealed partial class NodeCollection : ComponentBase, IEnumerable<ComponentBase>, IEnumerable
{
    private readonly List<ComponentBase> items;

    /// <summary>
    /// Reports the array BSON type because the node holds an ordered list of child components.
    /// </summary>
    public override BsonType Type => BsonType.Array;

    public IEnumerator<ComponentBase> GetEnumerator() => items.GetEnumerator();

    /// <summary>
    /// The non-generic enumerator routes to the generic one, so both walk the same backing list.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

[Frozen]
internal sealed partial class StringValueComparer : IEqualityComparer<NormalizedText>
{
    private static StringValueComparer? defaultInstance;
    private readonly StringComparison comparison;

    public bool Equals(NormalizedText x, NormalizedText y) => string.Equals(x.Value, y.Value, comparison);

    /// <summary>
    /// Null text hashes to 0. Other text is hashed by the StringComparer built from the same
    /// comparison as Equals. For example, under OrdinalIgnoreCase "ABC" and "abc" are equal and get
    /// the same hash.
    /// </summary>
    public int GetHashCode(NormalizedText obj) => obj.Value == null ? 0 : StringComparer.FromComparison(comparison).GetHashCode(obj.Value);
}

internal readonly struct NormalizedText
{
    public string Value { get; }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
internal sealed class FeatureFlagAttribute : ItemMetadataAttribute
{
    public bool IsEnabled { get; set; }
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
internal sealed class FieldOptionsAttribute : Attribute
{
    public bool IsSensitive { get; set; }
    public bool IsSkipped { get; set; }
}

internal sealed class ProcessProfile2 : CacheHolder
{
    public string ExeName { get; set; }
    public string FoundIn { get; set; }
    public string Affinity { get; set; }
    public string LaunchDelay { get; set; }
    public bool? DisableDWM { get; set; }
    public bool? DisableExplorer { get; set; }
    public bool? UseGlobalProfile { get; set; }
    public bool? ThreadCompatibility { get; set; }
}

internal sealed class UpdateInfo
{
    public string Users { get; set; }
    public string Version { get; set; }
    public string NewVersionLink { get; set; }
    public string[] NewVersionLinks { get; set; }
    public string NewVersionSha256 { get; set; }
}

internal sealed partial class ResourceLocator : PathBase, IHardwareInfo
{
    private readonly CollectionItem owner;
    private string? resolvedPath;
    private CollectionItem? current;
    private CollectionItem? fallback;

    /// <summary>
    /// The pattern match is false when current is null, so an unset item reads as unsupported.
    /// </summary>
    public bool IsSupported() => current is IHardwareInfo info && info.IsSupported();

    /// <summary>
    /// The App's string resource under key; null where it holds none.
    /// </summary>
    public static string GetString(string key) => System.Windows.Application.Current?.TryFindResource(key) as string;

    /// <summary>
    /// The App's brush resource under key; null where it holds none.
    /// </summary>
    public static System.Windows.Media.Brush GetBrush(string key) => System.Windows.Application.Current?.TryFindResource(key) as System.Windows.Media.Brush;

    /// <summary>
    /// Returns 0 when current is null or does not implement IHardwareInfo. GetThreadCount below
    /// follows the same rule.
    /// </summary>
    public int GetCoreCount() => current is IHardwareInfo info ? info.GetCoreCount() : 0;

    public int GetThreadCount() => current is IHardwareInfo info ? info.GetThreadCount() : 0;
}
