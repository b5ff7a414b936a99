/*
 * Declares a broad set of types; most hold only fields or abstract members, and the few with
 * working code are independent of one another. RegistryKeyWrapper answers registry-style queries
 * from in-memory dictionaries of child keys and values. ServiceSession is a log sink that formats
 * messages and writes them to System.Diagnostics.Trace, and ServiceSessionTwo is a record filter
 * that logs through an optional sink. XmlNodeBase2 exposes a System.Xml node through the IRecord
 * interface.
 */
using System.Collections.Generic;
using System.IO;
using NvNative;
using NvidiaX.NVIDIA;
using NvidiaX.GPU;
using NvidiaX.GfeGRID;

#pragma warning disable SYSLIB1045, CA1010, CA1416

/// <summary>
/// Members have no explicit values, so they number from 0 in declaration order: UnitedStates is 0
/// and Algeria is 1. Inserting or reordering members changes the integer behind every later member
/// and any value already stored as a number.
/// </summary>
public enum CountryCode { UnitedStates, Algeria, Argentina, Australia, Austria, Bahrain, Bangladesh, Belgium, Brazil, Bulgaria, Canada, Chile, China, Colombia, CostaRica, Croatia, Cyprus, CzechRepublic, Denmark, Egypt, Estonia, Finland, France, Germany, Greece, Guatemala, HongKong, Hungary, Iceland, India, Indonesia, Iraq, Ireland, Israel, Italy, Japan, Jordan, Kazakhstan, Kenya, Kuwait, Latvia, Lebanon, Liechtenstein, Lithuania, Luxembourg, Malaysia, Malta, Mauritania, Mexico, Morocco, Netherlands, NewZealand, Nigeria, Norway, Oman, Pakistan, Peru, Philippines, Poland, Portugal, Qatar, Romania, Russia, SaudiArabia, Serbia, Singapore, Slovakia, Slovenia, SouthAfrica, SouthKorea, Spain, Sweden, Switzerland, Taiwan, Thailand, TrinidadAndTobago, Tunisia, Turkey, Ukraine, UnitedArabEmirates, UnitedKingdom, Vietnam, Yemen, Libya, SriLanka, Uruguay, Venezuela, Afghanistan, AlandIslands, Albania, AmericanSamoa, Angola, Anguilla, Antarctica, AntiguaAndBarbuda, Armenia, Aruba, Bolivia, BonaireSintEustatius, BosniaAndHerzegovina, Botswana, BouvetIsland, BritishIndianOceanTerritory, BruneiDarussalam, BurkinaFaso, Burundi, Cambodia, Cameroon, CaboVerde, CaymanIslands, CentralAfricanRepublic, Chad, EastTimor, Djibouti, Dominica, DominicanRepublic, Ecuador, ElSalvador, EquatorialGuinea, Eritrea, Ethiopia, FalklandIslands, FaroeIslands, Fiji, FrenchGuiana, FrenchPolynesia, FrenchSouthernTerritories, Gabon, Gambia, Georgia, Ghana, Gibraltar, Greenland, Grenada, Guadeloupe, Guam, Guernsey, Guinea, GuineaBissau, Guyana, Haiti, HeardIslandAndMcDonaldIslands, Honduras, Azerbaijan, Bahamas, Barbados, Belarus, Belize, Benin, Bermuda, Bhutan, Comoros, RepublicOfCongo, DemocraticRepublicOfCongo, CookIslands, ChristmasIsland, CocosIslands, IvoryCoast, Curacao, Jamaica, SvalbardAndJanMayen, Jersey, Kiribati, Kyrgyzstan, Laos, Lesotho, Liberia, Macau, NorthMacedonia, Madagascar, Malawi, IsleOfMan, MarshallIslands, Martinique, Mauritius, Mayotte, Micronesia, Moldova, Mongolia, Montserrat, Mozambique, Myanmar, Namibia, Nauru, Nepal, Maldives, Mali, NewCaledonia, Nicaragua, Niger, Niue, NorfolkIsland, Palau, Palestine, Panama, PapuaNewGuinea, Paraguay, Reunion, Rwanda, SaintBarthelemy, SaintMartin, Samoa, SaoTomeAndPrincipe, Senegal, NorthernMarianaIslands, Pitcairn, SintMaarten, SolomonIslands, Somalia, Seychelles, SierraLeone, SouthGeorgia, SaintHelena, SaintKittsAndNevis, SaintLucia, SaintPierreAndMiquelon, SaintVincent, Tajikistan, Tanzania, Togo, Tokelau, Tonga, Turkmenistan, TurksAndCaicos, Tuvalu, USMinorOutlyingIslands, Uganda, USVirginIslands, BritishVirginIslands, WallisAndFutuna, WesternSahara, Zambia, Zimbabwe, Uzbekistan, Vanuatu, Suriname, Eswatini, Andorra, Monaco, SanMarino, Montenegro, VaticanCity }
/// <summary>
/// Subclasses supply the policy name for a section and share one static GUID and one default
/// record, both created when the type is initialized.
/// </summary>
abstract class PolicyNameProvider { internal abstract string GetPolicyName(GroupPolicySection section); private static readonly System.Guid extensionGuid = new System.Guid("35378EAC-683F-11D2-A89A-00C04FBBCFA2"); private static readonly OptionalRecord defaultRecord = new OptionalRecord(); protected INativeSession PolicyStore; }
/// <summary>
/// The static instance is created once, when the type is first initialized.
/// </summary>
sealed class SessionState2 { private bool isEnabled, isActive; private static readonly SessionState2 instance = new SessionState2(); }
struct CharBuffer { private char[] chars; private int length; }
sealed class NameFormatter : ObjectProvider
{
    private readonly string name, text;
}
/// <summary>
/// Each derived component must report its type through the abstract Type property.
/// </summary>
abstract class ComponentBase { private ResultContext resultContext; private ValueMap<string, object> values; internal readonly ExternalOptions Descriptor; internal readonly FileLocation Handler; protected ConfigurationSource Binder;
    public abstract App.Views.BsonType Type { get; }
}
public static class ComparerCache { }
sealed class EnumerableSource : Token { private int? count; }
sealed class ServiceContainer { private ManifestEntry manifest; private ResourceLocator locator; private LogWriter logWriter; }
/// <summary>
/// Answers registry-style queries from two dictionaries: child keys by name and values by name,
/// each looked up with that dictionary's own comparer.
/// </summary>
[Flag]
sealed class RegistryKeyWrapper : IRegistryKey, System.IDisposable { private readonly GFinder.RegistryUtils.RegistryHive hive; private readonly string name, path; private readonly RegistryKeyWrapper parent; private readonly System.Collections.Generic.Dictionary<string, RegistryKeyWrapper> subKeys; private readonly System.Collections.Generic.Dictionary<string, object> values;
    /// <summary>
    /// Looks up only direct children and does not split paths, so "a\\b" is treated as one child
    /// name. A missing name returns null rather than throwing.
    /// </summary>
    public IRegistryKey OpenSubKey(string name) => subKeys.TryGetValue(name, out RegistryKeyWrapper key) ? key : null;
    /// <summary>
    /// Returns the dictionary's live key collection, so a later change to the child keys shows up
    /// in it.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> GetSubKeyNames() => subKeys.Keys;
    public System.Collections.Generic.IEnumerable<string> GetValueNames() => values.Keys;
    /// <summary>
    /// Chooses the kind from the stored value's runtime type. For example, a stored 5 gives DWord,
    /// 5L gives QWord, a missing name gives None because GetValue returns null, and a type not
    /// listed, such as bool, gives Unknown.
    /// </summary>
    public RegistryValueType GetValueKind(string name) => GetValue(name) switch { null => RegistryValueType.None, string => RegistryValueType.String, string[] => RegistryValueType.MultiString, byte[] => RegistryValueType.Binary, int or uint => RegistryValueType.DWord, long or ulong => RegistryValueType.QWord, _ => RegistryValueType.Unknown };
    public string GetName() => name;
    /// <summary>
    /// A null name is treated as the empty string, so GetValue(null) and GetValue("") read the same
    /// entry.
    /// </summary>
    public object GetValue(string name) => values.TryGetValue(name ?? string.Empty, out object value) ? value : null;
    /// <summary>
    /// Returns true whenever the name exists, even if the stored value is itself null.
    /// </summary>
    public bool TryGetValue(string name, out object value) => values.TryGetValue(name ?? string.Empty, out value);
    /// <summary>
    /// Any value that is not a string, such as a stored DWord, yields null rather than its text.
    /// </summary>
    public string GetStringValue(string name) => GetValue(name) as string;
    public bool TryGetStringValue(string name, out string value) { value = GetValue(name) as string; return value != null; }
    /// <summary>
    /// Disposes the child keys recursively, depth first. The wrapper releases nothing else itself,
    /// and its parent is left alone.
    /// </summary>
    public void Dispose() { foreach (RegistryKeyWrapper key in subKeys.Values) key.Dispose(); }
}
public static class ThreadingHelper { }
sealed class CacheItemSource : Token { internal ItemMatcher Owner; }
public static class StringUtilities { }

