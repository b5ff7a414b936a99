using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.ServiceProcess;
using System.Text.Json.Serialization;
using System.Threading;
using System.Xml.Linq;
using App.Views;

#region ■ TypeCreatorRegistry
internal sealed class TypeCreatorRegistry
{
    private readonly ParamsCallback<object> _creator;
    private readonly IDictionary<string, CreatorEntry> _entries;

    public ParamsCallback<object> Creator => _creator;
}
#endregion

#region ■ UserInfo
public sealed class UserInfo : EventBase
{
    public override PipeOpcode Type { get; }

    [SerializedName("user")]
    public UserProfile User { get; internal set; }
}
#endregion

#region ■ DescriptionAttributeBase
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
internal abstract class DescriptionAttributeBase : Attribute
{
    private StringConverter _converter;
    internal bool? requiredFlag;
    internal bool? hiddenFlag;
    internal CategoryKind? categoryFlag;
    internal PlacementKind? placementFlag;

    public string Name { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public Type ResourceType { get; set; }
    public object[] Arguments { get; set; }
    public Type ValidatorType { get; set; }
    public object[] ExtraArguments { get; set; }

    public bool IsRequired
    {
        get => requiredFlag ?? false;
        set => requiredFlag = value;
    }
    public bool IsHidden
    {
        get => hiddenFlag ?? false;
        set => hiddenFlag = value;
    }
    public CategoryKind Category
    {
        get => categoryFlag ?? default;
        set => categoryFlag = value;
    }
    public PlacementKind Placement
    {
        get => placementFlag ?? default;
        set => placementFlag = value;
    }
}
#endregion

#region ■ ResourceAttributeBase
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
internal sealed class ResourceAttributeBase : DescriptionAttributeBase
{
    internal LevelKind? levelFlag;
    internal RankKind? rankFlag;
    internal AccessLevel? zoneFlag;

    public ModelFormat Source { get; set; }
    public LevelKind Level
    {
        get => levelFlag ?? default;
        set => levelFlag = value;
    }
    public AccessLevel Zone
    {
        get => zoneFlag ?? default;
        set => zoneFlag = value;
    }
    public RankKind Rank
    {
        get => rankFlag ?? default;
        set => rankFlag = value;
    }
}
#endregion

#region ■ UserSettings
internal sealed class UserSettings : ResourceBase2
{
    [SerializedName("user_id")]
    public string UserId { get; set; }

    [IgnoreOnSend]
    public bool IsEnabled { get; set; }
}
#endregion

#region ■ SecretInfo
public class SecretInfo : EventBase
{
    public override PipeOpcode Type { get; }

    [SerializedName("secret")]
    public string Secret { get; internal set; }
}

public sealed class SecretInfoExtended : SecretInfo
{
    public override PipeOpcode Type { get; }
}
#endregion

#region ■ ErrorInfo2
public sealed class ErrorInfo2 : EventBase
{
    public override PipeOpcode Type { get; }

    public string Reason { get; internal set; }
    public int Code { get; internal set; }
}
#endregion

#region ■ FactoryProvider
internal sealed class FactoryProvider : ProviderBase
{
    public ParamsCallback<object> Factory { get; set; }
}
#endregion

#region ■ PathValueSource
internal sealed class PathValueSource : ResourceBase, IQueueStatus
{
    private readonly ResourceBase _inner;
    private readonly TraceWriter _writer;
    private readonly StringWriter _buffer;

    public override string Path => _inner.Path;
    public override object Value => _inner.Value;

    public bool IsBusy() => _inner is IQueueStatus status && status.IsBusy();

    public int GetPendingCount() => _inner is IQueueStatus status ? status.GetPendingCount() : 0;

    public int GetCapacity() => _inner is IQueueStatus status ? status.GetCapacity() : 0;
}
#endregion

#region ■ PropertyMetadata
internal sealed class PropertyMetadata
{
    internal RankKind? rank;
    internal bool hasRank;
    private object _defaultValue;
    private bool _hasDefaultValue;
    private string _name;
    internal bool skipLookup;

    internal string Name => _name;
    [DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicParameterlessConstructor)]
    private Type _valueType;
    private MemberConverter _converter;
    private Type _declaringType;
    private int? _order;
    private string _underlyingName;
    private IMessageHandler _messageHandler;
    private ValueProvider _valueProvider;
    private ContractOptions _options;
    private bool _isReadable;
    private bool _isWritable;
    private bool _isIgnored;
    private bool _hasMember;
    private bool? _isReference;
    private AccessLevel? _accessLevel;
    private PrivacyFormat? _privacyFormat;
    private CategoryKind? _category;
    private HandlingMode? _handlingMode;
    private PlacementKind? _placement;
    private Predicate<object> _isVisible;
    private Predicate<object> _isEnabled;
    private Predicate<object> _isReadOnly;
    private Action<object, object> _valueChanged;
    private ContractOptions _itemOptions;
    private bool? _itemIsReference;
    private PlacementKind? _itemPlacement;
    private CategoryKind? _itemCategory;

