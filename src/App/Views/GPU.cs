/*
 * Declares small supporting types: an enum of value kinds, a process suggestion record, a typed
 * config value, a catalog of Windows services and a serializer options holder. None of them has
 * methods; they only hold state that other code fills and reads. ValueExpression pairs an untyped
 * value with its kind through the overridden Type. ServiceCatalog keeps ServiceController entries
 * in separate running and disabled lists and has a static instance field.
 */
using System;
using App.Views;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shell;

/// <summary>
/// Read-only record of a display name, an executable path and an image. The backing fields are
/// readonly, so they can only be assigned in a constructor.
/// </summary>
internal sealed class ProcessSuggestion
{
    private readonly string name;
    private readonly string processPath;
    private readonly System.Windows.Media.ImageSource icon;

    public ProcessSuggestion(string name, string processPath, System.Windows.Media.ImageSource icon)
    {
        this.name = name;
        this.processPath = processPath;
        this.icon = icon;
    }

    public string Name => name;
    public string ProcessPath => processPath;
    public System.Windows.Media.ImageSource Icon => icon;
}

internal class ValueExpression : ConfigValue
{
    /// <summary>
    /// Value is typed object, so value types are boxed, and readers must cast it using Type to know
    /// which kind it holds.
    /// </summary>
    private readonly object value;
    private readonly App.Views.ConfigValueKind kind;

    public object Value => value;
    public override App.Views.ConfigValueKind Type => kind;
}

public sealed partial class ServiceCatalog
{
    private static readonly object _object;
    /// <summary>
    /// This field is static, so one ServiceCatalog reference is shared by every caller in the
    /// process.
    /// </summary>
    private static ServiceCatalog instance;
    private readonly List<ServiceItem> items;
    private readonly List<ServiceItem> telemetryItems;
    private string text;
    /// <summary>
    /// ServiceController derives from Component and is disposable. Entries in these lists stay
    /// alive for as long as the catalog holds them.
    /// </summary>
    private readonly List<ServiceController> runningServices;
    private readonly List<ServiceController> disabledServices;
    private object state;
    private readonly List<ServiceEvent> list;
    Dictionary<string, string> _mapping;
    public List<ServiceController> Services { get; }
}

[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
public class ExternalOptions
{
    internal ValueKind contractResolver;
    internal ConverterCollection converters;
    internal DateFormatKind dateFormat;
    internal ValueMode formatting;
    internal ReferenceLoopKind referenceLoop;
    internal MissingMemberKind missingMemberHandling;
    internal AccessLevel nullValueHandling;
    internal PrivacyFormat defaultValueHandling;
    internal ObjectCreationKind objectCreation;
    internal PreserveReferencesKind preserveReferences;
    internal ITraceWriter traceWriter;
    internal ITypeResolver binder;
    internal FileLocation errorHandler;
    internal System.Collections.IEqualityComparer equalityComparer;
    internal ITypeBinder context;
    internal System.Runtime.Serialization.StreamingContext streamingContext;
    private IObjectAccessor objectAccessor;
    private OutputFormatting? outputFormatting;
    private DateFormatHandling? dateFormatHandling;
    private DateTimeZoneHandling? dateTimeZoneHandling;
    private DateParseHandling? dateParseHandling;
    private FloatFormatHandling? floatFormatHandling;
    private FloatParseHandling? floatParseHandling;
    private StringEscapeHandling? stringEscapeHandling;
    private System.Globalization.CultureInfo culture;
    /// <summary>
    /// maxDepth is nullable and paired with maxDepthSet, so a depth explicitly set to null can be
    /// told apart from one never set. dateFormatString and dateFormatStringSet follow the same
    /// pairing.
    /// </summary>
    private int? maxDepth;
    private bool maxDepthSet;
    private bool? checkAdditionalContent;
    private string dateFormatString;
    private bool dateFormatStringSet;

    public virtual event EventHandler<ValueChangedEventArgs> Error;

    /// <summary>
    /// Plain pass-through to objectAccessor with no checks. The property is virtual, so a subclass
    /// can intercept it.
    /// </summary>
    public virtual IObjectAccessor TypeNameHandlingValue
    {
        get => objectAccessor;
        set => objectAccessor = value;
    }

    public virtual FileLocation ErrorHandlerValue
    {
        get => errorHandler;
        set => errorHandler = value;
    }

    public virtual System.Collections.IEqualityComparer ComparerValue
    {
        get => equalityComparer;
        set => equalityComparer = value;
    }
}