/// <summary>
/// Implementations translate between a serialized assembly-and-type-name pair and a runtime Type.
/// </summary>
public interface ITypeBinder
{
    System.Type BindToType(string assemblyName, string typeName);
    void BindToName(System.Type serializedType, out string assemblyName, out string typeName);
}
/// <summary>
/// Subclasses decide whether two parser option sets match within the given context.
/// </summary>
abstract class ItemMatcher { internal NodeComparer Owner; public abstract bool Matches(ParserOptions left, ParserOptions right, ItemContext context); }
public sealed partial class DeviceSession2 : System.IDisposable { private bool isDisposed; private string name, title; private int index, count; private bool isConnected; private ILogSink logSink; private bool isStarted, isStopping; private int attempts; private ConnectionState2 connectionState; private ButtonsContainer buttons; private ChannelInfo channel; private AddressInfo address; private NetworkSettings networkSettings; private bool isLoaded, isUpdating; private object syncRoot; private NotifyHandler notifyHandler; private RequestContext requestContext; private CommandHandler commandHandler; private StatusChangedHandler statusChangedHandler; private ChangeHandler changeHandler; private ProgressTracker progressTracker; private DataMap dataMap; private FileEntry3 fileEntry; private FileInfoModel fileInfo; private ReportHandler reportHandler; private ReportModel report; private ProgressHandler progressHandler;
    /// <summary>
    /// The flag makes a second call return at once. Only the connection and start flags and the log
    /// sink reference are reset; every other field keeps its value.
    /// </summary>
    public void Dispose() { if (isDisposed) return; isDisposed = true; isConnected = false; isStarted = false; logSink = null; }
}
sealed class ExtensionLists { public static System.Collections.Generic.List<string> Extensions, Aliases; }
static class LazyCache { }
public sealed partial class RegistryReader : IRegistryAccessor { }
/// <summary>
/// Implementations decode count characters of buffer starting at offset.
/// </summary>
abstract class IStringDecoder { public abstract string Decode(char[] buffer, int offset, int count); }
public sealed class ConnectionSettings2 { private string server, port, userName, password, path; }
struct ResourceEntry { public string Name, Url; public ProfileEntry2[] Items; }
/// <summary>
/// The HTTP client is static, so one instance is shared by every caller for the lifetime of the
/// type.
/// </summary>
public static class RemoteFeedReader { private static readonly PinnedHttpClient httpClient = new PinnedHttpClient(); private static readonly string fileSuffix = "-applications.xml"; }
/// <summary>
/// SettingType uses NVAPI's driver-settings type enumeration, alongside the setting's id, flags and
/// list of values.
/// </summary>
public sealed class DisplaySettingInfo { public uint Id; public System.Collections.Generic.List<FileRecord2> Values; public uint Flags; public NvidiaX.NVIDIA.Native.NVAPI.NVDRS_SETTING_TYPE SettingType; }

