/*
 * Holds settings for JSON reading and writing, such as formatting, date, string, null, float and
 * default-value handling, type names, object creation, a type resolver, contract provider, culture
 * and depth limit. Each setting sits in its own field, and the public members are virtual, so a
 * subclass can override them.
 */
#nullable enable
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;

/// <summary>
/// The attributes warn that the type depends on reflection and runtime type creation, which
/// trimming and ahead-of-time builds may break.
/// </summary>
[ObsoleteNotice("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
public class JsonOptionsProvider
{
    internal FormattingMode formatting;
    internal DateParsingMode dateParsing;
    internal StringEscapingMode stringEscaping;
    internal NullHandlingMode nullHandling;
    internal FloatParsingMode floatParsing;
    internal DefaultValueMode defaultValueHandling;
    internal EntrySource entrySource;
    internal CreationOption creationOption;
    internal ConstructionOption constructionOption;
    internal TypeNameMode typeNameHandling;
    internal TypeResolver? typeResolver;
    internal IServiceResolver traceWriter;
    internal ILogSink? equalityComparerOption;
    internal IEqualityComparer? equalityComparer;
    internal ContractProvider contractProvider;
    internal StreamingContext streamingContext;
    private IValueOperations? converter;
    private ReaderOptions? readerOptions;
    private PathTracker? pathTracker;
    private CharBuffer? charBuffer;
    private FloatFormat? floatFormat;
    private ValueConverter2? valueConverter;
    private DateZoneMode? dateZoneMode;
    private ReaderSettings? readerSettings;
    private CultureInfo culture;
    /// <summary>
    /// depthLimit and dateFormat each have a bool that records whether a value was assigned,
    /// because the nullable field alone can't tell "never set" from an explicit null.
    /// </summary>
    private int? depthLimit;
    private bool depthLimitSet;
    private bool? extraContentCheck;
    private string? dateFormat;
    private bool dateFormatSet;

    public virtual event EventHandler<ValueChangedEventArgs>? ErrorHandled;

    public virtual IValueOperations? Converter
    {
        get => this.converter;
        set => this.converter = value;
    }

    /// <summary>
    /// ReferenceResolver reads and writes equalityComparerOption, an ILogSink, while Comparer uses
    /// the separate equalityComparer field.
    /// </summary>
    public virtual ILogSink? ReferenceResolver
    {
        get => this.equalityComparerOption;
        set => this.equalityComparerOption = value;
    }

    public virtual IEqualityComparer? Comparer
    {
        get => this.equalityComparer;
        set => this.equalityComparer = value;
    }
}