    [DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicParameterlessConstructor)]
    public Type ValueType
    {
        get => _valueType;
        set => _valueType = value;
    }
    public object DefaultValue
    {
        get => _defaultValue;
        set => _defaultValue = value;
    }
    public Predicate<object> IsVisible
    {
        get => _isVisible;
        set => _isVisible = value;
    }
    public Predicate<object> IsEnabledPredicate
    {
        get => _isEnabled;
        set => _isEnabled = value;
    }
    public Predicate<object> IsReadOnly
    {
        get => _isReadOnly;
        set => _isReadOnly = value;
    }
    public Action<object, object> ValueChanged
    {
        get => _valueChanged;
        set => _valueChanged = value;
    }
}
#endregion

#region ■ KeyValueEntry
internal sealed record KeyValueEntry
{
    [JsonPropertyName("key")]
    public string Key { get; init; }

    [JsonPropertyName("value")]
    public string Value { get; init; }
}
#endregion

#region ■ ServiceBlockSetting
public sealed class ServiceBlockSetting
{
    [SerializedName("ServiceName")]
    public string ServiceName { get; set; }

    [SerializedName("IsBlocked")]
    public bool IsBlocked { get; set; }

    [SerializedName("IsBlocked11")]
    public bool IsBlockedFallback { get; set; }

    [SerializedName("DefaultStartMode")]
    public ServiceStartMode? DefaultStartMode { get; set; }

    [SerializedName("WillBrakeLoc")]
    public List<string> BlockedLocations { get; set; }
}
#endregion

#region ■ ServiceProbe
internal static class ServiceProbe
{
    private static readonly List<MeasurementResult> _results = new List<MeasurementResult>();
    private static readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
    private static MeasurementResult _best;
    private static DateTime _lastCheck;

    private sealed class ProxyServerEntry
    {
        public string City { get; set; }
        public string Country { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }
    }
}
#endregion

#region ■ StringComparerCache
[Flag]
internal sealed class StringComparerCache : IEqualityComparer<NameKey>
{
    private static StringComparerCache _instance;
    private readonly StringComparison _comparison;

    public static StringComparerCache Comparer => _instance;

    public bool Equals(NameKey x, NameKey y) => string.Equals(x?.Value, y?.Value, _comparison);

    public int GetHashCode(NameKey obj) => obj?.Value == null ? 0 : StringComparer.FromComparison(_comparison).GetHashCode(obj.Value);
}
#endregion

#region ■ InstalledGame
[MarkerAttribute2]
internal sealed record InstalledGame
{
    public string CatalogItemId { get; init; }
    public string DisplayName { get; init; }
    public string InstallLocation { get; init; }
    public string ManifestHash { get; init; }
    public string MainGameCatalogItemId { get; init; }
}
#endregion

#region ■ AppIdentity2
[Flag]
internal sealed record AppIdentity2 : IEntity
{
    private readonly ComparedItem _item;
    private readonly PropertyKey _key;
    private readonly IReadOnlyList<string> _aliases;

    public string DisplayName { get; init; }
}
#endregion

#region ■ XmlAttributeHolder
internal sealed class XmlAttributeHolder : XmlNodeBase
{
    private XAttribute Attribute { get; }
}
#endregion

#region ■ LocaleTables
internal static class LocaleTables
{
    private static readonly IReadOnlyList<(string, string)> _firstTable;
    private static readonly IReadOnlyList<(string, string)> _secondTable;
    private static readonly IReadOnlyList<(string, string)> _thirdTable;
    private static readonly IReadOnlyList<(string, string)> _fourthTable;
    internal static readonly IReadOnlyList<(string, string)> sharedTable;

    internal static IReadOnlyList<(string, string)> PrimaryTable { get; }
    internal static IReadOnlyList<(string, string)> SecondaryTable { get; }
}
#endregion

#region ■ StoreConfiguration
[Flag]
internal sealed class StoreConfiguration
{
    private string _name;
    private ReportWriter _writer;
    private IReadOnlyDictionary<OutputWriter, ReportWriter> _writers;
    public static readonly ValueToken DefaultToken;

    public PropertyKey Path { get; set; }
}
#endregion