#pragma warning restore SYSLIB1045, CA1010, CA1416

public delegate void StreamingContextCallback(object sender, System.Runtime.Serialization.StreamingContext context);
[Flag]
sealed class ItemRecord { private OutputWriter writer; private System.DateTimeOffset timestamp; private System.TimeSpan duration; private string message; }
/// <summary>
/// Carries the line and column where parsing failed.
/// </summary>
public sealed class ParseException : System.Exception { private int line; private int column; }
/// <summary>
/// Subclasses define what happens to each string item.
/// </summary>
public abstract class StringStore : ItemListBase<string> { protected abstract void HandleItem(string item); }
static class ByteTable { private static readonly byte[] table; }
/// <summary>
/// Log sink that writes every message to System.Diagnostics.Trace, prefixed with this session's
/// name and the level.
/// </summary>
public sealed class ServiceSession : ILogSink { private SessionContext context; private string name; private object syncRoot;
    public SessionContext GetContext() => context;
    public void SetContext(SessionContext context) => this.context = context;
    /// <summary>
    /// The message is passed through string.Format before logging. For example, LogInfo("Loaded {0}
    /// items", new object[] { 3 }) writes "&lt;name&gt; Info: Loaded 3 items". Braces in the
    /// message that do not match args raise FormatException.
    /// </summary>
    public void LogInfo(string message, object[] args) => Log(System.Diagnostics.TraceLevel.Info, string.Format(message, args), null);
    public void LogWarning(string message, object[] args) => Log(System.Diagnostics.TraceLevel.Warning, string.Format(message, args), null);
    public void LogError(string message, object[] args) => Log(System.Diagnostics.TraceLevel.Error, string.Format(message, args), null);
    /// <summary>
    /// Debug output is logged at TraceLevel.Verbose.
    /// </summary>
    public void LogDebug(string message, object[] args) => Log(System.Diagnostics.TraceLevel.Verbose, string.Format(message, args), null);
    /// <summary>
    /// Always reports Verbose, so a caller that checks this level before logging will emit every
    /// message.
    /// </summary>
    public System.Diagnostics.TraceLevel GetLevel() => System.Diagnostics.TraceLevel.Verbose;
    /// <summary>
    /// When an exception is given, its full ToString text is appended after a space; otherwise the
    /// line ends with the message.
    /// </summary>
    public void Log(System.Diagnostics.TraceLevel level, string message, System.Exception exception) => System.Diagnostics.Trace.WriteLine($"{name} {level}: {message}{(exception == null ? string.Empty : " " + exception)}");
}
#pragma warning disable CA1034
public sealed class AppConstants { public static string Title, Version; } 
public sealed class ServiceSessionTwo : IRegistryFilter { private ILogSink logSink;
    /// <summary>
    /// Accepts any non-null record. The debug line is written only when a sink is set, because of
    /// the null-conditional call.
    /// </summary>
    public bool Matches(SettingsRecord record) { logSink?.LogDebug("Matching {0}", new object[] { record }); return record != null; }
}
abstract class StringConverter { private bool enabled, caseSensitive, cached;
    protected abstract string TransformText(string text);
}
/// <summary>
/// Pairs a thread-safe dictionary with a factory that produces values for keys.
/// </summary>
sealed class TypeMap<TKey, TValue> { private readonly System.Collections.Concurrent.ConcurrentDictionary<TKey, TValue> cache; private readonly System.Func<TKey, TValue> factory; }
static class TaskHelper { }
/// <summary>
/// Wraps a System.Xml node as an IRecord.
/// </summary>
class XmlNodeBase2 : IRecord { private readonly System.Xml.XmlNode node;
    /// <summary>
    /// Leaves node null; the members that read node need an instance built from an actual node.
    /// </summary>
    protected XmlNodeBase2() { }
    private XmlNodeBase2(System.Xml.XmlNode node) { this.node = node; }
    private System.Collections.Generic.List<IRecord> children;
    private System.Collections.Generic.List<IRecord> attributes;
    public System.Xml.XmlNodeType NodeType() => node.NodeType;
    /// <summary>
    /// Returns the local name without its namespace prefix, so "x:item" gives "item".
    /// </summary>
    public string Name() => node.LocalName;
    /// <summary>
    /// Builds a new wrapper on every call, so two calls for the same parent return different
    /// objects. A node with no parent gives null.
    /// </summary>
    public IRecord Parent() => node.ParentNode == null ? null : new XmlNodeBase2(node.ParentNode);
    /// <summary>
    /// The child is always added to the local list, which is created on first use. It is attached
    /// to the XML tree only when its payload is an XmlNode. Because the list is updated first, the
    /// child stays listed even if the XML append throws.
    /// </summary>
    public IRecord AppendChild(IRecord child) { (children ??= new System.Collections.Generic.List<IRecord>()).Add(child); if (child.Payload() is System.Xml.XmlNode xmlNode) node.AppendChild(xmlNode); return child; }
    /// <summary>
    /// Mirrors XmlNode.Value, which is null for element nodes.
    /// </summary>
    public string Value() => node.Value;
    public object Payload() => node;
}
sealed class SettingsCache { public static float Left, Top, Right, Bottom, Scale; private static SettingsCache.EventHandler2 handler; private static bool isRunning;
    public delegate void EventHandler2();
}
internal sealed partial class ProfileInfo
{
    private string name, path, description;
}
/// <summary>
/// The semaphore starts at 10 with a maximum of 10, so at most ten holders can be inside at once.
/// </summary>
sealed class PluginLoader { private static readonly System.Threading.SemaphoreSlim semaphore = new System.Threading.SemaphoreSlim(10,10); public static ProfileItem Instance; }
sealed partial class ValueHolder2 {
    private readonly ConverterDelegate<object, object> converter;
}
sealed class ActionRegistry { public static System.Collections.Generic.Dictionary<string, System.Action> Actions; }
public interface ITypeResolver
{
    ServiceResult Resolve(System.Type type);
}
sealed partial class NodeCollection { internal string Name; }
sealed class ConstantHolder { private static readonly string value; }
/// <summary>
/// All instances share one lock object and one cache dictionary, because both fields are static.
/// </summary>
public abstract class TextCache { private static readonly object syncRoot = new object(); private static System.Collections.Generic.Dictionary<string, string> cache; }
/// <summary>
/// Navigates and merges a tree of property keys and directories, and opens streams for keys.
/// </summary>
interface IDataContext
{
    EntryBuilder CreateEntryBuilder();
    PropertyKey FindNode(DirectoryKind kind);
    PropertyKey GetKey(string name);
    bool IsRoot(PropertyKey key);
    bool IsLeaf(PropertyKey key);
    System.Collections.Generic.IEnumerable<PropertyKey> FindChildren(PropertyKey key, string pattern, bool recursive);
    System.Collections.Generic.IEnumerable<PropertyKey> FindDescendants(PropertyKey key, string pattern, bool recursive);
    System.Collections.Generic.IEnumerable<PropertyKey> GetAllNodes();
    System.IO.Stream OpenStream(PropertyKey key);
    /// <summary>
    /// Merges key pairs and directory pairs into a context; overwrite decides how existing entries
    /// are handled.
    /// </summary>
    IDataContext Merge(System.Collections.Generic.IEnumerable<System.ValueTuple<PropertyKey, PropertyKey>> keyPairs, System.Collections.Generic.IEnumerable<System.ValueTuple<DirectoryKind, PropertyKey>> directoryPairs, bool overwrite);
}
/// <summary>
/// Size and modified time are stored as longs alongside the file's name, path and version strings.
/// </summary>
public sealed class FileRecord { private string name; private string path; private string directory; private string extension; private string version; private string description; private int flags; private long size, modified; }
sealed class TimeStamps : ReaderBase { internal static readonly System.DateTime Epoch; private bool disposed; }
static partial class BoolTables { internal static readonly bool[] First, Second, Third = new bool[] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, true, false, true, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, true, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, true, false, false, false, false, false, false, false, false, false, false }; }
/// <summary>
/// Binds a name to one property of a VDF document, modeled with the Gameloop.Vdf library's linq
/// types.
/// </summary>
sealed class CommandBinding { private readonly string name; private Gameloop.Vdf.Linq.VProperty property; }
